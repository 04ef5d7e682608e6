/*
 * Gives MonoMod hook entry points for DralaTo.SpikestripExpansionDirectorHelper and
 * DralaTo.CommonStages. Each IL event finds its target method or constructor by reflection on both
 * subscribe and unsubscribe, then forwards the ILContext.Manipulator to HookEndpointManager.Modify
 * or Unmodify, so subscribers can rewrite that method's IL. The On.DralaTo.CommonStages class at
 * the end instead detours Simulacrum through HookEndpointManager.Add and Remove. Its
 * hook_Simulacrum delegate type is also the type argument that IL.DralaTo.CommonStages passes to
 * Modify. Nothing is stored in these classes; every registration is handed straight to
 * HookEndpointManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Mono.Cecil.Cil;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace IL.DralaTo
{
    /// <summary>
    /// Types are written with global:: because inside namespace IL.DralaTo the bare name DralaTo
    /// resolves to IL.DralaTo, which would make DralaTo.SpikestripExpansionDirectorHelper mean this
    /// class. The Static or Instance flag in each lookup must agree with the target, or GetMethod
    /// finds nothing.
    /// </summary>
    public static class SpikestripExpansionDirectorHelper
    {
        /// <summary>
        /// Targets the static Init; Type.EmptyTypes limits the lookup to an overload with no
        /// parameters.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            // Reflection is not cached, so every subscribe pays one GetMethod call before reaching
            // Modify.
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_Init>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null), value);
            // Unsubscribing repeats the identical lookup, so Unmodify works on the same MethodBase
            // that Modify was given for this value.
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_Init>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null), value);
        }
        /// <summary>
        /// Targets the parameterless instance OnEnable; because only Instance is set, a static
        /// method of the same name would not be matched.
        /// </summary>
        public static event ILContext.Manipulator OnEnable
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_OnEnable>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("OnEnable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_OnEnable>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("OnEnable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        /// <summary>
        /// Uses the same flags and empty parameter list as OnEnable and differs only in the method
        /// name, so the two events edit independent methods.
        /// </summary>
        public static event ILContext.Manipulator OnDisable
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_OnDisable>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_OnDisable>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        /// <summary>
        /// The single parameter is the nested type SpikestripExpansionDirectorHelper.ResetDccs, so
        /// only an instance overload taking that type is selected.
        /// </summary>
        public static event ILContext.Manipulator HandleResetDccs
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_HandleResetDccs>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("HandleResetDccs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::DralaTo.SpikestripExpansionDirectorHelper.ResetDccs) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_HandleResetDccs>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("HandleResetDccs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::DralaTo.SpikestripExpansionDirectorHelper.ResetDccs) }, null), value);
        }
        /// <summary>
        /// The target's parameters are an On.RoR2.ClassicStageInfo.orig_RebuildCards delegate
        /// followed by a ClassicStageInfo, the shape of an On-style handler for RebuildCards. This
        /// event therefore edits the IL of that handler, not of ClassicStageInfo.RebuildCards
        /// itself.
        /// </summary>
        public static event ILContext.Manipulator ClassicStageInfo_RebuildCards
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_ClassicStageInfo_RebuildCards>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("ClassicStageInfo_RebuildCards", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::On.RoR2.ClassicStageInfo.orig_RebuildCards), typeof(global::RoR2.ClassicStageInfo) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_ClassicStageInfo_RebuildCards>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("ClassicStageInfo_RebuildCards", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::On.RoR2.ClassicStageInfo.orig_RebuildCards), typeof(global::RoR2.ClassicStageInfo) }, null), value);
        }
        /// <summary>
        /// Matches an instance method taking a DccsPool, a dictionary from string to DirectorCard
        /// lists, and a string array, in that order; reordering the array would look for a
        /// different overload.
        /// </summary>
        public static event ILContext.Manipulator HandleDccsPool
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_HandleDccsPool>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("HandleDccsPool", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::RoR2.DccsPool), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>), typeof(string[]) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_HandleDccsPool>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("HandleDccsPool", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::RoR2.DccsPool), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>), typeof(string[]) }, null), value);
        }
        /// <summary>
        /// Matches an instance method taking a DccsPool.PoolEntry array and the same
        /// string-to-card-list dictionary type that HandleDccsPool and HandleDccs also take.
        /// </summary>
        public static event ILContext.Manipulator HandleDccsPoolEntries{
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_HandleDccsPoolEntries>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("HandleDccsPoolEntries", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::RoR2.DccsPool.PoolEntry[]), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_HandleDccsPoolEntries>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("HandleDccsPoolEntries", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::RoR2.DccsPool.PoolEntry[]), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>) }, null), value);
        }
        /// <summary>
        /// Matches an instance method taking a DirectorCardCategorySelection and that dictionary.
        /// The three dictionary-taking Handle events resolve separate targets, so editing one
        /// leaves the others' IL as it is.
        /// </summary>
        public static event ILContext.Manipulator HandleDccs
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_HandleDccs>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("HandleDccs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::RoR2.DirectorCardCategorySelection), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_HandleDccs>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("HandleDccs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(global::RoR2.DirectorCardCategorySelection), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>) }, null), value);
        }
        /// <summary>
        /// Static target taking a DirectorCard and two strings; because only Static is set,
        /// instance methods with this name are not considered.
        /// </summary>
        public static event ILContext.Manipulator RegisterSpikestripInteractable
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_RegisterSpikestripInteractable>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("RegisterSpikestripInteractable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                            new Type[] { typeof(global::RoR2.DirectorCard), typeof(string), typeof(string) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_RegisterSpikestripInteractable>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("RegisterSpikestripInteractable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                            new Type[] { typeof(global::RoR2.DirectorCard), typeof(string), typeof(string) }, null), value);
        }
        /// <summary>
        /// Has the same flags and parameter list as RegisterSpikestripInteractable, so the two
        /// lookups differ only by method name.
        /// </summary>
        public static event ILContext.Manipulator RegisterSpikestripMonster
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_RegisterSpikestripMonster>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("RegisterSpikestripMonster", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                            new Type[] { typeof(global::RoR2.DirectorCard), typeof(string), typeof(string) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_RegisterSpikestripMonster>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("RegisterSpikestripMonster", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                            new Type[] { typeof(global::RoR2.DirectorCard), typeof(string), typeof(string) }, null), value);
        }
        /// <summary>
        /// Instance target with one bool parameter; a parameterless overload of the same name would
        /// not be selected by this lookup.
        /// </summary>
        public static event ILContext.Manipulator UpdateFamilyEventAdditions
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_UpdateFamilyEventAdditions>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("UpdateFamilyEventAdditions", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(bool) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_UpdateFamilyEventAdditions>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("UpdateFamilyEventAdditions", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                            new Type[] { typeof(bool) }, null), value);
        }
        /// <summary>
        /// Static target taking a DirectorCard, a DirectorCardCategorySelection and a string, in
        /// that order.
        /// </summary>
        public static event ILContext.Manipulator RegisterSpikestripFamilyAddition
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_RegisterSpikestripFamilyAddition>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("RegisterSpikestripFamilyAddition", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                            new Type[] { typeof(global::RoR2.DirectorCard), typeof(global::RoR2.DirectorCardCategorySelection), typeof(string) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_RegisterSpikestripFamilyAddition>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("RegisterSpikestripFamilyAddition", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                            new Type[] { typeof(global::RoR2.DirectorCard), typeof(global::RoR2.DirectorCardCategorySelection), typeof(string) }, null), value);
        }
        /// <summary>
        /// The third parameter is given as typeof(int).MakeByRefType(), that is int&amp;, which is
        /// how reflection represents a ref or out int. A plain typeof(int) would not match that
        /// parameter.
        /// </summary>
        public static event ILContext.Manipulator FindDccsCategoryFromName
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_FindDccsCategoryFromName>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("FindDccsCategoryFromName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                            new Type[] { typeof(global::RoR2.DirectorCardCategorySelection), typeof(string), typeof(int).MakeByRefType() }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_FindDccsCategoryFromName>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod("FindDccsCategoryFromName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                            new Type[] { typeof(global::RoR2.DirectorCardCategorySelection), typeof(string), typeof(int).MakeByRefType() }, null), value);
        }
        /// <summary>
        /// Uses GetConstructor because GetMethod does not return constructors. Instance with
        /// Type.EmptyTypes selects the parameterless instance constructor, not a static one.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_ctor>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripExpansionDirectorHelper.hook_ctor>(
                        typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
}

namespace On.DralaTo
{
    /// <summary>
    /// Holds detours, rather than IL edits, for DralaTo.CommonStages.Simulacrum: a handler added
    /// here runs in place of the method and receives the original as a delegate.
    /// </summary>
    public static class CommonStages
    {
        public static event hook_Simulacrum Simulacrum
        {
            // Resolves the same static Simulacrum(string) that the IL.DralaTo.CommonStages event
            // resolves, and installs the hook_Simulacrum handler on it.
            add => HookEndpointManager.Add<hook_Simulacrum>(
                        typeof(global::DralaTo.CommonStages).GetMethod("Simulacrum", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(string) }, null), value);
            remove => HookEndpointManager.Remove<hook_Simulacrum>(
                        typeof(global::DralaTo.CommonStages).GetMethod("Simulacrum", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(string) }, null), value);
        }

        /// <summary>
        /// The string the handler returns becomes Simulacrum's result. Calling orig(baseStageName)
        /// runs the rest of the hook chain and the method body; leaving orig uncalled skips them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate string hook_Simulacrum(orig_Simulacrum orig, string baseStageName);
        /// <summary>
        /// Has Simulacrum's own shape, a string in and a string out. EditorBrowsable(Never) keeps
        /// these delegate types out of IDE completion lists.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate string orig_Simulacrum(string baseStageName);
    }
}

/*
 * Exposes hooks on the methods and parameterless constructor of
 * TalneLin.Content.Monsters.SigmaConstruct through MonoMod's HookEndpointManager, using two static
 * classes of the same name. The On class resolves each target by reflection and turns event add
 * and remove into HookEndpointManager.Add and Remove. A handler attached this way wraps the target
 * and receives an orig delegate plus the instance. The IL class reuses the On class's internal
 * resolvers and passes ILContext.Manipulator handlers to Modify and Unmodify, which edit the
 * target's IL instead of wrapping it. Targets are looked up again on every add and remove, and
 * nothing is cached.
 */
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using System;
using System.ComponentModel;
using System.Reflection;

namespace On.TalneLin.Content.Monsters
{
    public static class SigmaConstruct
    {
        /// <summary>
        /// Covers public and non-public members but only instance ones, so Method and Constructor
        /// never find a static member of the same name.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Looks up the overload whose parameter types match exactly. With no types given,
        /// parameters is an empty array, so Method("Init") matches only an Init that takes no
        /// arguments. As with Type.GetMethod, the result is null when nothing matches.
        /// </summary>
        internal static MethodBase Method(string name, params Type[] parameters)
        {
            return typeof(global::TalneLin.Content.Monsters.SigmaConstruct).GetMethod(name, Flags, null, parameters, null);
        }

        /// <summary>
        /// Finds only the parameterless instance constructor, so a constructor that takes arguments
        /// is not reached by either ctor event.
        /// </summary>
        internal static MethodBase Constructor()
        {
            return typeof(global::TalneLin.Content.Monsters.SigmaConstruct).GetConstructor(Flags, null, Type.EmptyTypes, null);
        }

        /// <summary>
        /// Pins the exact signature (CharacterBody, StatHookEventArgs), so if either parameter type
        /// on the target changes, this lookup returns null.
        /// </summary>
        internal static MethodBase GetStatCoefficientsMethod()
        {
            return Method("RecalculateStatsAPI_GetStatCoefficients", typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs));
        }

        /// <summary>
        /// Subscribing registers the handler as a detour on Init. Unsubscribing passes the handler
        /// back for the same resolved method, so remove it with the delegate instance that was
        /// added.
        /// </summary>
        public static event hook_Init Init
        {
            add { HookEndpointManager.Add<hook_Init>(Method("Init"), value); }
            remove { HookEndpointManager.Remove<hook_Init>(Method("Init"), value); }
        }

        public static event hook_ModifySpawnCard ModifySpawnCard
        {
            add { HookEndpointManager.Add<hook_ModifySpawnCard>(Method("ModifySpawnCard"), value); }
            remove { HookEndpointManager.Remove<hook_ModifySpawnCard>(Method("ModifySpawnCard"), value); }
        }

        public static event hook_ModifyDirectorCardAndAddInteractable ModifyDirectorCardAndAddInteractable
        {
            add { HookEndpointManager.Add<hook_ModifyDirectorCardAndAddInteractable>(Method("ModifyDirectorCardAndAddInteractable"), value); }
            remove { HookEndpointManager.Remove<hook_ModifyDirectorCardAndAddInteractable>(Method("ModifyDirectorCardAndAddInteractable"), value); }
        }

        public static event hook_AssignPrefab AssignPrefab
        {
            add { HookEndpointManager.Add<hook_AssignPrefab>(Method("AssignPrefab"), value); }
            remove { HookEndpointManager.Remove<hook_AssignPrefab>(Method("AssignPrefab"), value); }
        }

        public static event hook_SetHooks SetHooks
        {
            add { HookEndpointManager.Add<hook_SetHooks>(Method("SetHooks"), value); }
            remove { HookEndpointManager.Remove<hook_SetHooks>(Method("SetHooks"), value); }
        }

        /// <summary>
        /// Unlike the other events, resolves its target through GetStatCoefficientsMethod, because
        /// this target takes parameters and the bare name lookup in Method would not match it.
        /// </summary>
        public static event hook_RecalculateStatsAPI_GetStatCoefficients RecalculateStatsAPI_GetStatCoefficients
        {
            add { HookEndpointManager.Add<hook_RecalculateStatsAPI_GetStatCoefficients>(GetStatCoefficientsMethod(), value); }
            remove { HookEndpointManager.Remove<hook_RecalculateStatsAPI_GetStatCoefficients>(GetStatCoefficientsMethod(), value); }
        }

        /// <summary>
        /// Targets the constructor returned by Constructor rather than a named method.
        /// </summary>
        public static event hook_ctor ctor
        {
            add { HookEndpointManager.Add<hook_ctor>(Constructor(), value); }
            remove { HookEndpointManager.Remove<hook_ctor>(Constructor(), value); }
        }

        /// <summary>
        /// A handler gets the original as orig and the instance as self. Calling orig(self) runs
        /// the hooked body, and leaving the call out skips that body.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignPrefab(orig_AssignPrefab orig, global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ModifyDirectorCardAndAddInteractable(orig_ModifyDirectorCardAndAddInteractable orig, global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ModifySpawnCard(orig_ModifySpawnCard orig, global::TalneLin.Content.Monsters.SigmaConstruct self);

        /// <summary>
        /// Here args is typed as object; a handler forwards sender and args to orig to keep the
        /// original stat calculation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_RecalculateStatsAPI_GetStatCoefficients(orig_RecalculateStatsAPI_GetStatCoefficients orig, global::TalneLin.Content.Monsters.SigmaConstruct self, global::RoR2.CharacterBody sender, object args);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_SetHooks(orig_SetHooks orig, global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Monsters.SigmaConstruct self);

        /// <summary>
        /// Each orig_ delegate has the target's own signature with the instance first, matching
        /// what the paired hook_ delegate receives as orig.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignPrefab(global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ModifyDirectorCardAndAddInteractable(global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ModifySpawnCard(global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_RecalculateStatsAPI_GetStatCoefficients(global::TalneLin.Content.Monsters.SigmaConstruct self, global::RoR2.CharacterBody sender, object args);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_SetHooks(global::TalneLin.Content.Monsters.SigmaConstruct self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Monsters.SigmaConstruct self);
    }
}

namespace IL.TalneLin.Content.Monsters
{
    /// <summary>
    /// Handlers here are ILContext.Manipulator callbacks that rewrite the target's IL rather than
    /// wrap its call.
    /// </summary>
    public static class SigmaConstruct
    {
        /// <summary>
        /// The type argument names the On hook delegate for this target, while the method comes
        /// from the On class's resolver, so IL and On hooks address the same MethodBase.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_Init>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("Init"), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_Init>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("Init"), value); }
        }

        public static event ILContext.Manipulator ModifySpawnCard
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_ModifySpawnCard>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("ModifySpawnCard"), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_ModifySpawnCard>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("ModifySpawnCard"), value); }
        }

        public static event ILContext.Manipulator ModifyDirectorCardAndAddInteractable
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_ModifyDirectorCardAndAddInteractable>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("ModifyDirectorCardAndAddInteractable"), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_ModifyDirectorCardAndAddInteractable>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("ModifyDirectorCardAndAddInteractable"), value); }
        }

        public static event ILContext.Manipulator AssignPrefab
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_AssignPrefab>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("AssignPrefab"), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_AssignPrefab>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("AssignPrefab"), value); }
        }

        public static event ILContext.Manipulator SetHooks
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_SetHooks>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("SetHooks"), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_SetHooks>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Method("SetHooks"), value); }
        }

        /// <summary>
        /// Uses the same signature-pinned lookup as the matching On event, so both kinds of hook
        /// resolve to one overload.
        /// </summary>
        public static event ILContext.Manipulator RecalculateStatsAPI_GetStatCoefficients
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_RecalculateStatsAPI_GetStatCoefficients>(global::On.TalneLin.Content.Monsters.SigmaConstruct.GetStatCoefficientsMethod(), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_RecalculateStatsAPI_GetStatCoefficients>(global::On.TalneLin.Content.Monsters.SigmaConstruct.GetStatCoefficientsMethod(), value); }
        }

        /// <summary>
        /// Edits the body of the parameterless constructor only.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_ctor>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Constructor(), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstruct.hook_ctor>(global::On.TalneLin.Content.Monsters.SigmaConstruct.Constructor(), value); }
        }
    }
}

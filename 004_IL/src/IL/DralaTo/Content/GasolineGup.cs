using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Utils;

// ReSharper disable once CheckNamespace
namespace IL.DralaTo.Content
{
    /// <summary>
    /// GasolineGup
    /// </summary>
    public static class GasolineGup
    {
        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            add
            {
                // Binds to the parameterless instance overload only; if Init gains parameters,
                // becomes static or is renamed, GetMethod yields null and the manipulator has
                // nothing to attach to.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.hook_Init>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Unmodify has to resolve the same MethodBase and receive the same delegate
                // instance that was added, or the manipulator stays in place.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.hook_Init>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator RecalculateStatsAPI_GetStatCoefficients
        {
            add
            {
                // The Type array must match the parameter list exactly, CharacterBody then
                // StatHookEventArgs; reordering or adding a parameter to the target breaks this
                // lookup.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.hook_RecalculateStatsAPI_GetStatCoefficients>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs) }, null), value);
            }
            remove
            {
                // The lookup here must stay identical to the one in add, so a subscription can
                // always be taken back the same way it was made.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.hook_RecalculateStatsAPI_GetStatCoefficients>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs) }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator OnProcServer
        {
            add
            {
                // Selects the overload taking HurtBox, Vector3 and int in that order; an
                // OnProcServer with any other signature is ignored by this event.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.hook_OnProcServer>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("OnProcServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int) }, null), value);
            }
            remove
            {
                // Same key as the add accessor; the manipulator delegate must be the same
                // reference that was passed in when subscribing.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.hook_OnProcServer>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("OnProcServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int) }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator AssignEffectPrefab
        {
            add
            {
                // The generic argument names the On-side hook delegate type, which fixes the
                // signature HookEndpointManager expects for this method.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.hook_AssignEffectPrefab>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("AssignEffectPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Removing a manipulator that was never added goes through the same lookup; keep
                // the binding flags in step with add.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.hook_AssignEffectPrefab>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("AssignEffectPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator AssignItemModels
        {
            add
            {
                // NonPublic is included so the lookup still succeeds if AssignItemModels is
                // private or protected on the content class.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.hook_AssignItemModels>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Must mirror the add accessor exactly, including the empty parameter list.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.hook_AssignItemModels>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add
            {
                // GetConstructor with an empty Type array picks only the parameterless instance
                // constructor; the static initializer is not covered by BindingFlags.Instance.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Constructor manipulators are removed by the same lookup; a changed constructor
                // signature makes both accessors resolve nothing.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.GasolineGup).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// FadeOutGoo
        /// </summary>
        public static class FadeOutGoo
        {
            /// <summary>
            /// Add or remove modifications to IL code which will be applied when the hook is generated.
            /// </summary>
            public static event ILContext.Manipulator Start
            {
                add
                {
                    // Start is bound on the nested FadeOutGoo type, not on GasolineGup; moving the
                    // method to the outer class would leave this lookup empty.
                    HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.FadeOutGoo.hook_Start>((MethodBase)typeof(global::DralaTo.Content.GasolineGup.FadeOutGoo).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    // Same nested-type lookup as add, so subscribe and unsubscribe address one
                    // method.
                    HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.FadeOutGoo.hook_Start>((MethodBase)typeof(global::DralaTo.Content.GasolineGup.FadeOutGoo).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// Add or remove modifications to IL code which will be applied when the hook is generated.
            /// </summary>
            public static event ILContext.Manipulator FixedUpdate
            {
                add
                {
                    // Only the parameterless instance FixedUpdate is matched; IL edits here affect
                    // every per-tick call once applied.
                    HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.FadeOutGoo.hook_FixedUpdate>((MethodBase)typeof(global::DralaTo.Content.GasolineGup.FadeOutGoo).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    // Mirrors the add accessor so the same manipulator can be withdrawn.
                    HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.FadeOutGoo.hook_FixedUpdate>((MethodBase)typeof(global::DralaTo.Content.GasolineGup.FadeOutGoo).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// Add or remove modifications to IL code which will be applied when the hook is generated.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    // Targets the parameterless instance constructor of the nested FadeOutGoo
                    // type.
                    HookEndpointManager.Modify<On.DralaTo.Content.GasolineGup.FadeOutGoo.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.GasolineGup.FadeOutGoo).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    // Must resolve the same constructor as add for removal to find the
                    // manipulator.
                    HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineGup.FadeOutGoo.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.GasolineGup.FadeOutGoo).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }
        }
    }
}

// ReSharper disable once CheckNamespace
namespace On.DralaTo.Content
{
    /// <summary>
    /// GasolineHeal
    /// </summary>
    public static class GasolineHeal
    {
        /// <summary>
        /// On hook
        /// </summary>
        /// <param name="orig">A delegate to the origin method "GasolineHeal.Init" - the original method before hooking <para>On method to hook: <c>void GasolineHeal.Init()</c></para></param>
        /// <param name="self">This Instance</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.GasolineHeal self);

        /// <summary>
        /// On hook
        /// </summary>
        /// <param name="orig">A delegate to the origin method "GasolineHeal.OnProcServer" - the original method before hooking <para>On method to hook: <c>void GasolineHeal.OnProcServer(HurtBox hurtBox, Vector3 procOrigin, int stack)</c></para></param>
        /// <param name="self">This Instance</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnProcServer(orig_OnProcServer orig, global::DralaTo.Content.GasolineHeal self, global::RoR2.HurtBox hurtBox, global::UnityEngine.Vector3 procOrigin, int stack);

        /// <summary>
        /// On hook
        /// </summary>
        /// <param name="orig">A delegate to the origin method "GasolineHeal.AssignEffectPrefab" - the original method before hooking <para>On method to hook: <c>void GasolineHeal.AssignEffectPrefab()</c></para></param>
        /// <param name="self">This Instance</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignEffectPrefab(orig_AssignEffectPrefab orig, global::DralaTo.Content.GasolineHeal self);

        /// <summary>
        /// On hook
        /// </summary>
        /// <param name="orig">A delegate to the origin method "GasolineHeal.AssignItemModels" - the original method before hooking <para>On method to hook: <c>void GasolineHeal.AssignItemModels()</c></para></param>
        /// <param name="self">This Instance</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(orig_AssignItemModels orig, global::DralaTo.Content.GasolineHeal self);

        /// <summary>
        /// On hook
        /// </summary>
        /// <param name="orig">A delegate to the origin method "GasolineHeal.ctor" - the original method before hooking <para>On method to hook: <c>void GasolineHeal..ctor()</c></para></param>
        /// <param name="self">This Instance</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.GasolineHeal self);

        /// <summary>
        /// Calls the method as it stood before this hook; a hook that never invokes it skips the
        /// original Init body entirely.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.GasolineHeal self);

        /// <summary>
        /// Arguments passed to orig are what the original body sees, so a hook can rewrite hurtBox,
        /// procOrigin or stack before forwarding.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnProcServer(global::DralaTo.Content.GasolineHeal self, global::RoR2.HurtBox hurtBox, global::UnityEngine.Vector3 procOrigin, int stack);

        /// <summary>
        /// Invoking orig runs the next hook in the chain or the original AssignEffectPrefab when
        /// none is left.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignEffectPrefab(global::DralaTo.Content.GasolineHeal self);

        /// <summary>
        /// Skipping this call from a hook leaves the original AssignItemModels unrun.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(global::DralaTo.Content.GasolineHeal self);

        /// <summary>
        /// For constructor hooks self is already allocated; not calling orig leaves the original
        /// constructor body unexecuted for that instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.GasolineHeal self);

        /// <summary>
        /// Add or remove hooks which will be called when <see cref = "GasolineHeal.Init"/> is called.
        /// </summary>
        public static event hook_Init Init
        {
            add
            {
			    // The delegate type given to Add must match the hooked method's shape, self first
			    // followed by the original parameters, or the detour cannot be built.
			    HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.Content.GasolineHeal).GetMethod("Init",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{}, null), value);
            }
            remove
            {
			    // Remove looks up the method the same way and needs the very delegate instance
			    // that was added; a new lambda with identical code is not matched.
			    HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.Content.GasolineHeal).GetMethod("Init",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Add or remove hooks which will be called when <see cref = "GasolineHeal.OnProcServer"/> is called.
        /// </summary>
        public static event hook_OnProcServer OnProcServer
        {
            add
            {
			    // The Type array fixes the overload to HurtBox, Vector3, int; it must agree with
			    // both hook_OnProcServer and orig_OnProcServer.
			    HookEndpointManager.Add<hook_OnProcServer>(typeof(global::DralaTo.Content.GasolineHeal).GetMethod("OnProcServer",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{ typeof(global::RoR2.HurtBox),typeof(global::UnityEngine.Vector3),typeof(int) }, null), value);
            }
            remove
            {
			    // Keep this lookup identical to the add accessor so the detour is found for
			    // removal.
			    HookEndpointManager.Remove<hook_OnProcServer>(typeof(global::DralaTo.Content.GasolineHeal).GetMethod("OnProcServer",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{ typeof(global::RoR2.HurtBox),typeof(global::UnityEngine.Vector3),typeof(int) }, null), value);
            }
        }

        /// <summary>
        /// Add or remove hooks which will be called when <see cref = "GasolineHeal.AssignEffectPrefab"/> is called.
        /// </summary>
        public static event hook_AssignEffectPrefab AssignEffectPrefab
        {
            add
            {
			    // Parameterless instance overload only, matching hook_AssignEffectPrefab.
			    HookEndpointManager.Add<hook_AssignEffectPrefab>(typeof(global::DralaTo.Content.GasolineHeal).GetMethod("AssignEffectPrefab",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{}, null), value);
            }
            remove
            {
			    // Same resolution as add; otherwise the hook remains active.
			    HookEndpointManager.Remove<hook_AssignEffectPrefab>(typeof(global::DralaTo.Content.GasolineHeal).GetMethod("AssignEffectPrefab",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Add or remove hooks which will be called when <see cref = "GasolineHeal.AssignItemModels"/> is called.
        /// </summary>
        public static event hook_AssignItemModels AssignItemModels
        {
            add
            {
			    // Parameterless instance overload only, matching hook_AssignItemModels.
			    HookEndpointManager.Add<hook_AssignItemModels>(typeof(global::DralaTo.Content.GasolineHeal).GetMethod("AssignItemModels",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{}, null), value);
            }
            remove
            {
			    // Mirrors the add accessor for removal.
			    HookEndpointManager.Remove<hook_AssignItemModels>(typeof(global::DralaTo.Content.GasolineHeal).GetMethod("AssignItemModels",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Add or remove hooks which will be called when <see cref = "GasolineHeal.ctor"/> is called.
        /// </summary>
        public static event hook_ctor ctor
        {
            add
            {
			    // Hooks the parameterless instance constructor; other constructors, if any, are
			    // left untouched.
			    HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.GasolineHeal).GetConstructor(
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{}, null), value);
            }
            remove
            {
			    // Same constructor lookup as add so the hook can be detached.
			    HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.GasolineHeal).GetConstructor(
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new Type[]{}, null), value);
            }
        }
    }
}

// ReSharper disable once CheckNamespace
namespace IL.DralaTo.Content
{
    /// <summary>
    /// GasolineHeal
    /// </summary>
    public static class GasolineHeal
    {
        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            add
            {
                // The generic argument refers to the On-side GasolineHeal hook delegate, tying IL
                // edits to the same method that On hooks detour.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineHeal.hook_Init>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Unmodify takes the same lookup and delegate reference used when modifying.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineHeal.hook_Init>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator OnProcServer
        {
            add
            {
                // Parameter types must line up with the On-side OnProcServer declaration for both
                // kinds of hook to address one method.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineHeal.hook_OnProcServer>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetMethod("OnProcServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int) }, null), value);
            }
            remove
            {
                // Mirror of the add accessor.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineHeal.hook_OnProcServer>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetMethod("OnProcServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int) }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator AssignEffectPrefab
        {
            add
            {
                // Parameterless instance AssignEffectPrefab only.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineHeal.hook_AssignEffectPrefab>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetMethod("AssignEffectPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Same lookup as add for removal.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineHeal.hook_AssignEffectPrefab>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetMethod("AssignEffectPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator AssignItemModels
        {
            add
            {
                // Parameterless instance AssignItemModels only.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineHeal.hook_AssignItemModels>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Same lookup as add for removal.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineHeal.hook_AssignItemModels>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Add or remove modifications to IL code which will be applied when the hook is generated.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add
            {
                // Parameterless instance constructor of GasolineHeal; IL changes apply to every
                // instance built afterwards.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolineHeal.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Must resolve the same constructor as add to withdraw the manipulator.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolineHeal.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.GasolineHeal).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }
    }
}

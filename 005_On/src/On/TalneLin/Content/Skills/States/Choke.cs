/*
 * Provides detour hooks for the Choke state. For each hookable member, it declares an orig
 * delegate that matches a call to the target and a hook delegate that receives that orig plus the
 * target's arguments. It then exposes an event whose accessors hand a hook to
 * HookEndpointManager.Add or Remove. A subscribed hook stands in for the call to the target, and
 * the target's own body runs only when the hook invokes orig with self. The reflected targets are
 * the same parameterless OnEnter, FixedUpdate, OnExit and constructor that the
 * IL.TalneLin.Content.Skills.States.Choke events edit.
 */
using RoR2;
using RoR2.Skills;
using System;
using System.ComponentModel;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using System.Reflection;

namespace On.TalneLin.Content.Skills.States {
    public static class Choke {
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        /// <summary>
        /// Each orig delegate takes the Choke instance as an explicit first parameter because it
        /// stands for an instance member, so orig(self) runs it on that instance.
        /// EditorBrowsable(Never) keeps these delegate types out of IntelliSense listings.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Skills.States.Choke self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_FixedUpdate(global::TalneLin.Content.Skills.States.Choke self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnExit(global::TalneLin.Content.Skills.States.Choke self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Skills.States.Choke self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);
        /// <summary>
        /// A hook_OnEnter controls when OnEnter's body runs: code before orig(self) runs first,
        /// code after runs once it returns, and leaving out the call skips the body.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(orig_OnEnter orig, global::TalneLin.Content.Skills.States.Choke self);
        /// <summary>
        /// FixedUpdate hooks follow the same pattern and are entered on every call of FixedUpdate
        /// for which the hook is registered.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::TalneLin.Content.Skills.States.Choke self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnExit(orig_OnExit orig, global::TalneLin.Content.Skills.States.Choke self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Skills.States.Choke self);
        /// <summary>
        /// Adding registers the hook against the OnEnter found by reflection. The hook_OnEnter type
        /// parameter fixes the signature a subscriber must match.
        /// </summary>
        public static event hook_OnEnter OnEnter {
            add => HookEndpointManager.Add<hook_OnEnter>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            // Removal reflects the same method again and needs a delegate equal to the one that
            // was added.
            remove => HookEndpointManager.Remove<hook_OnEnter>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        public static event hook_FixedUpdate FixedUpdate {
            add => HookEndpointManager.Add<hook_FixedUpdate>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Remove<hook_FixedUpdate>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        /// <summary>
        /// OnExit is found with the same parameterless instance lookup as OnEnter and FixedUpdate.
        /// </summary>
        public static event hook_OnExit OnExit {
            add => HookEndpointManager.Add<hook_OnExit>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Remove<hook_OnExit>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        /// <summary>
        /// Hooks on the parameterless constructor receive the new instance as self. Fields assigned
        /// by the constructor body keep their default values until orig(self) returns.
        /// </summary>
        public static event hook_ctor ctor {
            add => HookEndpointManager.Add<hook_ctor>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Remove<hook_ctor>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
    }
}

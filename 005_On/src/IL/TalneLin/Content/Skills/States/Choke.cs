/*
 * Exposes four static events that let callers rewrite the IL of the Choke state's OnEnter,
 * FixedUpdate and OnExit methods and of its parameterless constructor. Subscribing passes an
 * ILContext.Manipulator to HookEndpointManager.Modify together with a target method found by
 * reflection. Unsubscribing passes the manipulator to Unmodify against the same lookup. The
 * accessors keep no state of their own, so HookEndpointManager tracks which manipulators are
 * active.
 */
using RoR2;
using RoR2.Skills;
using System;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;

namespace IL.TalneLin.Content.Skills.States {
    /// <summary>
    /// Mirrors the member names of the Choke state, so a manipulator subscribes under the same name
    /// as the method it edits.
    /// </summary>
    public static class Choke {
        public static event ILContext.Manipulator OnEnter {
            // The lookup searches public and non-public instance members and passes
            // Type.EmptyTypes, so only a parameterless OnEnter matches. The generic argument is
            // the On hook delegate type for the same method.
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.Choke.hook_OnEnter>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            // Removal repeats the add lookup so both name one method; pass back the manipulator
            // that was added.
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.Choke.hook_OnEnter>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        public static event ILContext.Manipulator FixedUpdate {
            // FixedUpdate is resolved the same way: by name, with no parameters, among public and
            // non-public instance methods.
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.Choke.hook_FixedUpdate>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.Choke.hook_FixedUpdate>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        public static event ILContext.Manipulator OnExit {
            // OnExit uses the same parameterless instance lookup, so an overload with parameters
            // is never the target.
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.Choke.hook_OnExit>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.Choke.hook_OnExit>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        public static event ILContext.Manipulator ctor {
            // GetConstructor with Type.EmptyTypes picks the parameterless instance constructor, so
            // a manipulator added here edits the constructor body.
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.Choke.hook_ctor>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.Choke.hook_ctor>(
                typeof(global::TalneLin.Content.Skills.States.Choke).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
    }
}

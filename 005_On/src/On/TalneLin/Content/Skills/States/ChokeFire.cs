/*
 * Exposes hook points on three skill-state types (ChokeFire, WindUpScopeTorpor, ActiveScopeTorpor)
 * through MonoMod's HookEndpointManager, with each type's members reachable from two parallel
 * static classes of the same name. The On class of each pair declares an orig/hook delegate pair
 * per target method and an event whose add and remove register or unregister a detour that wraps
 * the method. The IL class exposes matching events that take ILContext.Manipulator callbacks,
 * which rewrite the method's IL body instead of wrapping it. Every accessor finds its target by
 * reflection at the moment it runs.
 */
using System;
using System.Collections.Generic;

namespace On.TalneLin.Content.Skills.States
{
    /// <summary>
    /// Static holder for ChokeFire's detour points; nothing here keeps state, so the installed
    /// hooks live only in HookEndpointManager. Inside a namespace starting with On.TalneLin, an
    /// unqualified TalneLin.Content... would bind to this namespace and ChokeFire to this class,
    /// which is why every target reference is written with global::.
    /// </summary>
    public static class ChokeFire
    {
        /// <summary>
        /// Delegate for the wrapped method as handed to a hook; calling it with the same self
        /// passes control on toward the original OnEnter body. EditorBrowsable(Never) only hides it
        /// from editor completion; code can still name and use it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Skills.States.ChokeFire self);
        /// <summary>
        /// Shape a subscriber implements: orig comes first, then the instance the call was made on.
        /// The hook chooses whether orig runs, and whether before or after its own code; returning
        /// without calling orig means the original OnEnter body does not run for that call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(orig_OnEnter orig, global::TalneLin.Content.Skills.States.ChokeFire self);
        /// <summary>
        /// Subscribing with += installs a hook_OnEnter detour on ChokeFire.OnEnter and -= takes it
        /// off; unsubscribe with the same delegate instance that was added, since a fresh lambda
        /// with the same body is a different delegate.
        /// </summary>
        public static event hook_OnEnter OnEnter
        {
            add
            {
                // The name lookup covers public and non-public instance methods; the null binder
                // and null modifiers use default matching, and the zero-length Type array selects
                // only the overload with no parameters. GetMethod returns null when nothing
                // matches, and the "OnEnter" string is not checked by the compiler, so renaming
                // the target method is not caught at build time.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove
            {
                // Resolves the method again with the same name, flags and empty parameter list as
                // add, so the detour is removed from the same method it was attached to.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }

        /// <summary>
        /// Original FixedUpdate as passed into a hook; invoke it with self to run the wrapped body.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_FixedUpdate(global::TalneLin.Content.Skills.States.ChokeFire self);
        /// <summary>
        /// Hook signature for FixedUpdate; the hook runs on every call to the method, so any work
        /// it does is repeated that often.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::TalneLin.Content.Skills.States.ChokeFire self);
        /// <summary>
        /// += attaches a FixedUpdate detour and -= detaches it, again matched by delegate instance.
        /// </summary>
        public static event hook_FixedUpdate FixedUpdate
        {
            add
            {
                // Same lookup rules as for OnEnter, keyed on the literal "FixedUpdate": instance
                // methods of any visibility, parameterless overload only.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove
            {
                // Removal looks the method up again the same way, so it targets the method that
                // add hooked.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }

        /// <summary>
        /// Original OnExit call given to a hook; calling it with self runs the wrapped OnExit.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnExit(global::TalneLin.Content.Skills.States.ChokeFire self);
        /// <summary>
        /// OnExit hook signature; skipping the orig call means the original OnExit body is not
        /// executed for that instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnExit(orig_OnExit orig, global::TalneLin.Content.Skills.States.ChokeFire self);
        /// <summary>
        /// += and -= install and remove a detour on ChokeFire.OnExit through HookEndpointManager.
        /// </summary>
        public static event hook_OnExit OnExit
        {
            add
            {
                // The zero-length Type array restricts the match to an OnExit that takes no
                // parameters; an overload with parameters would not be picked.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove
            {
                // Mirror of the add lookup, keeping attach and detach aimed at one method.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);
        /// <summary>
        /// Parameterless instance constructor as seen by a hook; self already exists when it is
        /// called, and invoking orig(self) runs the constructor body on it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Skills.States.ChokeFire self);
        /// <summary>
        /// Constructor hook: code before orig(self) runs before the constructor body, code after it
        /// sees the fields that body has set.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig , global::TalneLin.Content.Skills.States.ChokeFire self);
        /// <summary>
        /// += attaches a detour to ChokeFire's parameterless constructor and -= removes it.
        /// </summary>
        public static event hook_ctor ctor
        {
            add
            {
                // GetConstructor with the Instance flag and no parameter types matches only the
                // parameterless instance constructor; a static constructor is not an instance
                // member, so it is not selected here.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove
            {
                // Resolves the same parameterless instance constructor as add, so the removal
                // reaches the hooked constructor.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }
    }
}
namespace IL.TalneLin.Content.Skills.States
{
    /// <summary>
    /// IL-level counterpart of On.ChokeFire: each event takes a Manipulator that receives an
    /// ILContext for the target method and edits its instructions, rather than wrapping the call.
    /// </summary>
    public static class ChokeFire
    {
        /// <summary>
        /// += registers a manipulator for ChokeFire.OnEnter's IL and -= withdraws it, matched by
        /// delegate instance.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator OnEnter
        {
            add
            {
                // Modify takes the On class's hook_OnEnter as its type argument, so the IL change
                // and any On hook for this method refer to the target through the same delegate
                // signature.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.ChokeFire.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove
            {
                // Unmodify uses the same type argument and lookup as Modify, so it reaches the
                // same method.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.ChokeFire.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }

        /// <summary>
        /// Manipulator event for ChokeFire.FixedUpdate; the callback edits the body, so changes
        /// apply on every call once installed.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator FixedUpdate
        {
            add
            {
                // Looks up the parameterless instance FixedUpdate and pairs it with
                // hook_FixedUpdate from the On class.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.ChokeFire.hook_FixedUpdate>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.ChokeFire.hook_FixedUpdate>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }

        /// <summary>
        /// Manipulator event for ChokeFire.OnExit, registered and withdrawn like the others.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator OnExit
        {
            add
            {
                // Same parameterless-instance lookup for "OnExit", typed with the On class's
                // hook_OnExit.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.ChokeFire.hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.ChokeFire.hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }

        /// <summary>
        /// Manipulator event for ChokeFire's parameterless instance constructor.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                // GetConstructor replaces GetMethod here; hook_ctor is the type argument, so it
                // matches the constructor's (orig, self) hook shape.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.ChokeFire.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.ChokeFire.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.ChokeFire).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }
    }
}

namespace On.TalneLin.Content.Skills.States {
    /// <summary>
    /// Detour points for WindUpScopeTorpor, following the same pattern as ChokeFire but with a
    /// GetNextState method that returns a value.
    /// </summary>
    public static class WindUpScopeTorpor {
        /// <summary>
        /// Original GetNextState as handed to a hook; calling it with self yields the state the
        /// unhooked method would produce.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::EntityStates.Railgunner.Scope.BaseActive orig_GetNextState(global::TalneLin.Content.Skills.States.WindUpScopeTorpor self);
        /// <summary>
        /// Whatever this hook returns is what GetNextState's caller receives: it can pass along
        /// orig(self)'s result, alter it, or return a different BaseActive without calling orig.
        /// The return type must stay BaseActive to match the target method.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::EntityStates.Railgunner.Scope.BaseActive hook_GetNextState(orig_GetNextState orig, global::TalneLin.Content.Skills.States.WindUpScopeTorpor self);
        /// <summary>
        /// += attaches a GetNextState detour and -= removes the same delegate instance.
        /// </summary>
        public static event hook_GetNextState GetNextState {
            add {
                // new Type[0] and the empty initializer used for ChokeFire both give a zero-length
                // array, so this still selects only the parameterless GetNextState.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetNextState>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetMethod("GetNextState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetNextState>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetMethod("GetNextState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Original OnEnter of WindUpScopeTorpor; invoking it with self continues to the wrapped
        /// body.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Skills.States.WindUpScopeTorpor self);
        /// <summary>
        /// Hook signature for WindUpScopeTorpor.OnEnter; the orig call may be placed before, after
        /// or not at all.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(orig_OnEnter orig, global::TalneLin.Content.Skills.States.WindUpScopeTorpor self);
        /// <summary>
        /// += and -= install and remove an OnEnter detour for this type.
        /// </summary>
        public static event hook_OnEnter OnEnter {
            add {
                // Parameterless instance OnEnter of any visibility, found afresh on each
                // subscription.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Parameterless constructor of WindUpScopeTorpor as passed to a hook; self is already
        /// allocated.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Skills.States.WindUpScopeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig , global::TalneLin.Content.Skills.States.WindUpScopeTorpor self);
        /// <summary>
        /// += attaches a detour to WindUpScopeTorpor's parameterless instance constructor; -=
        /// removes it.
        /// </summary>
        public static event hook_ctor ctor {
            add {
                // Instance flag plus an empty parameter list picks the parameterless instance
                // constructor only.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }
    }
}

namespace IL.TalneLin.Content.Skills.States {
    /// <summary>
    /// IL manipulator events for WindUpScopeTorpor, each paired with the matching hook delegate in
    /// the On class.
    /// </summary>
    public static class WindUpScopeTorpor {
        /// <summary>
        /// Manipulator for GetNextState's body; changes here alter which BaseActive the method
        /// returns without wrapping the call.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator GetNextState {
            add {
                // Typed with hook_GetNextState so the manipulator's target signature matches the
                // On hook's, including the BaseActive return.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.WindUpScopeTorpor.hook_GetNextState>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetMethod("GetNextState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.WindUpScopeTorpor.hook_GetNextState>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetMethod("GetNextState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Manipulator event for WindUpScopeTorpor.OnEnter.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator OnEnter {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.WindUpScopeTorpor.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.WindUpScopeTorpor.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Manipulator event for the parameterless instance constructor.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
            add {
                // Uses GetConstructor with the Instance flag, so a static constructor is not
                // matched.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.WindUpScopeTorpor.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.WindUpScopeTorpor.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.WindUpScopeTorpor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }
    }
}

namespace On.TalneLin.Content.Skills.States {
    /// <summary>
    /// Detour points for ActiveScopeTorpor: GetNextState, OnEnter, OnExit and the parameterless
    /// constructor.
    /// </summary>
    public static class ActiveScopeTorpor {
        /// <summary>
        /// Original GetNextState of ActiveScopeTorpor; it returns a BaseWindDown rather than the
        /// BaseActive used by WindUpScopeTorpor.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::EntityStates.Railgunner.Scope.BaseWindDown orig_GetNextState(global::TalneLin.Content.Skills.States.ActiveScopeTorpor self);
        /// <summary>
        /// The hook's return value replaces the method's result for the caller, so it must produce
        /// a BaseWindDown, either from orig(self) or one the hook supplies.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::EntityStates.Railgunner.Scope.BaseWindDown hook_GetNextState(orig_GetNextState orig, global::TalneLin.Content.Skills.States.ActiveScopeTorpor self);
        /// <summary>
        /// += attaches a GetNextState detour for ActiveScopeTorpor; -= needs the same delegate
        /// instance.
        /// </summary>
        public static event hook_GetNextState GetNextState {
            add {
                // Selects the parameterless instance GetNextState by name; renaming the target
                // method is not caught at compile time.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetNextState>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("GetNextState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetNextState>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("GetNextState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Skills.States.ActiveScopeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(orig_OnEnter orig, global::TalneLin.Content.Skills.States.ActiveScopeTorpor self);
        /// <summary>
        /// += and -= install and remove an OnEnter detour on ActiveScopeTorpor.
        /// </summary>
        public static event hook_OnEnter OnEnter {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnExit(global::TalneLin.Content.Skills.States.ActiveScopeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnExit(orig_OnExit orig, global::TalneLin.Content.Skills.States.ActiveScopeTorpor self);
        /// <summary>
        /// OnExit detour event for ActiveScopeTorpor; a hook that skips orig stops the original
        /// exit logic from running.
        /// </summary>
        public static event hook_OnExit OnExit {
            add {
                // Parameterless instance OnExit, public or not, resolved when the hook is added.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Skills.States.ActiveScopeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig , global::TalneLin.Content.Skills.States.ActiveScopeTorpor self);
        /// <summary>
        /// Constructor detour event for ActiveScopeTorpor's parameterless instance constructor.
        /// </summary>
        public static event hook_ctor ctor {
            add {
                // Same constructor lookup as the other two types: Instance flag and an empty
                // parameter list.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }
    }
}

namespace IL.TalneLin.Content.Skills.States {
    /// <summary>
    /// IL manipulator events for ActiveScopeTorpor, mirroring the On class's four targets.
    /// </summary>
    public static class ActiveScopeTorpor {
        /// <summary>
        /// Manipulator for GetNextState's IL; edits affect which BaseWindDown the method returns.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator GetNextState {
            add {
                // hook_GetNextState from the On class is the type argument, tying the manipulator
                // to the BaseWindDown-returning signature.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.ActiveScopeTorpor.hook_GetNextState>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("GetNextState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.ActiveScopeTorpor.hook_GetNextState>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("GetNextState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Manipulator event for ActiveScopeTorpor.OnEnter.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator OnEnter {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.ActiveScopeTorpor.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.ActiveScopeTorpor.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Manipulator event for ActiveScopeTorpor.OnExit, added and removed by delegate instance.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator OnExit {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.ActiveScopeTorpor.hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.ActiveScopeTorpor.hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Manipulator event for the parameterless instance constructor of ActiveScopeTorpor.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.ActiveScopeTorpor.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove {
                // Unmodify repeats the constructor lookup from add, so it withdraws the
                // manipulator from the same constructor.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.ActiveScopeTorpor.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.ActiveScopeTorpor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }
    }
}

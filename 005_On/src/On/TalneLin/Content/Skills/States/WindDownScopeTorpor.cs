/*
 * Exposes events that let other code wrap or rewrite WindDownScopeTorpor's OnEnter and its
 * parameterless constructor at run time. Adding an On handler finds the target by reflection and
 * registers it with HookEndpointManager.Add, where it receives an orig delegate that runs the
 * original body. The IL events pass ILContext.Manipulator callbacks through Modify and Unmodify to
 * edit the body instead. Each add and remove does its own lookup.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace On.TalneLin.Content.Skills.States
{
    /// <summary>
    /// Covers only two targets, OnEnter and the constructor without parameters; this class declares
    /// no events for other members of WindDownScopeTorpor.
    /// </summary>
    public static class WindDownScopeTorpor
    {
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Skills.States.WindDownScopeTorpor self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(orig_OnEnter orig, global::TalneLin.Content.Skills.States.WindDownScopeTorpor self);

        /// <summary>
        /// The handler receives orig and the instance. Calling orig(self) runs the original
        /// OnEnter, and leaving it out skips that body for the call.
        /// </summary>
        public static event hook_OnEnter OnEnter
        {
            add {
                HookEndpointManager.Add<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.WindDownScopeTorpor).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Remove<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.WindDownScopeTorpor).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Skills.States.WindDownScopeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Skills.States.WindDownScopeTorpor self);

        /// <summary>
        /// Type.EmptyTypes selects the parameterless instance constructor, so the hook runs
        /// whenever an instance is built that way.
        /// </summary>
        public static event hook_ctor ctor
        {
            add {
                HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.WindDownScopeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.WindDownScopeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }
    }
}

namespace IL.TalneLin.Content.Skills.States
{
    /// <summary>
    /// Offers the same two targets as the On class above, as IL manipulators.
    /// </summary>
    public static class WindDownScopeTorpor
    {
        /// <summary>
        /// Edits the IL of the same OnEnter the On event detours, with hook_OnEnter as the type
        /// argument.
        /// </summary>
        public static event ILContext.Manipulator OnEnter
        {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.WindDownScopeTorpor.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.WindDownScopeTorpor).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.WindDownScopeTorpor.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.WindDownScopeTorpor).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }
        /// <summary>
        /// Rewrites the parameterless constructor's body, using the same lookup as the On ctor
        /// event.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.WindDownScopeTorpor.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.WindDownScopeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.WindDownScopeTorpor.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.WindDownScopeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }
    }
}

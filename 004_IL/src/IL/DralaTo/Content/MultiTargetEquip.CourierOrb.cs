/*
 * Exposes IL manipulators for four members of the courier orb type as events. Subscribing hands
 * the manipulator to HookEndpointManager.Modify for the reflected method, and unsubscribing hands
 * it to Unmodify. Each accessor looks up its target again through the outer class's FindMethod or
 * FindConstructor, so this class keeps no state of its own.
 */
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using HookTypes = On.DralaTo.Content.MultiTargetEquip.CourierOrb;
using Target = DralaTo.Content.MultiTargetEquip.CourierOrb;

namespace IL.DralaTo.Content
{
    public static partial class MultiTargetEquip
    {
        public static class CourierOrb
        {
            public static event ILContext.Manipulator Begin
            {
                add
                {
                    // No parameter types are passed, so the empty array matches only a Begin
                    // overload that takes no arguments.
                    HookEndpointManager.Modify<HookTypes.hook_Begin>(FindMethod(typeof(Target), "Begin"), value);
                }
                remove
                {
                    // Removal needs the same manipulator delegate that was added, because Unmodify
                    // pairs it with the method resolved here.
                    HookEndpointManager.Unmodify<HookTypes.hook_Begin>(FindMethod(typeof(Target), "Begin"), value);
                }
            }

            public static event ILContext.Manipulator OnArrival
            {
                add
                {
                    HookEndpointManager.Modify<HookTypes.hook_OnArrival>(FindMethod(typeof(Target), "OnArrival"), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<HookTypes.hook_OnArrival>(FindMethod(typeof(Target), "OnArrival"), value);
                }
            }

            public static event ILContext.Manipulator ReturnCourierSphereServer
            {
                add
                {
                    // The GameObject type selects the one-argument overload; if no such overload
                    // exists, GetMethod returns null.
                    HookEndpointManager.Modify<HookTypes.hook_ReturnCourierSphereServer>(FindMethod(typeof(Target), "ReturnCourierSphereServer", typeof(global::UnityEngine.GameObject)), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<HookTypes.hook_ReturnCourierSphereServer>(FindMethod(typeof(Target), "ReturnCourierSphereServer", typeof(global::UnityEngine.GameObject)), value);
                }
            }

            public static event ILContext.Manipulator ctor
            {
                add
                {
                    // Resolves the parameterless instance constructor, public or not; the binding
                    // flags ask only for instance members, so a static constructor is never
                    // picked.
                    HookEndpointManager.Modify<HookTypes.hook_ctor>(FindConstructor(typeof(Target)), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<HookTypes.hook_ctor>(FindConstructor(typeof(Target)), value);
                }
            }
        }
    }
}

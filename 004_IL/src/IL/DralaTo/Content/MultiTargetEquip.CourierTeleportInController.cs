/*
 * Exposes IL manipulators for the Start, Update and OnDestroy methods and the parameterless
 * constructor of the courier teleport-in controller. Adding a handler rewrites the method body
 * through HookEndpointManager.Modify, and removing it calls Unmodify with the same delegate. The
 * method is looked up again on every add and every remove.
 */
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using HookTypes = On.DralaTo.Content.MultiTargetEquip.CourierTeleportInController;
using Target = DralaTo.Content.MultiTargetEquip.CourierTeleportInController;

namespace IL.DralaTo.Content
{
    public static partial class MultiTargetEquip
    {
        public static class CourierTeleportInController
        {
            public static event ILContext.Manipulator Start
            {
                add
                {
                    // Start is matched with an empty parameter list, so only its no-argument
                    // overload can be the target.
                    HookEndpointManager.Modify<HookTypes.hook_Start>(FindMethod(typeof(Target), "Start"), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<HookTypes.hook_Start>(FindMethod(typeof(Target), "Start"), value);
                }
            }

            public static event ILContext.Manipulator Update
            {
                add
                {
                    HookEndpointManager.Modify<HookTypes.hook_Update>(FindMethod(typeof(Target), "Update"), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<HookTypes.hook_Update>(FindMethod(typeof(Target), "Update"), value);
                }
            }

            public static event ILContext.Manipulator OnDestroy
            {
                add
                {
                    // Each add and remove repeats the reflection lookup, so subscribing often pays
                    // that cost every time.
                    HookEndpointManager.Modify<HookTypes.hook_OnDestroy>(FindMethod(typeof(Target), "OnDestroy"), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<HookTypes.hook_OnDestroy>(FindMethod(typeof(Target), "OnDestroy"), value);
                }
            }

            public static event ILContext.Manipulator ctor
            {
                add
                {
                    // FindConstructor passes Type.EmptyTypes, so a constructor with parameters is
                    // never selected.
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

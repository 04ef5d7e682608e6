/*
 * Exposes IL manipulators for the target behaviour's GetTargetIndicatorPrefab method and its
 * parameterless constructor, registering them with HookEndpointManager.Modify on add and
 * withdrawing them with Unmodify on remove.
 */
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using HookTypes = On.DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour;
using Target = DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour;

namespace IL.DralaTo.Content
{
    public static partial class MultiTargetEquip
    {
        public static class MultiTargetEquipTargetBehaviour
        {
            public static event ILContext.Manipulator GetTargetIndicatorPrefab
            {
                add
                {
                    // The UserTargetInfo argument type picks the one-parameter overload; because
                    // that type is nested in EquipmentSlot, it is named through its outer type.
                    HookEndpointManager.Modify<HookTypes.hook_GetTargetIndicatorPrefab>(FindMethod(typeof(Target), "GetTargetIndicatorPrefab", typeof(global::RoR2.EquipmentSlot.UserTargetInfo)), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<HookTypes.hook_GetTargetIndicatorPrefab>(FindMethod(typeof(Target), "GetTargetIndicatorPrefab", typeof(global::RoR2.EquipmentSlot.UserTargetInfo)), value);
                }
            }

            public static event ILContext.Manipulator ctor
            {
                add
                {
                    // Constructor manipulators apply to the parameterless instance constructor
                    // found by the outer class's helper.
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

#pragma warning disable 1591

namespace IL.TalneLin.Content.Equipment
{
    using MonoMod.Cil;
    using System;
    using System.Reflection;

    /// <summary>
    /// Static mirror of the equipment class. Each event stands for one member of the same name on
    /// the real type. Subscribing with += applies a manipulator, and -= with the same delegate
    /// takes it off.
    /// </summary>
    public static class ImpulseFrostShield
    {

        /// <summary>
        /// Targets the parameterless instance method Init. Because Type.EmptyTypes is passed, an
        /// overload of Init that takes parameters would not be matched.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            // The generic argument is the matching On-namespace hook delegate type, which
            // HookEndpointManager uses to tie this IL edit to the same endpoint that the On.*
            // events use. BindingFlags include NonPublic and Instance, so private instance methods
            // are found, but static methods are not.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_Init>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            // Unmodify must receive the same MethodBase and delegate that Modify received, so this
            // lookup has to match the add accessor's argument for argument. Changing one without
            // the other would leave the manipulator applied.
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_Init>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }

        /// <summary>
        /// The target takes an On.RoR2.EquipmentSlot.orig_CallCmdExecuteIfReady plus an
        /// EquipmentSlot. That is the equipment class's own handler, which wraps
        /// EquipmentSlot.CallCmdExecuteIfReady, so manipulators here edit that handler's body, not
        /// the game's method.
        /// </summary>
        public static event ILContext.Manipulator EquipmentSlot_CallCmdExecuteIfReady
        {
            // The parameter array must list exactly these two types in this order. Reordering them
            // or using a different orig delegate type makes GetMethod find nothing.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_EquipmentSlot_CallCmdExecuteIfReady>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("EquipmentSlot_CallCmdExecuteIfReady", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::On.RoR2.EquipmentSlot.orig_CallCmdExecuteIfReady), typeof(global::RoR2.EquipmentSlot) }, null),
                value
            );
            // Removal uses the same two-type signature as the add accessor so that it resolves to
            // the same handler method.
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_EquipmentSlot_CallCmdExecuteIfReady>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("EquipmentSlot_CallCmdExecuteIfReady", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::On.RoR2.EquipmentSlot.orig_CallCmdExecuteIfReady), typeof(global::RoR2.EquipmentSlot) }, null),
                value
            );
        }

        /// <summary>
        /// Parameterless instance method AssignEquipmentValues, resolved the same way as Init.
        /// </summary>
        public static event ILContext.Manipulator AssignEquipmentValues
        {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_AssignEquipmentValues>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("AssignEquipmentValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_AssignEquipmentValues>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("AssignEquipmentValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }

        /// <summary>
        /// OnActivationServer takes a single EquipmentSlot. Manipulators registered here change
        /// that method's IL, not the EquipmentSlot type.
        /// </summary>
        public static event ILContext.Manipulator OnActivationServer
        {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_OnActivationServer>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("OnActivationServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.EquipmentSlot) }, null),
                value
            );
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_OnActivationServer>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("OnActivationServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.EquipmentSlot) }, null),
                value
            );
        }

        /// <summary>
        /// PopulateItemDisplayRules takes an R2API.ItemDisplayRuleDict, so the signature lookup
        /// depends on that R2API type being loadable.
        /// </summary>
        public static event ILContext.Manipulator PopulateItemDisplayRules
        {
            // Same Modify pattern as the other events, with the ItemDisplayRuleDict parameter
            // array picking out the overload.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_PopulateItemDisplayRules>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null),
                value
            );
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_PopulateItemDisplayRules>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null),
                value
            );
        }

        /// <summary>
        /// Named ctor because it stands for the instance constructor. It uses GetConstructor
        /// instead of GetMethod, and only the parameterless constructor is matched.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            // IL changes to the constructor apply each time the class is instantiated after the
            // manipulator is registered.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_ctor>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.hook_ctor>(
                typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        /// <summary>
        /// Nested static class mirroring the nested ImpulseFrostTargeter type. Its events reflect
        /// on that nested type, not the outer equipment class, and pair with hook delegates under
        /// the nested On namespace.
        /// </summary>
        public static class ImpulseFrostTargeter
        {

            /// <summary>
            /// Parameterless instance OnAwake on the nested targeter type.
            /// </summary>
            public static event ILContext.Manipulator OnAwake
            {
                add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter.hook_OnAwake>(
                    typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetMethod("OnAwake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                    value
                );
                remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter.hook_OnAwake>(
                    typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetMethod("OnAwake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                    value
                );
            }

            /// <summary>
            /// GetTargetIndicatorPrefab takes an EquipmentSlot.UserTargetInfo, which is a nested
            /// RoR2 type and has to be named with its full path for the lookup to match.
            /// </summary>
            public static event ILContext.Manipulator GetTargetIndicatorPrefab
            {
                add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter.hook_GetTargetIndicatorPrefab>(
                    typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetMethod("GetTargetIndicatorPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.EquipmentSlot.UserTargetInfo) }, null),
                    value
                );
                remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter.hook_GetTargetIndicatorPrefab>(
                    typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetMethod("GetTargetIndicatorPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.EquipmentSlot.UserTargetInfo) }, null),
                    value
                );
            }

            /// <summary>
            /// Parameterless constructor of the nested targeter, found with GetConstructor as for
            /// the outer class.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                // Pairs with the Unmodify below it. Both pass the same constructor lookup, so an
                // added manipulator can be removed again.
                add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter.hook_ctor>(
                    typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                    value
                );
                remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter.hook_ctor>(
                    typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                    value
                );
            }
        }
    }
}

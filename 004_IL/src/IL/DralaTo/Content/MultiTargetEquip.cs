/*
 * Provides IL manipulator events for the equipment type's own methods and holds the two reflection
 * helpers that the nested classes of this partial class also call. Each event's add resolves the
 * target by name and parameter types and passes the manipulator to HookEndpointManager.Modify. Its
 * remove resolves the target again and calls Unmodify. Lookups are not cached, so every
 * subscription repeats the reflection.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using HookTypes = On.DralaTo.Content.MultiTargetEquip;
using Target = DralaTo.Content.MultiTargetEquip;

namespace IL.DralaTo.Content
{
    public static partial class MultiTargetEquip
    {
        /// <summary>
        /// Covers public and non-public instance members, so private methods resolve while static
        /// methods are excluded.
        /// </summary>
        private const BindingFlags AnyInstance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Resolves an instance method by name and argument types. When parameterTypes is empty,
        /// only a zero-argument overload matches, and GetMethod returns null if nothing matches.
        /// </summary>
        private static MethodBase FindMethod(Type type, string name, params Type[] parameterTypes)
        {
            return type.GetMethod(name, AnyInstance, null, parameterTypes, null);
        }

        /// <summary>
        /// Returns the parameterless instance constructor, or null if there is none.
        /// </summary>
        private static MethodBase FindConstructor(Type type)
        {
            return type.GetConstructor(AnyInstance, null, Type.EmptyTypes, null);
        }

        public static event ILContext.Manipulator Init
        {
            add
            {
                HookEndpointManager.Modify<HookTypes.hook_Init>(FindMethod(typeof(Target), "Init"), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<HookTypes.hook_Init>(FindMethod(typeof(Target), "Init"), value);
            }
        }

        public static event ILContext.Manipulator OriginFromBody
        {
            add
            {
                // OriginFromBody is matched by its CharacterBody parameter; other overloads with
                // that name are ignored.
                HookEndpointManager.Modify<HookTypes.hook_OriginFromBody>(FindMethod(typeof(Target), "OriginFromBody", typeof(global::RoR2.CharacterBody)), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<HookTypes.hook_OriginFromBody>(FindMethod(typeof(Target), "OriginFromBody", typeof(global::RoR2.CharacterBody)), value);
            }
        }

        public static event ILContext.Manipulator OnActivationServer
        {
            add
            {
                // The EquipmentSlot argument type distinguishes this activation method from any
                // overload with the same name.
                HookEndpointManager.Modify<HookTypes.hook_OnActivationServer>(FindMethod(typeof(Target), "OnActivationServer", typeof(global::RoR2.EquipmentSlot)), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<HookTypes.hook_OnActivationServer>(FindMethod(typeof(Target), "OnActivationServer", typeof(global::RoR2.EquipmentSlot)), value);
            }
        }

        public static event ILContext.Manipulator AssignEquipmentValues
        {
            add
            {
                HookEndpointManager.Modify<HookTypes.hook_AssignEquipmentValues>(FindMethod(typeof(Target), "AssignEquipmentValues"), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<HookTypes.hook_AssignEquipmentValues>(FindMethod(typeof(Target), "AssignEquipmentValues"), value);
            }
        }

        public static event ILContext.Manipulator PopulateItemDisplayRules
        {
            add
            {
                // The lookup names R2API's ItemDisplayRuleDict type, so this event needs that
                // library's assembly to be loadable.
                HookEndpointManager.Modify<HookTypes.hook_PopulateItemDisplayRules>(FindMethod(typeof(Target), "PopulateItemDisplayRules", typeof(global::R2API.ItemDisplayRuleDict)), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<HookTypes.hook_PopulateItemDisplayRules>(FindMethod(typeof(Target), "PopulateItemDisplayRules", typeof(global::R2API.ItemDisplayRuleDict)), value);
            }
        }

        public static event ILContext.Manipulator ctor
        {
            add
            {
                // Resolves the outer equipment type's parameterless constructor in the same way
                // the nested classes' ctor events do.
                HookEndpointManager.Modify<HookTypes.hook_ctor>(FindConstructor(typeof(Target)), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<HookTypes.hook_ctor>(FindConstructor(typeof(Target)), value);
            }
        }
    }
}

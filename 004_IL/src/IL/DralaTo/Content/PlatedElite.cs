/*
 * Exposes methods and constructors of DralaTo.Content.PlatedElite and its two nested types as
 * static events that take an ILContext.Manipulator, so callers can rewrite the IL of those methods
 * with += and undo it with -=. Every add accessor finds its target by reflection, using a name,
 * binding flags and an exact parameter type list. It then passes the resulting MethodBase and the
 * manipulator to HookEndpointManager.Modify. The matching remove accessor repeats the same lookup
 * and calls Unmodify. No state is held here; the nested static classes mirror the nesting of the
 * hooked types, so each event path reads like the type path.
 */
using MonoMod.RuntimeDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using On;

#pragma warning disable CS0618 // ignore obsolete warnings
namespace IL.DralaTo.Content
{
    /// <summary>
    /// Holds IL-manipulation events for members of the outer PlatedElite type; the nested classes
    /// below cover its nested types.
    /// </summary>
    public static class PlatedElite
    {
        /// <summary>
        /// IL event for the parameterless Init instance method. The empty Type array limits
        /// GetMethod to the overload with no parameters, so an Init overload with arguments would
        /// not be picked up.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Init
        {
            // The generic argument ties the registration to the On hook delegate type for Init,
            // while the manipulator itself is passed as a plain Delegate.
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.hook_Init>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
            }
            // Removal repeats the exact lookup used on add. If the flags or the parameter list
            // here drifted from the add side, Unmodify would be given a different method, or none,
            // from the one the manipulator was attached to. Detaching also relies on -= receiving
            // the same manipulator instance that += received.
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.hook_Init>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// IL event for HealthComponent_TakeDamage, an instance method whose parameters are an
        /// orig_TakeDamage delegate, a HealthComponent and a DamageInfo. That is the shape of an On
        /// hook body for HealthComponent.TakeDamage, so a manipulator attached here edits that hook
        /// body, not the game's TakeDamage itself.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator HealthComponent_TakeDamage
        {
            add
            {
                // All three parameter types must match, in order, for GetMethod to find the
                // method. Public|NonPublic|Instance lets the lookup succeed whether or not the
                // method is private.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.hook_HealthComponent_TakeDamage>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("HealthComponent_TakeDamage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::On.RoR2.HealthComponent.orig_TakeDamage), typeof(global::RoR2.HealthComponent), typeof(global::RoR2.DamageInfo) }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.hook_HealthComponent_TakeDamage>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("HealthComponent_TakeDamage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::On.RoR2.HealthComponent.orig_TakeDamage), typeof(global::RoR2.HealthComponent), typeof(global::RoR2.DamageInfo) }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// IL event for OnHitEnemyServer, found by its parameter list (DamageInfo, GameObject); a
        /// method with the same name but other parameters is not matched.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator OnHitEnemyServer
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.hook_OnHitEnemyServer>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("OnHitEnemyServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.hook_OnHitEnemyServer>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("OnHitEnemyServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// IL event for HealthBar_UpdateHealthbar, matched by (orig_UpdateHealthbar, HealthBar,
        /// float), so it targets the hook body wrapping HealthBar.UpdateHealthbar rather than the
        /// UI method itself.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator HealthBar_UpdateHealthbar
        {
            add
            {
                // The float in the type list is the third parameter; any other numeric type in
                // that slot would make the lookup miss the method.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.hook_HealthBar_UpdateHealthbar>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("HealthBar_UpdateHealthbar", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::On.RoR2.UI.HealthBar.orig_UpdateHealthbar), typeof(global::RoR2.UI.HealthBar), typeof(float) }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.hook_HealthBar_UpdateHealthbar>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("HealthBar_UpdateHealthbar", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::On.RoR2.UI.HealthBar.orig_UpdateHealthbar), typeof(global::RoR2.UI.HealthBar), typeof(float) }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// IL event for the parameterless AssignEquipmentValues instance method.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator AssignEquipmentValues
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.hook_AssignEquipmentValues>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("AssignEquipmentValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.hook_AssignEquipmentValues>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("AssignEquipmentValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// IL event for PopulateItemDisplayRules, matched by its single R2API ItemDisplayRuleDict
        /// parameter.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator PopulateItemDisplayRules
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.hook_PopulateItemDisplayRules>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.hook_PopulateItemDisplayRules>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// IL event for PlatedElite's parameterless instance constructor. GetConstructor is used
        /// because constructors are not returned by GetMethod name lookups. With an empty Type
        /// array, only the no-argument constructor is matched, and the Instance flag excludes a
        /// static constructor.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                // hook_ctor is the delegate type paired with this constructor; remove repeats the
                // same GetConstructor call so both sides address one MethodBase.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.PlatedElite).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// Events for members of the nested PlatedAffixBuffBehaviour type. Each typeof here names
        /// the nested type, so every lookup searches that type's members, not the outer type's.
        /// </summary>
        public static class PlatedAffixBuffBehaviour
        {
            /// <summary>
            /// IL event for PlatedAffixBuffBehaviour's parameterless Start instance method.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator Start
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_Start>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_Start>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for the parameterless OnDestroy instance method, found the same way as
            /// Start.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator OnDestroy
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_OnDestroy>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_OnDestroy>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for OnIncomingDamageServer, matched by its single DamageInfo parameter.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator OnIncomingDamageServer
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_OnIncomingDamageServer>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("OnIncomingDamageServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageInfo) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_OnIncomingDamageServer>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("OnIncomingDamageServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageInfo) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for OnTakeDamageServer, matched by a single DamageReport parameter. This
            /// differs from OnIncomingDamageServer, which takes DamageInfo, so swapping the two
            /// type lists would resolve neither method.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator OnTakeDamageServer
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_OnTakeDamageServer>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("OnTakeDamageServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageReport) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_OnTakeDamageServer>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("OnTakeDamageServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageReport) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for UpdateHealthbarPlates, matched by its single HealthBar parameter.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator UpdateHealthbarPlates
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_UpdateHealthbarPlates>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("UpdateHealthbarPlates", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.UI.HealthBar) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_UpdateHealthbarPlates>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("UpdateHealthbarPlates", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.UI.HealthBar) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for AllocateImages, matched by (HealthBar, int).
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator AllocateImages
            {
                add
                {
                    // Parameter order matters in the Type array: (int, HealthBar) would not match
                    // this method.
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_AllocateImages>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("AllocateImages", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.UI.HealthBar), typeof(int) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_AllocateImages>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("AllocateImages", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.UI.HealthBar), typeof(int) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for SetRectPosition. Unlike every other lookup here, it uses
            /// BindingFlags.Static, because the target is a static method taking a RectTransform
            /// and three floats. An Instance flag alone would fail to find it.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator SetRectPosition
            {
                add
                {
                    // The Type array must list the parameter count exactly, so all three float
                    // entries are needed; (RectTransform, float, float) would not match.
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_SetRectPosition>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("SetRectPosition", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::UnityEngine.RectTransform), typeof(float), typeof(float), typeof(float) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_SetRectPosition>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("SetRectPosition", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::UnityEngine.RectTransform), typeof(float), typeof(float), typeof(float) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for SetRemainingPlatingCount, matched by a single int parameter.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator SetRemainingPlatingCount
            {
                add
                {
                    // The same name with a different parameter type, such as uint, would not be
                    // resolved by this lookup.
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_SetRemainingPlatingCount>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("SetRemainingPlatingCount", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_SetRemainingPlatingCount>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetMethod("SetRemainingPlatingCount", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for PlatedAffixBuffBehaviour's parameterless instance constructor, resolved
            /// through GetConstructor with an empty Type array.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator ctor
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.PlatedAffixBuffBehaviour).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
            }
        }

        /// <summary>
        /// Events for the nested SyncRemaingPlatingCount type, covering its two constructors and
        /// its Serialize, Deserialize and OnReceived methods.
        /// </summary>
        public static class SyncRemaingPlatingCount
        {
            /// <summary>
            /// IL event for the no-argument constructor. This event and ctor_int_NetworkInstanceId
            /// target the same type, so their distinct names and Type arrays are what keep the two
            /// constructors apart.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator ctor
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for the constructor taking (int, NetworkInstanceId). The suffix of the
            /// event name spells out that parameter list, so it does not clash with ctor above.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator ctor_int_NetworkInstanceId
            {
                add
                {
                    // The Type order follows the constructor's parameters, int first and then
                    // NetworkInstanceId; the reverse order would find no constructor.
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_ctor_int_NetworkInstanceId>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int), typeof(global::UnityEngine.Networking.NetworkInstanceId) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_ctor_int_NetworkInstanceId>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int), typeof(global::UnityEngine.Networking.NetworkInstanceId) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for Serialize, matched by a single NetworkWriter parameter.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator Serialize
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_Serialize>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetMethod("Serialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Networking.NetworkWriter) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_Serialize>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetMethod("Serialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Networking.NetworkWriter) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for Deserialize, matched by a single NetworkReader parameter.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator Deserialize
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_Deserialize>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetMethod("Deserialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Networking.NetworkReader) }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_Deserialize>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetMethod("Deserialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Networking.NetworkReader) }, null), (Delegate)value);
                }
            }

            /// <summary>
            /// IL event for the parameterless OnReceived instance method.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator OnReceived
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_OnReceived>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetMethod("OnReceived", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PlatedElite.SyncRemaingPlatingCount.hook_OnReceived>((MethodBase)typeof(global::DralaTo.Content.PlatedElite.SyncRemaingPlatingCount).GetMethod("OnReceived", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);
                }
            }
        }
    }
}

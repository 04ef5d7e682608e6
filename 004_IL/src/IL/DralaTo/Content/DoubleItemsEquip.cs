#pragma warning disable 1591

using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace IL.DralaTo.Content
{
    /// <summary>
    /// Each event mirrors one member of the target class by name. The generic argument of Modify
    /// names the matching hook delegate type in the global::On namespace, not in this IL namespace.
    /// </summary>
    public static class DoubleItemsEquip
    {
        /// <summary>
        /// Init is looked up with an empty Type array, so only a parameterless instance method
        /// named Init matches. An overload with parameters, or a static Init, is not found.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            // Runs on each += subscription. The manipulator is cast to Delegate for the Modify
            // call, and the generic argument supplies the hook type.
            add
            {
                // The reflection lookup runs on every subscription, not once. If no member matches
                // the name, flags and parameter types, GetMethod returns null, and that null is
                // what gets passed to Modify.
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_Init>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
            }
            remove
            {
                // Unmodify gets the same lookup as Modify, so both calls refer to one target. What
                // remains is that the caller must pass the very delegate instance it added.
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_Init>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
            }
        }

        /// <summary>
        /// FixCookie uses the same parameterless instance lookup as Init.
        /// </summary>
        public static event ILContext.Manipulator FixCookie
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_FixCookie>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("FixCookie", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_FixCookie>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("FixCookie", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
            }
        }

        /// <summary>
        /// The target's parameter list starts with the orig_CopyItemsFrom_Inventory_Func2 delegate
        /// and an Inventory. That is the shape of an On hook handler for Inventory.CopyItemsFrom,
        /// so a manipulator attached here rewrites that handler's body, not the game's
        /// CopyItemsFrom itself.
        /// </summary>
        public static event ILContext.Manipulator Inventory_CopyItemsFrom_Inventory_Func2
        {
            add
            {
                // The four types must come in this exact order: the orig delegate, two Inventory
                // values, then Func<ItemIndex, bool>. Reordering them or changing the filter
                // delegate type makes GetMethod find nothing.
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_Inventory_CopyItemsFrom_Inventory_Func2>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("Inventory_CopyItemsFrom_Inventory_Func2", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::On.RoR2.Inventory.orig_CopyItemsFrom_Inventory_Func2),
                    typeof(global::RoR2.Inventory),
                    typeof(global::RoR2.Inventory),
                    typeof(global::System.Func<global::RoR2.ItemIndex, bool>)
                }, null), (Delegate)value);
            }
            remove
            {
                // The remove side repeats the same four-type array. If the target's signature
                // changes, both arrays must be updated together, or attach and detach will resolve
                // different members.
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_Inventory_CopyItemsFrom_Inventory_Func2>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("Inventory_CopyItemsFrom_Inventory_Func2", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::On.RoR2.Inventory.orig_CopyItemsFrom_Inventory_Func2),
                    typeof(global::RoR2.Inventory),
                    typeof(global::RoR2.Inventory),
                    typeof(global::System.Func<global::RoR2.ItemIndex, bool>)
                }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// Like the copy handler, ItemIcon_SetItemIndex takes the orig delegate and the ItemIcon
        /// instance first, then an ItemIndex and an int. This matches the handler shape for
        /// On.RoR2.UI.ItemIcon.orig_SetItemIndex.
        /// </summary>
        public static event ILContext.Manipulator ItemIcon_SetItemIndex
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_ItemIcon_SetItemIndex>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("ItemIcon_SetItemIndex", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::On.RoR2.UI.ItemIcon.orig_SetItemIndex),
                    typeof(global::RoR2.UI.ItemIcon),
                    typeof(global::RoR2.ItemIndex),
                    typeof(int)
                }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_ItemIcon_SetItemIndex>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("ItemIcon_SetItemIndex", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::On.RoR2.UI.ItemIcon.orig_SetItemIndex),
                    typeof(global::RoR2.UI.ItemIcon),
                    typeof(global::RoR2.ItemIndex),
                    typeof(int)
                }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// The Type array pins the handler for the AddTimedBuff overload that takes a BuffDef and a
        /// float. Handlers for other AddTimedBuff overloads cannot be reached through this event.
        /// </summary>
        public static event ILContext.Manipulator CharacterBody_AddTimedBuff_BuffDef_float
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_CharacterBody_AddTimedBuff_BuffDef_float>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("CharacterBody_AddTimedBuff_BuffDef_float", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float),
                    typeof(global::RoR2.CharacterBody),
                    typeof(global::RoR2.BuffDef),
                    typeof(float)
                }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_CharacterBody_AddTimedBuff_BuffDef_float>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("CharacterBody_AddTimedBuff_BuffDef_float", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float),
                    typeof(global::RoR2.CharacterBody),
                    typeof(global::RoR2.BuffDef),
                    typeof(float)
                }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// Targets the handler for the RemoveBuff overload that takes a BuffIndex. It has exactly
        /// three parameters, orig, CharacterBody and BuffIndex, with nothing after the index.
        /// </summary>
        public static event ILContext.Manipulator CharacterBody_RemoveBuff_BuffIndex
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_CharacterBody_RemoveBuff_BuffIndex>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("CharacterBody_RemoveBuff_BuffIndex", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::On.RoR2.CharacterBody.orig_RemoveBuff_BuffIndex),
                    typeof(global::RoR2.CharacterBody),
                    typeof(global::RoR2.BuffIndex)
                }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_CharacterBody_RemoveBuff_BuffIndex>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("CharacterBody_RemoveBuff_BuffIndex", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::On.RoR2.CharacterBody.orig_RemoveBuff_BuffIndex),
                    typeof(global::RoR2.CharacterBody),
                    typeof(global::RoR2.BuffIndex)
                }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// DoubledItemsFilter is matched on a single ItemIndex parameter, so a manipulator sees a
        /// method whose only argument is an item index.
        /// </summary>
        public static event ILContext.Manipulator DoubledItemsFilter
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_DoubledItemsFilter>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("DoubledItemsFilter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::RoR2.ItemIndex)
                }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_DoubledItemsFilter>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("DoubledItemsFilter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::RoR2.ItemIndex)
                }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// OnActivationServer is found by its single EquipmentSlot parameter. The Instance flag
        /// means it must be an instance method on DoubleItemsEquip.
        /// </summary>
        public static event ILContext.Manipulator OnActivationServer
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_OnActivationServer>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("OnActivationServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::RoR2.EquipmentSlot)
                }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_OnActivationServer>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("OnActivationServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::RoR2.EquipmentSlot)
                }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// AssignEquipmentValues, like Init and FixCookie, takes no parameters and is matched
        /// through an empty Type array.
        /// </summary>
        public static event ILContext.Manipulator AssignEquipmentValues
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_AssignEquipmentValues>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("AssignEquipmentValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_AssignEquipmentValues>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("AssignEquipmentValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
            }
        }

        /// <summary>
        /// The target takes an R2API.ItemDisplayRuleDict, so the typeof in both accessors needs
        /// that R2API type to resolve when the accessor runs.
        /// </summary>
        public static event ILContext.Manipulator PopulateItemDisplayRules
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::R2API.ItemDisplayRuleDict)
                }, null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]
                {
                    typeof(global::R2API.ItemDisplayRuleDict)
                }, null), (Delegate)value);
            }
        }

        /// <summary>
        /// ctor uses GetConstructor instead of GetMethod, with an empty Type array, so it reaches
        /// only the parameterless instance constructor. The Instance flag excludes a static
        /// constructor.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.hook_ctor>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.hook_ctor>(typeof(global::DralaTo.Content.DoubleItemsEquip).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
            }
        }

        /// <summary>
        /// This nested static class mirrors the nested DoubledItemsInventoryServer type, so its
        /// events resolve members on that type, not on DoubleItemsEquip.
        /// </summary>
        public static class DoubledItemsInventoryServer
        {
            /// <summary>
            /// FixedUpdate is matched as a parameterless instance method on the nested type. The
            /// hook delegate path carries the nesting too:
            /// DoubleItemsEquip.DoubledItemsInventoryServer.hook_FixedUpdate.
            /// </summary>
            public static event ILContext.Manipulator FixedUpdate
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer.hook_FixedUpdate>(typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer.hook_FixedUpdate>(typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
                }
            }

            /// <summary>
            /// OnDestroy uses the same parameterless lookup. Attach and detach both name the nested
            /// type through typeof, so moving that class out of DoubleItemsEquip means changing
            /// both accessors.
            /// </summary>
            public static event ILContext.Manipulator OnDestroy
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer.hook_OnDestroy>(typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer.hook_OnDestroy>(typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
                }
            }

            /// <summary>
            /// Mirrors the outer ctor event for the nested type: GetConstructor with no parameters,
            /// passed along with the nested hook_ctor delegate type.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer.hook_ctor>(typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer.hook_ctor>(typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), (Delegate)value);
                }
            }
        }
    }
}

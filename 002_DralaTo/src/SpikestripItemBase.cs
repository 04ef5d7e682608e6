/*
 * Base for item modules. Init builds an ItemDef from the subclass's abstract and virtual
 * properties, derives every language token from ItemToken, registers the item and its display
 * rules through ItemAPI, and adds its text through LanguageAPI. If ItemsToCorrupt is not empty, it
 * also queues a contagious-item relationship. When ItemBehaviour is set, a hook on
 * CharacterBody.OnInventoryChanged adds, updates or removes that behaviour component so that it
 * follows the body's stack count for the item.
 */
using BepInEx;
using HG;
using R2API;
using RoR2;
using System;
using UnityEngine;
using UnityEngine.Networking;
using RoR2.ExpansionManagement;

namespace DralaTo
{
    /// <summary>
    /// Use this to simplify adding items, and include optional features for removing, hiding, item behavior, contagious items, and unlock/require expansion status.
    /// </summary>
    public abstract class SpikestripItemBase<T> : SpikestripContentBase<T> where T : SpikestripItemBase<T>
    {
        public ItemDef ItemDef;

        public GameObject ItemPickupModel;
        public GameObject ItemDisplayModel;

        public virtual ItemTierDef OverrideTierDef { get; } = null;
        /// <summary>Whether this item can be removed.</summary>
        public virtual bool CanRemove { get; } = true;
        /// <summary>Whether this item is hidden.</summary>
        public virtual bool Hidden { get; } = false;

        /// <summary>
        /// Items listed here are paired with this item under the ContagiousItem relationship type
        /// loaded below.
        /// </summary>
        public virtual ItemDef[] ItemsToCorrupt { get; } = Array.Empty<ItemDef>();
        public virtual UnlockableDef UnlockableDef { get; } = null;
        public virtual ItemTag[] ItemTags { get; } = Array.Empty<ItemTag>();
        /// <summary>Add your unique Item Behavior class here to have it be automatically added and removed with the item.</summary>
        public virtual Type ItemBehaviour { get; } = null;

        /// <summary>Specify whether this ItemBehaviour can ONLY be enabled on the server.</summary>
        public virtual bool ServerOnlyBehaviour { get; } = false;

        /// <summary>
        /// Loaded once for all item modules that share this closed generic type, when the type is
        /// first initialized.
        /// </summary>
        public static ItemRelationshipType contagiousItemRelationshipType = LegacyLoad<ItemRelationshipType>("ItemRelationships/ContagiousItem");

        /// <summary>Use this to add ItemDisplayRules to the ItemDisplay prefab.</summary>
        public ItemDisplayRuleDict idrs = new ItemDisplayRuleDict();

        public abstract string ItemName { get; }

        public abstract string ItemToken { get; }

        public abstract string ItemPickup { get; }

        public abstract string ItemDescription { get; }
        public abstract string ItemLore { get; }

        public abstract ItemTier Tier { get; }

        public abstract Sprite ItemIconSprite { get; }

        public abstract void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict);

        public abstract void AssignItemModels();
        public override string ConfigName => ItemName;
        public override string ConfigSection => "Items";

        /// <summary>
        /// The order matters: AssignItemModels must fill ItemPickupModel before it is copied into
        /// pickupModelPrefab, and the display rules must be filled in before ItemAPI.Add receives
        /// idrs.
        /// </summary>
        public override void Init()
        {
            base.Init();
            if (ItemBehaviour != null)
            {
                // The hook is added only when a behaviour type exists, so items without one add no
                // cost to inventory changes.
                On.RoR2.CharacterBody.OnInventoryChanged += UpdateItemBehaviour;
            }
            AssignItemModels();
            
            PopulateItemDisplayRules(idrs);


            ItemDef = ScriptableObject.CreateInstance<ItemDef>();
            // Every token follows the pattern "ITEM_" + ItemToken + suffix: an ItemToken of "FOO"
            // gives "ITEM_FOO_NAME", "ITEM_FOO_PICKUP" and so on.
            ItemDef.name = "ITEM_" + ItemToken;
            ItemDef.canRemove = CanRemove;
            ItemDef.descriptionToken = "ITEM_" + ItemToken + "_DESCRIPTION";
            ItemDef.hidden = Hidden;
            ItemDef.loreToken = "ITEM_" + ItemToken + "_LORE";
            ItemDef.nameToken = "ITEM_" + ItemToken + "_NAME";
            ItemDef.pickupIconSprite = ItemIconSprite;
            ItemDef.pickupModelPrefab = ItemPickupModel;
            ItemDef.pickupToken = "ITEM_" + ItemToken + "_PICKUP";
            ItemDef.tags = ItemTags;
            // A non-null OverrideTierDef takes precedence, and in that case the Tier property is
            // not used at all.
            if (OverrideTierDef)
            {
                ItemDef._itemTierDef = OverrideTierDef;
            }
            else
            {
                ItemDef.deprecatedTier = Tier;
            }
            ItemDef.unlockableDef = UnlockableDef;
            ItemDef.requiredExpansion = RequiredExpansionHolder;

            ItemAPI.Add(new CustomItem(ItemDef, idrs));

            LanguageAPI.Add(ItemDef.nameToken, ItemName);
            LanguageAPI.Add(ItemDef.pickupToken, ItemPickup);
            LanguageAPI.Add(ItemDef.descriptionToken, ItemDescription);
            // The lore token is registered only when lore text exists; an empty or null ItemLore
            // leaves the token without a string.
            if (!string.IsNullOrEmpty(ItemLore))
            {
                LanguageAPI.Add(ItemDef.loreToken, ItemLore);
            }

            // Each pair has a listed item as itemDef1 and this item as itemDef2, and the provider
            // is queued in itemRelationshipProviderContent.
            if (ItemsToCorrupt.Length > 0)
            {
                ItemRelationshipProvider itemRelationshipProvider = ScriptableObject.CreateInstance<ItemRelationshipProvider>();
                itemRelationshipProvider.relationshipType = contagiousItemRelationshipType;
                itemRelationshipProvider.relationships = new ItemDef.Pair[ItemsToCorrupt.Length];
                for (int i = 0; i < ItemsToCorrupt.Length; i++)
                {
                    ItemDef.Pair pair = new ItemDef.Pair
                    {
                        itemDef1 = ItemsToCorrupt[i],
                        itemDef2 = ItemDef
                    };
                    itemRelationshipProvider.relationships[i] = pair;
                }
                itemRelationshipProviderContent.Add(itemRelationshipProvider);
            }
        }
        public void AddItemBehavior(CharacterBody characterBody)
        {
            // Adds the behaviour component when the body holds at least one of the item, updates
            // its stack, and removes the component when the count is zero.
            int stack = characterBody.inventory.GetItemCount(ItemDef);
            CharacterBody.ItemBehavior behavior = (CharacterBody.ItemBehavior)characterBody.gameObject.GetComponent(ItemBehaviour);
            if (stack > 0)
            {
                if (!behavior)
                {
                    behavior = (CharacterBody.ItemBehavior)characterBody.gameObject.AddComponent(ItemBehaviour);
                    behavior.body = characterBody;
                    behavior.enabled = true;
                }
                // A freshly added component starts with a stack of 0, so picking up the first item
                // triggers OnStackChanged(true); going from 3 to 2 triggers OnStackChanged(false),
                // and an unchanged count triggers nothing.
                float previousStack = behavior.stack;
                behavior.stack = stack;
                if (behavior is EnhancedItemBehaviour enhancedItemBehaviour && previousStack != stack)
                {
                    enhancedItemBehaviour.OnStackChanged(stack > previousStack);
                }
            }
            else if (behavior)
            {
                // The stack is set to 0 and OnStackChanged(false) is raised before the component
                // is destroyed.
                behavior.stack = 0;
                if (behavior is EnhancedItemBehaviour removedItemBehaviour)
                {
                    removedItemBehaviour.OnStackChanged(false);
                }
                Destroy(behavior);
            }
        }

        private void UpdateItemBehaviour(On.RoR2.CharacterBody.orig_OnInventoryChanged orig, CharacterBody self)
        {
            // The original method runs first, so the inventory and body state are updated before
            // the stack is read.
            orig.Invoke(self);
            // With ServerOnlyBehaviour set, clients skip the update entirely, so the component
            // exists only on the server.
            if ((!ServerOnlyBehaviour || NetworkServer.active))
            {
                AddItemBehavior(self);
            }
        }

        /// <summary>
        /// A behaviour type that derives from this class receives a callback whenever
        /// AddItemBehavior sees the stack count change.
        /// </summary>
        public class EnhancedItemBehaviour : CharacterBody.ItemBehavior
        {
            public virtual void OnStackChanged(bool increase) { }
        }
    }
}

/*
 * Defines an untiered item tagged Scrap and WorldUnique. It depends on Voiditem, cannot be
 * removed, uses the same line for its pickup and description text, and has no models or display
 * rules.
 */
using DralaTo;
using static GarviRioContent.Core.NoobBase;
using GarviRio;
using R2API;
using RoR2;
using System;
using UnityEngine;

namespace GarviRio
{
    class VoidItemConsumed : SpikestripItemBase<VoidItemConsumed>
    {
        public override string ItemName => "Spent Cartridge";

        /// <summary>
        /// Declares the same Voiditem dependency that Blessing declares.
        /// </summary>
        public override Type DependsOn => typeof(Voiditem);
        public override string ItemToken => "CARTRIDGECONSUMED";

        public override string ItemPickup => "He wanted to be an artist...";

        public override string ItemDescription => "He wanted to be an artist...";

        public override string ItemLore => null;

        public override ItemTier Tier => ItemTier.NoTier;

        /// <summary>
        /// A new array holding both tags is built on every read of ItemTags.
        /// </summary>
        public override ItemTag[] ItemTags => new ItemTag[] { ItemTag.Scrap, ItemTag.WorldUnique};

        public override Sprite ItemIconSprite => NoobAssets.LoadAsset<Sprite>("CartridgeConsumed.png");

        public override bool CanRemove => false;

        public void GenerateMethod()
        {
            
        }

        #region Models
        public override void AssignItemModels()
        {
        }
        #endregion

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
        }
    }
}

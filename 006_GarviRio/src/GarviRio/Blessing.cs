/*
 * Defines a void tier 1 item that depends on Voiditem, cannot be removed and has no models or
 * display rules. After base setup, Init subscribes two handlers. One keeps the item out of
 * selectable logbook entries. The other turns the holder's stack count into stat bonuses each time
 * stats are recalculated.
 */
using DralaTo;
using static GarviRioContent.Core.NoobBase;
using R2API;
using RoR2;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarviRio
{
    internal class BLESSING : SpikestripItemBase<BLESSING>
    {
        #region General
        public override string ItemName => "Blessing";

        public override string ItemToken => "BLESSING_NAME";

        public override string ItemPickup => "Stare into the abyss for long enough, and soon it starts to stare back...";

        public override string ItemDescription => "Stare into the abyss for long enough, and soon it starts to stare back...";

        public override string ItemLore => null;


        public override Type DependsOn => typeof(Voiditem);

        #endregion
        #region Misc
        public override ItemTier Tier => ItemTier.VoidTier1;

        public override Sprite ItemIconSprite => NoobAssets.LoadAsset<Sprite>("texBlessingIcon.png");

        public override bool CanRemove => false;
        #endregion


        #region Hooks
        public override void Init()
        {
            base.Init();

            RecalculateStatsAPI.GetStatCoefficients += RecalculateStatsAPI_GetStatCoefficients;

            On.RoR2.UI.LogBook.LogBookController.CanSelectItemEntry += LogBookController_CanSelectItemEntry;
        }

        /// <summary>
        /// Returns false for this item's own ItemDef and passes every other item to the original
        /// check, so only this entry is blocked from selection in the logbook.
        /// </summary>
        private bool LogBookController_CanSelectItemEntry(On.RoR2.UI.LogBook.LogBookController.orig_CanSelectItemEntry orig, ItemDef itemDef, Dictionary<RoR2.ExpansionManagement.ExpansionDef, bool> expansionAvailability)
        {
            if (itemDef == ItemDef) return false;

            return orig(itemDef, expansionAvailability);
        }

        private void RecalculateStatsAPI_GetStatCoefficients(CharacterBody sender, RecalculateStatsAPI.StatHookEventArgs args)
        {
            // Bodies without an inventory get no bonus, and with zero stacks every addition below
            // is zero.
            if (!sender.inventory) return;

            var count = sender.inventory.GetItemCount(ItemDef);

            // Each multiplier term grows by 0.05 per stack. For example, 3 stacks add 0.15 to the
            // health, shield, attack speed, movement speed, damage and regen terms.
            args.healthMultAdd += 0.05f * count;

            //shield

            args.shieldMultAdd += 0.05f * count;

            args.attackSpeedMultAdd += 0.05f * count;
            args.moveSpeedMultAdd += 0.05f * count;
            // Armor and crit are flat additions worth 5% of the body's level-scaled base value per stack.
            // Example: 40 armor and 2 stacks give +4 armor. A body with 0 armor or 0 crit gains
            // nothing.
            args.armorAdd += (sender.baseArmor + sender.levelArmor * (sender.level - 1f)) * 0.05f * count;

            args.damageMultAdd += 0.05f * count;
            args.regenMultAdd += 0.05f * count;
            // At level 1 the level term is zero, so only baseCrit counts: 10 base crit and 4
            // stacks give +2 crit.
            args.critAdd += (sender.baseCrit + sender.levelCrit * (sender.level - 1f)) * 0.05f * count;
        }

        #endregion

        public override void AssignItemModels()
        {
        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
        }
    }
}

/*
 * Adds max shield scaled to health through RecalculateStatsAPI. The first stack gives
 * baseStackHPPercent of the health figure and each further stack gives addStackHPPercent.
 */
using RoR2;
using R2API;

namespace VelvaNix.utils
{
    class ItemHelpers
    {
        public static void AddMaxShieldHelper(CharacterBody sender, RecalculateStatsAPI.StatHookEventArgs args, int inventoryCount, float baseStackHPPercent, float addStackHPPercent)
        {
            // Zero or negative counts add nothing, which also keeps (inventoryCount - 1) from
            // going negative.
            if (inventoryCount <= 0)
            {
                return;
            }
            if (sender.inventory.GetItemCount(RoR2Content.Items.ShieldOnly) > 0)
            {
                float healthMultiplier = 1 + sender.inventory.GetItemCount(RoR2Content.Items.BoostHp) * 0.1f + (sender.inventory.GetItemCount(RoR2Content.Items.Pearl) + sender.inventory.GetItemCount(RoR2Content.Items.ShinyPearl)) * 0.1f;
                // Example: 110 base health at level 1 with one Knurl and no other listed items
                // gives 150.
                float rebuiltHealth = ((sender.baseMaxHealth + (sender.levelMaxHealth * (sender.level - 1))) + (sender.inventory.GetItemCount(RoR2Content.Items.Knurl) * 40) + ((sender.inventory.GetItemCount(RoR2Content.Items.Infusion) > 0 ? sender.inventory.infusionBonus : 0u))) * healthMultiplier / (sender.inventory.GetItemCount(RoR2Content.Items.CutHp) + 1f) * (sender.inventory.GetItemCount(RoR2Content.Items.InvadingDoppelganger) > 0 ? 10 : 1);
                args.baseShieldAdd += (rebuiltHealth * baseStackHPPercent) + ((rebuiltHealth * addStackHPPercent) * (inventoryCount - 1));
            }
            else
            {
                // Example: 200 max health, 0.1 base, 0.05 per extra stack and 3 stacks add 20 + 10
                // × 2 = 40 shield.
                args.baseShieldAdd += (sender.maxHealth * baseStackHPPercent) + ((sender.maxHealth * addStackHPPercent) * (inventoryCount - 1));
            }
        }
    }
}

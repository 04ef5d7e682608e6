/*
 * Defines the Warped elite. Only its descriptive values are given here, and the shared elite base
 * turns them into the affix equipment, buff and EliteDef during Init.
 */
using R2API;
using RoR2;
using UnityEngine;

namespace DralaTo.Content
{
    public class WarpedElite : SpikestripEliteBase<WarpedElite>
    {
        public override string EliteName => "Warped";

        /// <summary>
        /// Because it is TierOne, it also stands in the honor tier.
        /// </summary>
        public override SpikestripEliteTier Tier => SpikestripEliteTier.TierOne;

        public override Color EliteColor => ColorRGB(139, 108, 214);

        /// <summary>
        /// These properties are expression-bodied, so each read loads the asset from the bundle
        /// again.
        /// </summary>
        public override Sprite AffixBuffIcon => Base.GroovyAssetBundle.LoadAsset<Sprite>("texBuffAffixWarped.png");

        public override Texture EliteRampTexture => Base.GroovyAssetBundle.LoadAsset<Texture>("texRampWarped.png");

        public override string EquipmentName => "Warped Aspect";

        /// <summary>
        /// For example, the buff becomes bdAffixAFFIXWARPED and the EliteDef edAFFIXWARPED.
        /// </summary>
        public override string EquipmentToken => "AFFIXWARPED";

        public override string EquipmentPickup => "Become an aspect of gravity.";

        public override string EquipmentDescription => "Become an aspect of gravity.";

        public override string EquipmentLore => "";

        public override Sprite EquipmentIcon => Base.GroovyAssetBundle.LoadAsset<Sprite>("texAffixWarpedIcon.png");

        /// <summary>
        /// Both are empty, so the affix has no display rules and the default cooldown.
        /// </summary>
        public override void AssignEquipmentValues()
        {
        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
        }
    }
}

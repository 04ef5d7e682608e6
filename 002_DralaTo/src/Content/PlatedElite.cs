/*
 * Defines the Plated elite. It supplies only names, a colour, a tier and asset lookups;
 * SpikestripEliteBase.Init builds the affix equipment, buff, EliteDef and ramp entry from them.
 */
using R2API;
using RoR2;
using UnityEngine;

namespace DralaTo.Content
{
    public class PlatedElite : SpikestripEliteBase<PlatedElite>
    {
        public override string EliteName => "Plated";

        /// <summary>
        /// With TierOne, EnsureAppropriateEliteTier puts this EliteDef in the first tier and the
        /// honor tier.
        /// </summary>
        public override SpikestripEliteTier Tier => SpikestripEliteTier.TierOne;

        public override Color EliteColor => ColorRGB(222, 209, 182);

        public override Sprite AffixBuffIcon => Base.GroovyAssetBundle.LoadAsset<Sprite>("texBuffAffixPlated.png");

        public override Texture EliteRampTexture => Base.GroovyAssetBundle.LoadAsset<Texture>("texRampPlated.png");

        public override string EquipmentName => "Plated Aspect";

        /// <summary>
        /// The token builds every name: EQUIPMENT_AFFIXPLATED, bdAffixAFFIXPLATED, edAFFIXPLATED
        /// and ELITE_MODIFIER_AFFIXPLATED.
        /// </summary>
        public override string EquipmentToken => "AFFIXPLATED";

        public override string EquipmentPickup => "Become an aspect of endurance.";

        public override string EquipmentDescription => "Become an aspect of endurance.";

        /// <summary>
        /// With empty lore, SpikestripEquipBase.Init adds no lore text.
        /// </summary>
        public override string EquipmentLore => "";

        public override Sprite EquipmentIcon => Base.GroovyAssetBundle.LoadAsset<Sprite>("texAffixPlatedIcon.png");

        /// <summary>
        /// Setting nothing here keeps the base cooldown of 60 and no pickup model.
        /// </summary>
        public override void AssignEquipmentValues()
        {
        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
        }
    }
}

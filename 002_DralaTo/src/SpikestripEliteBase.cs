using R2API;
using RoR2;
using UnityEngine;

namespace DralaTo
{
    /// <summary>
    /// Which of the game's elite tiers an elite belongs in. The numbers match TalneLin's
    /// SSEliteBaseSO.EliteTierType, so its assets' tier converts by a plain cast.
    /// </summary>
    public enum SpikestripEliteTier
    {
        TierOne = 1,
        Honor = 2,
        TierTwo = 3,
        Lunar = 4
    }

    /// <summary>
    /// Use this to simplify adding elites: the equipment base builds the affix equipment, and Init adds the
    /// affix buff that marks its holder as this elite, the EliteDef that ties the two together, and queues
    /// the elite's ramp texture. Which tiers hold the EliteDef is left to Tier's readers.
    /// </summary>
    public abstract class SpikestripEliteBase<T> : SpikestripEquipBase<T> where T : SpikestripEliteBase<T>
    {
        public EliteDef EliteDef;

        public BuffDef AffixBuff;

        /// <summary>The elite's name: its config name and the word put before the names of its monsters.</summary>
        public abstract string EliteName { get; }

        public abstract SpikestripEliteTier Tier { get; }

        public abstract Color EliteColor { get; }

        public abstract Sprite AffixBuffIcon { get; }

        /// <summary>When set, models of this elite take this ramp (SpikestripEliteRamps).</summary>
        public virtual Texture EliteRampTexture { get; } = null;

        public override string ConfigName => EliteName;
        public override string ConfigSection => "Elites";

        public override void Init()
        {
            base.Init();

            AffixBuff = ScriptableObject.CreateInstance<BuffDef>();
            AffixBuff.name = "bdAffix" + EquipmentToken;
            AffixBuff.iconSprite = AffixBuffIcon;
            AffixBuff.buffColor = EliteColor;
            AffixBuff.canStack = false;
            buffDefContent.Add(AffixBuff);

            EliteDef = ScriptableObject.CreateInstance<EliteDef>();
            EliteDef.name = "ed" + EquipmentToken;
            EliteDef.modifierToken = "ELITE_MODIFIER_" + EquipmentToken;
            EliteDef.eliteEquipmentDef = EquipmentDef;
            EliteDef.color = EliteColor;
            eliteDefContent.Add(EliteDef);

            // The buff makes its holder this elite, and holding the affix equipment gives the buff.
            AffixBuff.eliteDef = EliteDef;
            EquipmentDef.passiveBuffDef = AffixBuff;
            // Affixes come from elites, never from chests.
            EquipmentDef.canDrop = false;

            // "{0}" is the monster's own name: "Cloaked Lemurian".
            LanguageAPI.Add(EliteDef.modifierToken, EliteName + " {0}");

            if (EliteRampTexture)
            {
                SpikestripEliteRamps.eliteRamps.Add((EliteDef, EliteRampTexture));
            }
        }

        /// <summary>An affix does nothing when used; the charge is kept.</summary>
        public override bool OnActivationServer(EquipmentSlot equipmentSlot)
        {
            return false;
        }
    }
}

/*
 * Holds the authored data for one elite: tier, buff sprite, equipment icon, name and display
 * model, colors, ramp texture, overlay material, and extra objects and buffs. The plugin keys each
 * loaded instance by Name.
 */
using RoR2;
using UnityEngine;
using static RoR2.CharacterAI.AISkillDriver;

namespace TalneLin.Core
{
    [CreateAssetMenu(fileName = "ssebBlank", menuName = "SyneRel/SpikeStrip/EliteBase", order = 7)]
    public class SSEliteBaseSO : ScriptableObject
    {
        public string Name;

        public EliteTierType tier = EliteTierType.TierOne;

        public Sprite buffSprite;

        public Sprite EquipmentIcon;
        public string EquipmentName;
        public GameObject EquipmentDisplayModel;
        public string AffixDescriptionMainWord;

        public Color eliteColor = Color.white;
        public Color affixColor = Color.white;

        public Texture2D EliteRampTexture;

        public Material OverlayMaterial;

        public GameObject[] MiscGameObjects = { };

        public BuffDef[] MiscBuffs = { };

        /// <summary>
        /// Values are explicit and differ from declaration order: Honor is 2 and TierTwo is 3.
        /// </summary>
        public enum EliteTierType
        {
            TierOne = 1,
            TierTwo = 3,
            Honor = 2,
            Lunar = 4
        }
    }
}

/*
 * Holds one skill's assets and text fields as a Unity asset, created from the editor's Create
 * menu.
 */
using R2API;
using RoR2;
using RoR2.Skills;
using System;
using UnityEngine;
using static R2API.RecalculateStatsAPI;

namespace TalneLin.Core
{
    /// <summary>
    /// The menu entry makes sssbBlank assets. order = 5 places it among the other SyneRel entries.
    /// </summary>
    [CreateAssetMenu(fileName = "sssbBlank", menuName = "SyneRel/SpikeStrip/SkillBase", order = 5)]
    public class SSSkillBaseSO : ScriptableObject
    {
        public Sprite SkillIcon;
        public SkillDef SkillDefinition;
        public GameObject[] Projectiles;
        public GameObject[] Effects;
        public GameObject[] MiscGameObjects;
        public Texture[] MiscTextures;
        public BuffDef[] buffs;
        public SkillDef[] MiscSkillDefs;
        public string Name = "";
        /// <summary>
        /// Shows Description as a text area of up to 5 lines in the inspector.
        /// </summary>
        [TextArea(0, 5)]
        public string Description = "";
        public string SkillToken = "";
        public string PrerequisiteIdentifier = "";
        public string AchievementName = "";
        public string CharacterName = "";
        public string OwnerBodyPath = "";
        public string SkillFamilyPath = "";
        /// <summary>
        /// Unity does not serialize System.Type, so these entries are not stored in the asset and
        /// the array starts empty.
        /// </summary>
        public Type[] EntityStateTypes = new Type[] { };
    }
}

/*
 * An asset made from the editor's asset menu. It holds what an enemy needs: body and master
 * prefabs, spawn card, director settings, skills, effects, projectiles, buffs and a log unlock.
 */
using RoR2;
using RoR2.Skills;
using UnityEngine;

namespace TalneLin.Core
{
    /// <summary>
    /// The plugin indexes this asset by Name, which must be unique among enemy assets.
    /// </summary>
    [CreateAssetMenu(fileName = "ssebBlank", menuName = "SyneRel/SpikeStrip/EnemyBase", order = 6)]
    public class SSEnemyBaseSO : ScriptableObject
    {
        public string Name = "";
        public string CharacterCategory = "";
        public GameObject CharacterBody;
        public GameObject CharacterMaster;
        public CharacterSpawnCard CharacterSpawnCard;
        /// <summary>
        /// Director card selection weight, 1 unless set in the asset.
        /// </summary>
        public int SelectionWeight = 1;
        public DirectorCore.MonsterSpawnDistance spawnDistance;
        /// <summary>
        /// Unset, it stays 0.
        /// </summary>
        public int MinimumStageCompletion;
        public SkillFamily[] SkillFamilies;
        public SkillDef[] Skills;
        public GameObject[] Effects;
        public GameObject[] Projectiles;
        public BuffDef[] Buffs;
        public GameObject[] MiscGameObjects;
        public UnlockableDef logUnlock;
    }
}

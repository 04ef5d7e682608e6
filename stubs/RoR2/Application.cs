// Stand-in for the game's start-up: the base game's own content (every definition in the game's asset
// files) is loaded with the mods' content packs, then the system initializers run and the console opens.
using System;
using System.Linq;
using RoR2.ContentManagement;
using RoR2.ExpansionManagement;
using RoR2.Skills;
using UnityEngine;

namespace RoR2
{
    public class RoR2Application : MonoBehaviour
    {
        public static event Action onLoad;
        public static bool loadFinished { get; private set; }
        public static Xoroshiro128Plus rng = new Xoroshiro128Plus(0);

        /// <summary>The game's content loading, run once the plugins have woken up.</summary>
        public static void LoadGameContent(AssetCatalog gameAssets)
        {
            var basePack = new ContentPack { identifier = "RoR2.BaseContent" };
            var all = gameAssets.All.ToArray();
            basePack.itemDefs.Add(all.OfType<ItemDef>().ToArray());
            basePack.equipmentDefs.Add(all.OfType<EquipmentDef>().ToArray());
            basePack.buffDefs.Add(all.OfType<BuffDef>().ToArray());
            basePack.eliteDefs.Add(all.OfType<EliteDef>().ToArray());
            basePack.artifactDefs.Add(all.OfType<ArtifactDef>().ToArray());
            basePack.sceneDefs.Add(all.OfType<SceneDef>().ToArray());
            basePack.expansionDefs.Add(all.OfType<ExpansionDef>().ToArray());
            basePack.skillDefs.Add(all.OfType<SkillDef>().ToArray());
            basePack.skillFamilies.Add(all.OfType<SkillFamily>().ToArray());
            basePack.unlockableDefs.Add(all.OfType<UnlockableDef>().ToArray());
            basePack.bodyPrefabs.Add(all.OfType<GameObject>().Where(g => g.GetComponent<CharacterBody>()).ToArray());
            basePack.masterPrefabs.Add(all.OfType<GameObject>().Where(g => g.GetComponent<CharacterMaster>()).ToArray());
            ContentManager.LoadContent(basePack);
            SystemInitializerAttribute.Execute();
            new GameObject("Console").AddComponent<Console>().RegisterCommands(typeof(Console).Assembly);
            loadFinished = true;
            onLoad?.Invoke();
        }
    }
}

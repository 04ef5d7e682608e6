using DralaTo;
using TalneLin.Components;
using TalneLin.Core;
using R2API;
using RoR2;
using UnityEngine;

namespace TalneLin.Content.Elites
{
    public class RagingElite : SpikestripEliteBase<RagingElite>
    {
        public static SSEliteBaseSO scriptableObject;

        /// <summary>Rained around a raging elite's killer when it dies (RagingEliteProjectileSpawner).</summary>
        public static GameObject deathProjectile;

        public override string EliteName => "Raging";

        // The asset's tier numbers are the same as SpikestripEliteTier's.
        public override SpikestripEliteTier Tier => (SpikestripEliteTier)scriptableObject.tier;

        public override Color EliteColor => scriptableObject.eliteColor;

        public override Sprite AffixBuffIcon => scriptableObject.buffSprite;

        public override Texture EliteRampTexture => scriptableObject.EliteRampTexture;

        public override string EquipmentName => scriptableObject.EquipmentName;

        public override string EquipmentToken => "AFFIXRAGING";

        public override string EquipmentPickup => "Enrage your allies. Your death brings down a storm on your killer.";

        public override string EquipmentDescription => "Nearby allies are <style=cIsDamage>enraged</style>. On death, <style=cIsDamage>projectiles</style> rain down around your killer.";

        public override string EquipmentLore => "";

        public override Sprite EquipmentIcon => scriptableObject.EquipmentIcon;

        public override void Init()
        {
            // The asset is looked up by EliteName; without it the getters above dereference null.
            SyneRelPlugin.eliteBaseScriptableObjects.TryGetValue(EliteName, out scriptableObject);

            if (scriptableObject)
            {
                PlasmaLog.Log("Found associated ScriptableObject for EliteBase " + EliteName);
            }
            else
            {
                PlasmaLog.LogWarn("Missing associated ScriptableObject for EliteBase " + EliteName);
            }
            base.Init();

            // MiscBuffs: 0 the rage the ward gives, 1 a buff of the dying elite (ZenmeRex gives it).
            SpikestripContentBase.buffDefContent.AddRange(scriptableObject.MiscBuffs);

            // MiscGameObjects: 0 the ward a raging elite carries, 1 its death projectile.
            PlasmaUtils.RegisterNetworkPrefab(scriptableObject.MiscGameObjects[0]);
            deathProjectile = scriptableObject.MiscGameObjects[1];
            PlasmaUtils.RegisterNetworkPrefab(deathProjectile);
            SpikestripContentBase.projectilePrefabContent.Add(deathProjectile);

            // The spawner only runs on the server, so its prefab is not networked.
            RagingEliteProjectileSpawner.projectileSpawnerPrefab = PrefabAPI.InstantiateClone(new GameObject(), "RagingEliteProjectileSpawner", false);
            RagingEliteProjectileSpawner.projectileSpawnerPrefab.AddComponent<RagingEliteProjectileSpawner>();

            SpikestripBuffBehaviours.RegisterBuffBehaviour(AffixBuff, typeof(RageAffixBuffBehaviourServer), true);
        }

        public override void AssignEquipmentValues()
        {

        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {

        }

        /// <summary>
        /// On the server, while a body has the raging affix: it carries a ward that gives its team the rage
        /// buff (MiscBuffs[0]), and its death starts a RagingEliteProjectileSpawner.
        /// </summary>
        public class RageAffixBuffBehaviourServer : CharacterBody.ItemBehavior, IOnKilledServerReceiver
        {
            public GameObject affixRageWard;

            public void Start()
            {
                // The attachment parents the ward to the body, where it keeps its place at the body's centre.
                affixRageWard = Instantiate(scriptableObject.MiscGameObjects[0]);
                affixRageWard.GetComponent<TeamFilter>().teamIndex = body.teamComponent ? body.teamComponent.teamIndex : TeamIndex.None;
                affixRageWard.GetComponent<BuffWard>().buffDef = scriptableObject.MiscBuffs[0];
                affixRageWard.GetComponent<NetworkedBodyAttachment>().AttachToGameObjectAndSpawn(body.gameObject);
            }

            public void OnDestroy()
            {
                if (affixRageWard)
                {
                    Destroy(affixRageWard);
                }
            }

            /// <summary>
            /// The rain centres on the killer when there is one, else on the elite, and hits with 5 times the
            /// elite's damage.
            /// </summary>
            public void OnKilledServer(DamageReport damageReport)
            {
                if (!body)
                {
                    return;
                }
                GameObject spawnerObject = Instantiate(RagingEliteProjectileSpawner.projectileSpawnerPrefab, damageReport.attackerBody ? damageReport.attackerBody.corePosition : body.corePosition, Quaternion.identity);
                RagingEliteProjectileSpawner spawner = spawnerObject.GetComponent<RagingEliteProjectileSpawner>();
                spawner.isCrit = body.RollCrit();
                spawner.targetBody = damageReport.attackerBody;
                spawner.owner = gameObject;
                spawner.ownerBodyDamage = body.damage;
            }
        }
    }
}

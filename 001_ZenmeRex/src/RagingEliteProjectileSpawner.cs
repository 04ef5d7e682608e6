/*
 * Replaces the raging elite's death handler with a projectile barrage. When the elite dies, a
 * non-networked spawner object is placed near the killer. On the server, that spawner fires waves
 * of the elite's death projectile at random ground points around the killer. Init must run first,
 * because it builds the prefab and installs the hook. The hook copies the victim's crit roll and
 * damage into the spawner, and FixedUpdate uses them until the wave count is reached.
 */
using EntityStates;
using TalneLin.Content.Elites;
using R2API;
using RoR2;
using RoR2.Projectile;
using UnityEngine;
using UnityEngine.Networking;

namespace ZenmeRex {
	public class RagingEliteProjectileSpawner : MonoBehaviour {
		public static GameObject projectileSpawnerPrefab;
		public bool isCrit;
		public CharacterBody targetBody;
		public GameObject owner;
		public int waveCount = 8;
		public int projectilesPerWave = 3;
		public float delayBetweenWaves = 0.25f;
		public float ownerBodyDamage = 0f;
		private float stopwatch;
		private int spawnedWaves;

		public static void Init() {
			projectileSpawnerPrefab = PrefabAPI.InstantiateClone(new GameObject(), "RagingEliteProjectileSpawner", networkPrefab: false);
			projectileSpawnerPrefab.AddComponent<RagingEliteProjectileSpawner>();
			On.TalneLin.Content.Elites.RagingElite.RageAffixBuffBehaviourServer.OnKilledServer += RageAffixBuffBehaviourServer_OnKilledServer;
        }

        /// <summary>
        /// Picks a random radius and angle around position, starts topOfCylinderHeight above it and
        /// raycasts straight down against world geometry for three times that height; with height
        /// 10 the ray spans from 10 above position to 20 below it.
        /// </summary>
        public static Vector3 RandomTerrainPositionInCylinder(Vector3 position, float minRadius, float maxRadius, float topOfCylinderHeight) {
			float randomRadius = UnityEngine.Random.Range(minRadius, maxRadius);
			float randomAngle = UnityEngine.Random.Range(0f, Mathf.PI * 2f);
			Vector3 uncheckedPoint = new Vector3(position.x + Mathf.Sin(randomAngle) * randomRadius, position.y + topOfCylinderHeight, position.z + Mathf.Cos(randomAngle) * randomRadius);
			Ray ray = new Ray(uncheckedPoint, Vector3.down);
			if (Physics.Raycast(ray, out var hitInfo, topOfCylinderHeight * 3f, LayerIndex.world.mask, QueryTriggerInteraction.Ignore)) {
				return hitInfo.point;
			}
			return uncheckedPoint - Vector3.down * topOfCylinderHeight * 3f;
		}

		/// <summary>
		/// orig is never invoked, so only the steps below run when the elite dies.
		/// </summary>
		private static void RageAffixBuffBehaviourServer_OnKilledServer(On.TalneLin.Content.Elites.RagingElite.RageAffixBuffBehaviourServer.orig_OnKilledServer orig, RagingElite.RageAffixBuffBehaviourServer self, DamageReport damageReport) {
            if (self.affixRageWard) {
				self.affixRageWard.GetComponent<BuffWard>().Networkradius = 0f;
			}
			if (!self.body) {
				return;
			}
			// Spawns at the attacker's core if there is an attacker body, else at the dying
			// elite's core.
			GameObject spawnerObject = UnityEngine.Object.Instantiate(projectileSpawnerPrefab, damageReport.attackerBody ? damageReport.attackerBody.corePosition : self.body.corePosition, Quaternion.identity);
			// Crit is rolled once here and shared by every projectile of every wave.
			spawnerObject.GetComponent<RagingEliteProjectileSpawner>().isCrit = self.body.RollCrit();
			spawnerObject.GetComponent<RagingEliteProjectileSpawner>().targetBody = damageReport.attackerBody;
			spawnerObject.GetComponent<RagingEliteProjectileSpawner>().owner = self.gameObject;
			spawnerObject.GetComponent<RagingEliteProjectileSpawner>().ownerBodyDamage = self.body.damage;
			self.body.AddTimedBuff(RagingElite.scriptableObject.MiscBuffs[1], 2.02f);
		}

		public void FixedUpdate() {
			if (!NetworkServer.active) {
				Destroy(this);
				return;
			}
			// stopwatch starts at 0, so the first wave fires on the first server tick; with the
			// defaults, 8 waves of 3 projectiles come 0.25 s apart, 24 in all, each dealing 5
			// times the elite's damage.
			stopwatch -= Time.fixedDeltaTime;
			if (stopwatch <= 0f) {
				stopwatch += delayBetweenWaves;
				for (int i = 0; i < projectilesPerWave; i++) {
					Vector3 myPosition = RandomTerrainPositionInCylinder(targetBody ? targetBody.corePosition : transform.position, 10f, 40f, 10f);
					FireProjectileInfo fireProjectileInfo = new FireProjectileInfo {
						crit = isCrit,
						owner = gameObject,
						position = myPosition,
						projectilePrefab = RagingElite.deathProjectile,
						rotation = Quaternion.Euler(0f, UnityEngine.Random.Range(0f, 360f), 0f),
						damage = 5f * ownerBodyDamage
					};
					ProjectileManager.instance.FireProjectile(fireProjectileInfo);
				}
				spawnedWaves++;
				if (spawnedWaves >= waveCount) {
					Destroy(this);
				}
			}
		}
	}
}

/*
 * Fires waves of projectiles around a target body and then removes itself. Clients drop the
 * component on their first FixedUpdate. The stopwatch starts at 0, so the first wave goes out
 * immediately and later waves follow every delayBetweenWaves seconds. With the defaults, 5 waves
 * of 5 go out at about 0, 0.333, 0.667, 1.0 and 1.333 s, 25 projectiles in all, each dealing 5 ×
 * ownerBodyDamage.
 */
using TalneLin.Content.Elites;
using RoR2;
using RoR2.Projectile;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Components
{
    public class RagingEliteProjectileSpawner : MonoBehaviour
    {
        public int waveCount = 5;
        public int projectilesPerWave = 5;
        public float delayBetweenWaves = 0.333f;

        private float stopwatch = 0f;
        private int spawnedWaves = 0;

        public static GameObject projectileSpawnerPrefab;

        public bool isCrit;

        public CharacterBody targetBody;

        public GameObject owner;
        /// <summary>
        /// Stored damage value that every projectile multiplies by 5.
        /// </summary>
        public float ownerBodyDamage;

        public void FixedUpdate()
        {
            // only the server should spawn these, it's unnecessary and wasteful otherwise
            if (!NetworkServer.active)
            {
                // Destroy(this) removes only this component; the GameObject is left in place.
                Destroy(this);
                return;
            }

            stopwatch -= Time.fixedDeltaTime;
            if(stopwatch <= 0f)
            {
                // Adding instead of resetting carries any overshoot into the next wave's timing.
                stopwatch += delayBetweenWaves;
                for(int i = 0; i < projectilesPerWave; i++)
                {
                    // spawn pos
                    Vector3 spawnPos = RandomTerrainPositionInCylinder(targetBody ? targetBody.corePosition : transform.position, 10, 40, 10);

                    // create projectile info
                    FireProjectileInfo fireProjectileInfo = new FireProjectileInfo
                    {
                        crit = isCrit,
                        owner = gameObject,
                        position = spawnPos,
                        projectilePrefab = RagingElite.deathProjectile,
                        damage = 5f * ownerBodyDamage,
                        rotation = Quaternion.Euler(0, Random.Range(0f, 360f), 0f),
                    };

                    // fire projectile
                    ProjectileManager.instance.FireProjectile(fireProjectileInfo);
                }
                spawnedWaves++;
                if(spawnedWaves >= waveCount)
                {
                    Destroy(this);
                }
            }
        }

        /// <summary>
        /// Picks a radius and an angle, raises the point topOfCylinderHeight above the center, and
        /// raycasts down against world geometry, ignoring triggers.
        /// </summary>
        public static Vector3 RandomTerrainPositionInCylinder(Vector3 position, float minRadius, float maxRadius, float topOfCylinderHeight)
        {
            // The radius is drawn uniformly rather than by area, so points fall more densely near
            // minRadius.
            float randomRadius = Random.Range(minRadius, maxRadius); // Random radius between min and max

            // Calculate random angle
            float randomAngle = Random.Range(0f, 2 * Mathf.PI);

            // Calculate random position on the horizontal plane
            Vector3 uncheckedPoint = new Vector3(
                position.x + Mathf.Sin(randomAngle) * randomRadius,
                position.y + topOfCylinderHeight, // Always starts at position.y + topOfCylinderHeight
                position.z + Mathf.Cos(randomAngle) * randomRadius
            );

            // Perform raycast to check for terrain
            Ray ray = new Ray(uncheckedPoint, Vector3.down);
            RaycastHit hit;
            // The ray reaches three times the height: from 10 up it covers 30 units, down to 20
            // below the center's height.
            if (Physics.Raycast(ray, out hit, topOfCylinderHeight * 3, LayerIndex.world.mask, QueryTriggerInteraction.Ignore))
            {
                return hit.point; // Return the terrain hit point
            }
            else
            {
                return uncheckedPoint - Vector3.down * topOfCylinderHeight * 3;
            }
        }
    }
}

/*
 * A single active controller that, on the server, fires one projectile near each player body every
 * timerMax seconds. Awake replaces any earlier instance and takes the projectile prefab from the
 * plugin's skyShardProjectile. Each shot picks a terrain point 7 to 20 units from the player's
 * feet and snaps it to the nearest ground node within 50 for a human hull. Shots deal 150 ×
 * teamlessDamageCoefficient, never crit, and face a random yaw.
 */
using TalneLin.Core;
using RoR2;
using RoR2.Projectile;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Components
{
    public class WrathMeteorController : MonoBehaviour
    {
        /// <summary>
        /// Starts at 10, so the first shots come 10 s after the component begins running on the
        /// server.
        /// </summary>
        public float timer = 10;
        public static float timerMax = 10;

        public static GameObject projectileToFire;

        public static WrathMeteorController instance;

        public void Awake()
        {
            if(instance)
            {
                // Only the old component is destroyed, and immediately, so the static field always
                // points at the newest controller.
                DestroyImmediate(instance);
            }
            instance = this;
            projectileToFire = SyneRelPlugin.skyShardProjectile;
        }

        public void FixedUpdate()
        {
            if (NetworkServer.active)
            {
                timer -= Time.fixedDeltaTime;
                if (timer <= 0)
                {
                    // Unlike a carry-over timer, this reset discards any overshoot past zero.
                    timer = timerMax;
                    foreach (PlayerCharacterMasterController pcmc in PlayerCharacterMasterController.instances)
                    {
                        // Players without a master or a live body are skipped for this round.
                        if (pcmc.master && pcmc.master.GetBody())
                        {
                            Vector3 position = pcmc.master.GetBody().footPosition;

                            position = PlasmaUtils.GetNearestNode(PlasmaUtils.RandomTerrainPositionInCylinder(position, 7, 20), 50f, HullClassification.Human, false);

                            FireProjectileInfo fireProjectileInfo = new FireProjectileInfo
                            {
                                crit = false,
                                owner = gameObject,
                                position = position,
                                projectilePrefab = projectileToFire,
                                damage = 150 * Run.instance.teamlessDamageCoefficient,
                                rotation = Quaternion.Euler(0, Random.RandomRange(0f, 360f), 0f),
                            };

                            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
                        }
                    }
                }
            }
        }
    }
}

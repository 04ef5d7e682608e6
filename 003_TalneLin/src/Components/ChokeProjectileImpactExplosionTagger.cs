/*
 * Finds the choke zone whose attacker is this projectile's owner, then adds every health component
 * found around the projectile to that zone's forceTargets and gives each a timed buff. The zone is
 * looked up through the static ChokeMainZone.instances list, so nothing is tagged if the owner has
 * no live zone. The owner is always tagged. Other bodies are tagged only when friendly-fire splash
 * rules let this projectile's team hit them.
 */
using RoR2;
using RoR2.Projectile;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using TalneLin.Components;
using EntityStates;

namespace TalneLin.Components
{
    public class ChokeProjectileImpactExplosionTagger : MonoBehaviour, IProjectileImpactBehavior
    {
        public void OnProjectileImpact(ProjectileImpactInfo impactInfo)
        {
            ProjectileController controller = base.GetComponent<ProjectileController>();

            ChokeMainZone chokeMainZone = null;
            // This is a linear scan in which the first zone whose attacker body object is the
            // owner wins, so at most one zone is tagged per impact.
            foreach (ChokeMainZone zone in ChokeMainZone.instances)
            {
                if (zone.attackerBody && zone.attackerBody.gameObject == controller.owner) { chokeMainZone = zone; break; }
            }

            if (chokeMainZone)
            {
                // The sphere is centred on the projectile's transform, not on the hit point in
                // impactInfo. A body with several hurtboxes in range yields several colliders, so
                // Add may be called more than once for the same health component.
                foreach (Collider collider in Physics.OverlapSphere(base.gameObject.transform.position, radius, LayerIndex.entityPrecise.mask))
                {
                    HurtBox hurtBox = collider.GetComponent<HurtBox>();
                    if (hurtBox)
                    {
                        HealthComponent healthComponent = hurtBox.healthComponent;
                        if (healthComponent)
                        {
                            if (controller.owner && healthComponent.gameObject == controller.owner)
                            {
                                chokeMainZone.forceTargets.Add(healthComponent);
                                // The owner skips the team check. The buff is entry 1 of the
                                // skill's buffs array and lasts 10 seconds.
                                healthComponent.body.AddTimedBuff(TalneLin.Content.Skills.MageChokeArea.scriptableObject.buffs[1], 10);
                            }
                            else if (FriendlyFireManager.ShouldSplashHitProceed(healthComponent, controller.teamFilter.teamIndex))
                            {
                                chokeMainZone.forceTargets.Add(healthComponent);
                                healthComponent.body.AddTimedBuff(TalneLin.Content.Skills.MageChokeArea.scriptableObject.buffs[1], 10);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the overlap sphere's radius in world units and can be set per prefab.
        /// </summary>
        public float radius = 6f;
    }
}

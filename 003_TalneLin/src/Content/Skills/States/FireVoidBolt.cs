/*
 * A skill state that fires one projectile from the MageChokeArea asset along the aim ray. Once a
 * short time scaled by attack speed has passed, it returns to the main state.
 */
using EntityStates;
using RoR2;
using RoR2.Projectile;
using UnityEngine;

namespace TalneLin.Content.Skills.States
{
    /// <summary>
    /// Void Bolts: fires one bolt along the aim ray; its impact marks the targets around it for the zone.
    /// </summary>
    public class FireVoidBolt : BaseSkillState
    {
        /// <summary>
        /// The bolt deals 2.2 times the body's damage stat.
        /// </summary>
        public static float damageCoefficient = 2.2f;
        public static float baseDuration = 0.25f;
        public float duration = 0.25f;
        public override void OnEnter()
        {
            base.OnEnter();
            // Divided by attack speed, so at 2.0 the state lasts 0.125 seconds.
            duration = baseDuration / base.characterBody.attackSpeed;

            // Only the authority fires, and ProjectileManager handles the projectile from there.
            if (isAuthority)
            {
                Ray aimRay = GetAimRay();
                // The prefab is entry 1 of the asset's Projectiles array, so that array needs at
                // least two entries.
                FireProjectileInfo projectile = new FireProjectileInfo
                {
                    crit = RollCrit(),
                    owner = gameObject,
                    position = aimRay.origin,
                    projectilePrefab = MageChokeArea.scriptableObject.Projectiles[1],
                    rotation = Util.QuaternionSafeLookRotation(aimRay.direction),
                    damage = damageStat * damageCoefficient,
                    damageColorIndex = DamageColorIndex.Void
                };
                ProjectileManager.instance.FireProjectile(projectile);
            }
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // The authority also decides when the state ends.
            if (base.isAuthority && base.age > duration)
            {
                outer.SetNextStateToMain();
            }
        }

        /// <summary>
        /// Only interrupts of Skill priority or higher can cut the state short.
        /// </summary>
        public override InterruptPriority GetMinimumInterruptPriority()
        {
            return InterruptPriority.Skill;
        }
    }
}

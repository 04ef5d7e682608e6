/*
 * Two entity states form a charge-and-release attack. Choke plays the wind-up and waits for the
 * key to be released. ChokeFire then launches the projectile, buffs the user, and swaps the
 * secondary skill. Both read their effect, projectile, buff and follow-up skill from
 * MageChokeArea's static fields.
 */
using BepInEx.Configuration;
using EntityStates;
using EntityStates.MajorConstruct;
using EntityStates.Pot;
using DralaTo;
using TalneLin.Content.Skills.States;
using TalneLin.Core;
using TalneLin.Misc;
using R2API;
using R2API.AddressReferencedAssets;
using RoR2;
using RoR2.Mecanim;
using RoR2.Projectile;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Networking;

namespace TalneLin.Content.Skills.States
{
    public class Choke : BaseSkillState
    {
        public static float baseDuration = 0.25f;
        public static GameObject muzzleflash;
        public float duration = 0.25f;
        public override void OnEnter()
        {
            base.OnEnter();
            // The wind-up shrinks with attack speed: 0.25s at attack speed 1, and 0.125s at 2.
            duration = baseDuration / base.characterBody.attackSpeed;

            PlayAnimation("Gesture, Additive", "PrepWall", "PrepWall.playbackRate", duration);
            Util.PlayAttackSpeedSound("Play_voidDevastator_m1_chargeUp", base.gameObject, 1.5f * base.characterBody.attackSpeed);
            EffectManager.SimpleMuzzleFlash(MageChokeArea.muzzleFlashEffect, base.gameObject, "MuzzleLeft", false);
            EffectManager.SimpleMuzzleFlash(MageChokeArea.muzzleFlashEffect, base.gameObject, "MuzzleRight", false);
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // Only the authority decides the transition. After the wind-up, the state holds as
            // long as the key stays down, and ChokeFire starts on the first FixedUpdate after
            // release.
            if (base.isAuthority && base.age > duration)
            {
                if (!base.IsKeyDownAuthority())
                {
                    outer.SetNextState(new ChokeFire());
                }
            }
        }

        public override void OnExit()
        {
            base.OnExit();
        }

        public override InterruptPriority GetMinimumInterruptPriority()
        {
            return InterruptPriority.PrioritySkill;
        }
    }
    public class ChokeFire : BaseSkillState
    {
        public static float baseDuration = 0.1f;
        public float duration = 0.25f;
        public override void OnEnter()
        {
            base.OnEnter();
            // This always overwrites the 0.25 initializer with 0.1s divided by attack speed.
            duration = baseDuration / base.characterBody.attackSpeed;

            Util.PlayAttackSpeedSound("Play_voidDevastator_m2_secondary_explo", base.gameObject, 1.5f * base.characterBody.attackSpeed);
            EffectManager.SimpleMuzzleFlash(MageChokeArea.muzzleFlashEffect, base.gameObject, "MuzzleLeft", false);
            EffectManager.SimpleMuzzleFlash(MageChokeArea.muzzleFlashEffect, base.gameObject, "MuzzleRight", false);
            PlayAnimation("Gesture, Additive", "FireWall");

            // Only the authority fires, so the projectile is not spawned twice
            // on networked clients. The buff is added by the server.
            if (isAuthority)
            {
                // The projectile spawns at the body's core, aims along the aim ray, and deals one
                // times the damage stat as Void-coloured damage.
                FireProjectileInfo projectile = new FireProjectileInfo
                {
                    crit = RollCrit(),
                    owner = gameObject,
                    position = characterBody.corePosition,
                    projectilePrefab = MageChokeArea.scriptableObject.Projectiles[0],
                    rotation = Util.QuaternionSafeLookRotation(GetAimRay().direction),
                    damage = damageStat,
                    damageColorIndex = DamageColorIndex.Void
                };
                ProjectileManager.instance.FireProjectile(projectile);
            }
            if (NetworkServer.active)
            {
                characterBody.AddBuff(MageChokeArea.scriptableObject.buffs[0]);
            }
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // This check runs on every instance of the state, not only on the authority.
            if (base.age > duration)
            {
                if (skillLocator.secondary)
                {
                    // The secondary is overridden at Contextual priority by MiscSkillDefs[0] and
                    // refilled to its maximum stock, so the follow-up can be used at once.
                    skillLocator.secondary.SetSkillOverride(skillLocator.secondary, MageChokeArea.scriptableObject.MiscSkillDefs[0], GenericSkill.SkillOverridePriority.Contextual);
                    skillLocator.secondary.stock = skillLocator.secondary.maxStock;
                }
                outer.SetNextStateToMain();
            }
        }

        public override void OnExit()
        {
            base.OnExit();
        }

        /// <summary>
        /// Both states can be interrupted only at PrioritySkill or higher.
        /// </summary>
        public override InterruptPriority GetMinimumInterruptPriority()
        {
            return InterruptPriority.PrioritySkill;
        }
    }
}

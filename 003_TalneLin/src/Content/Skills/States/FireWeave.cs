/*
 * Fires one pistol shot of the alternating Weave primary, from the left muzzle on even steps and
 * the right on odd ones, along the aim ray captured at entry. On the authority a hitscan bullet
 * deals damage. For each live target that the friendly-fire rules allow, it sends
 * ApplyWeaveDebuffNetworkMessage to the server, which bounces damage to other marked enemies and
 * marks the hit one. The state ends after a duration scaled by attack speed and returns to the
 * main state.
 */
using R2API;
using RoR2;
using EntityStates;
using EntityStates.Commando.CommandoWeapon;
using RoR2.Audio;
using RoR2.Skills;
using RoR2.UI;
using UnityEngine;
using static R2API.DamageAPI;
using R2API.Networking.Interfaces;
using TalneLin.Misc;
using R2API.Networking;
using UnityEngine.Networking;
using HG;

namespace TalneLin.Content.Skills.States
{
    public class FireWeave : BaseSkillState, SteppedSkillDef.IStepSetter
    {
        /// <summary>
        /// Multiplies damageStat for the direct bullet. damageCoefficientBounce is the matching
        /// factor for the bounce damage.
        /// </summary>
        public static float damageCoefficient = 0.5f;
        public static float damageCoefficientBounce = 0.5f;
        public static float force = 200f;
        public static float baseDuration = 0.15f;
        public static float recoilAmplitude = 1.25f;
        public static float spreadBloomValue = 0.25f;
        public static string firePistolSoundString = "Play_commando_R";

        private int pistol;

        private Ray aimRay;

        private float duration;

        /// <summary>
        /// SteppedSkillDef calls this with the current step before the state is entered, and the
        /// parity of that step picks the pistol in OnEnter.
        /// </summary>
        void SteppedSkillDef.IStepSetter.SetStep(int i)
        {
            pistol = i;
        }

        private void FireBullet(string targetMuzzle)
        {
            // The sound and muzzle flash come from Commando's FirePistol2 statics. The flash is
            // not transmitted, so each client plays it locally.
            Util.PlaySound(FirePistol2.firePistolSoundString, base.gameObject);
            if (FirePistol2.muzzleEffectPrefab)
            {
                EffectManager.SimpleMuzzleFlash(FirePistol2.muzzleEffectPrefab, base.gameObject, targetMuzzle, transmit: false);
            }
            AddRecoil(-0.4f * recoilAmplitude, -0.8f * recoilAmplitude, -0.3f * recoilAmplitude, 0.3f * recoilAmplitude);
            // Only the authority fires the bullet and sends the message, so each shot hits once.
            // Recoil and bloom below run wherever the state runs.
            if (base.isAuthority)
            {
                new BulletAttack
                {
                    owner = base.gameObject,
                    weapon = base.gameObject,
                    origin = aimRay.origin,
                    aimVector = aimRay.direction,
                    minSpread = 0f,
                    maxSpread = base.characterBody.spreadBloomAngle,
                    damage = damageCoefficient * damageStat,
                    force = force,
                    tracerEffectPrefab = Weave.scriptableObject.Effects[0],
                    muzzleName = targetMuzzle,
                    hitEffectPrefab = Weave.scriptableObject.Effects[2],
                    isCrit = Util.CheckRoll(critStat, base.characterBody.master),
                    radius = 0.1f,
                    smartCollision = true,
                    hitCallback = delegate (BulletAttack _bulletAttack, ref BulletAttack.BulletHit info)
                    {
                        // The default callback applies the normal hit first, and its result is
                        // returned unchanged so the bullet behaves as usual.
                        bool result = BulletAttack.defaultHitCallback(_bulletAttack, ref info);
                        HealthComponent hitHealthComponent = (info.hitHurtBox ? info.hitHurtBox.healthComponent : null);
                        if (hitHealthComponent && hitHealthComponent.alive && FriendlyFireManager.ShouldDirectHitProceed(hitHealthComponent, base.GetTeam()))
                        {
                            new ApplyWeaveDebuffNetworkMessage
                            {
                                attacker = base.characterBody.gameObject,
                                damage = damageCoefficientBounce * damageStat,
                                target = hitHealthComponent.body.gameObject
                            }.Send(NetworkDestination.Server);
                        }
                        return result;
                    }
                }.Fire();
            }
            // Bloom is added after firing, so it widens maxSpread for the next shot rather than
            // this one.
            base.characterBody.AddSpreadBloom(spreadBloomValue);
        }

        public override void OnEnter()
        {
            base.OnEnter();
            // Example: at attack speed 1.5 the duration is 0.15 / 1.5 = 0.1 s.
            duration = baseDuration / attackSpeedStat;
            aimRay = GetAimRay();
            StartAimMode(aimRay, 3f);
            if (pistol % 2 == 0)
            {
                PlayAnimation("Gesture Additive, Left", "FirePistol, Left");
                FireBullet("MuzzleLeft");
            }
            else
            {
                PlayAnimation("Gesture Additive, Right", "FirePistol, Right");
                FireBullet("MuzzleRight");
            }
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            if (base.fixedAge >= duration && base.isAuthority)
            {
                outer.SetNextStateToMain();
            }
        }

        public override InterruptPriority GetMinimumInterruptPriority()
        {
            return InterruptPriority.Skill;
        }
    }
}

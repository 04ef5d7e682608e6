/*
 * Fires the Torpor sniper shot, eight piercing bullets with spread, and ties each shot into the
 * Reload state machine. A boost left by a Boosted reload adds its bonus damage and is then
 * consumed. When the primary skill has no stock left, the shot grants one secondary stock and
 * starts ReloadingAgressive. ReloadingAgressive in turn creates this state with high interrupt
 * priority when its boost press lands inside the window. The animator's isScoped flag stays set
 * while this state runs.
 */
using EntityStates;
using EntityStates.Railgunner.Reload;
using EntityStates.Railgunner.Weapon;
using DralaTo;
using HG;
using RoR2;
using RoR2.Audio;
using RoR2.Navigation;
using RoR2.Skills;
using RoR2.UI;
using UnityEngine;

namespace TalneLin.Content.Skills.States
{
    public class FireSnipeTorpor : BaseFireSnipe
    {
        /// <summary>
        /// When true, as set by the one-argument constructor, the state's minimum interrupt
        /// priority becomes PrioritySkill instead of the inherited value.
        /// </summary>
        public bool highInteruptPriority;

        public FireSnipeTorpor()
        {

        }

        public FireSnipeTorpor(bool priority)
        {
            highInteruptPriority = priority;
        }

        public override void OnEnter()
        {
            crosshairOverridePrefab = Torpor.overrideCrosshair;

            hitEffectPrefab = SpikestripContentBase.AddressablesLoad<GameObject>("59aeb9d13a08cee479e7d33108a8a3e9");
            force = 300f;
            fireSoundString = "Play_voidman_m2_shoot";
            damageCoefficient = 2f;
            critDamageMultiplier = 1f;
            bulletRadius = 0.1f;
            bulletCount = 8;
            baseDuration = 0.25f;
            animationStateName = "FireSniper";
            animationPlaybackRateParam = "FireSniper.playbackRate";
            animationLayerName = "Gesture, Override";
            recoilAmplitudeY = 5f;
            recoilAmplitudeX = 1.5f;
            queueReload = false;

            procCoefficient = 1f;
            piercingDamageCoefficientPerTarget = 0.5f;
            muzzleName = "MuzzleRight";
            muzzleFlashPrefab = SpikestripContentBase.AddressablesLoad<GameObject>("899041d000ece5e49970ee1866cace48");

            minSpread = 0f;
            maxSpread = 3f;

            maxDistance = 2000f;

            isPiercing = true;
            useSmartCollision = true;

            useSecondaryStocks = true;

            tracerEffectPrefab = SpikestripContentBase.AddressablesLoad<GameObject>("47a345efb5b31f54aadb66df3be99b26");

            spreadYawScale = 1f;
            spreadPitchScale = 0.75f;
            spreadBloomValue = 1f;
            selfKnockbackForce = 200f;
            // This second assignment replaces the 0.5 set above. The value in effect is therefore
            // 1, and each pierced target leaves the bullet's damage unchanged.
            piercingDamageCoefficientPerTarget = 1f;

            // All tuning is assigned before base.OnEnter so that the inherited firing code reads
            // these values.
            base.OnEnter();

            Animator modelAnimator = GetModelAnimator();
            if (modelAnimator)
            {
                modelAnimator.SetBool("isScoped", true);
            }
        }

        public override void ModifyBullet(BulletAttack bulletAttack)
        {
            bulletAttack.sniper = false;
            bulletAttack.isCrit = characterBody.RollCrit();
            bulletAttack.falloffModel = BulletAttack.FalloffModel.None;
            EntityStateMachine reload = EntityStateMachine.FindByCustomName(base.gameObject, "Reload");
            if (reload)
            {
                Boosted reloadAfterFiring = reload.state as Boosted;
                if (reloadAfterFiring != null)
                {
                    bulletAttack.damage += reloadAfterFiring.GetBonusDamage();
                    reloadAfterFiring.ConsumeBoost();
                }
                // An empty primary starts the active reload. One secondary stock is granted and
                // the Reload machine moves to ReloadingAgressive, where a timed press decides
                // whether stocks are kept.
                if (base.skillLocator.primary.stock <= 0)
                {
                    base.skillLocator.secondary.AddOneStock();
                    reload.SetNextState(new ReloadingAgressive());
                }
            }
            if (isPiercing)
            {
                // With only world geometry in the stopper mask, bullets pass through characters
                // and stop at terrain.
                bulletAttack.stopperMask = LayerIndex.world.mask;
            }

            // Runs for each hit. It scales the bullet's remaining damage by the per-target
            // coefficient, which is 1 here, so damage does not drop across targets. It also
            // records that something was hit. On crits it applies critDamageMultiplier, which at 1
            // leaves the damage as it is, and flags a weakpoint hit.
            bulletAttack.modifyOutgoingDamageCallback = delegate (BulletAttack _bulletAttack, ref BulletAttack.BulletHit hitInfo, DamageInfo damageInfo)
            {
                _bulletAttack.damage *= piercingDamageCoefficientPerTarget;
                wasMiss = false;
                if (damageInfo.crit)
                {
                    damageInfo.damage *= critDamageMultiplier;
                    this.wasAtLeastOneWeakpoint = true;
                }
            };
  
            EntityStateMachine backpack = EntityStateMachine.FindByCustomName(base.gameObject, "Backpack");
            EntityState backpackState = InstantiateBackpackState();
            if (backpack && backpackState != null)
            {
                backpack.SetNextState(backpackState);
            }
        }

        public override void OnExit()
        {
            base.OnExit();
            Animator modelAnimator = GetModelAnimator();
            if (modelAnimator)
            {
                modelAnimator.SetBool("isScoped", false);
            }
        }

        public override InterruptPriority GetMinimumInterruptPriority()
        {
            if (highInteruptPriority)
            {
                return InterruptPriority.PrioritySkill;
            }
            return base.GetMinimumInterruptPriority();
        }
    }
}

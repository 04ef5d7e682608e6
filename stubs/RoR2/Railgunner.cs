// Stand-in for the stock weapon states that the mods' sniper skill builds on: the generic bullet state, the
// scope states (wind-up, active with its primary override, wind-down), the snipe and the active reload
// (boost window, boosted shot), plus the reload bar they drive.
using System.Collections.Generic;
using RoR2;
using RoR2.Audio;
using RoR2.HudOverlay;
using RoR2.Skills;
using RoR2.UI;
using UnityEngine;

namespace EntityStates
{
    /// <summary>Fires one volley of bullets from the aim ray on entry, then returns to the main state after its duration.</summary>
    public class GenericBulletBaseState : BaseSkillState
    {
        public float baseDuration = 0.1f, duration;
        public int bulletCount = 1;
        public float maxDistance = 50f, bulletRadius, damageCoefficient = 0.1f, procCoefficient = 1f, force;
        public bool useSmartCollision;
        public float minSpread, maxSpread, spreadPitchScale = 0.5f, spreadYawScale = 1f, spreadBloomValue;
        public float recoilAmplitudeY, recoilAmplitudeX;
        public string muzzleName = "", fireSoundString = "";
        public GameObject muzzleFlashPrefab, tracerEffectPrefab, hitEffectPrefab;

        public override void OnEnter()
        {
            base.OnEnter();
            duration = baseDuration / Mathf.Max(attackSpeedStat, 0.01f);
            Util.PlaySound(fireSoundString, gameObject);
            FireBullet(GetAimRay());
        }

        public virtual BulletAttack GenerateBulletAttack(Ray aimRay) => new BulletAttack
        {
            owner = gameObject,
            weapon = gameObject,
            origin = aimRay.origin,
            aimVector = aimRay.direction,
            bulletCount = (uint)Mathf.Max(1, bulletCount),
            maxDistance = maxDistance,
            radius = bulletRadius,
            smartCollision = useSmartCollision,
            damage = damageCoefficient * damageStat,
            procCoefficient = procCoefficient,
            force = force,
            minSpread = minSpread,
            maxSpread = maxSpread,
            spreadPitchScale = spreadPitchScale,
            spreadYawScale = spreadYawScale,
            isCrit = RollCrit(),
            muzzleName = muzzleName,
            tracerEffectPrefab = tracerEffectPrefab,
            hitEffectPrefab = hitEffectPrefab,
        };

        public virtual void ModifyBullet(BulletAttack bulletAttack) { }

        public void FireBullet(Ray aimRay)
        {
            AddRecoil(-recoilAmplitudeY, -recoilAmplitudeY, -recoilAmplitudeX, recoilAmplitudeX);
            if (isAuthority)
            {
                var bullet = GenerateBulletAttack(aimRay);
                ModifyBullet(bullet);
                bullet.Fire();
                OnFireBulletAuthority(aimRay);
            }
            if (characterBody) characterBody.AddSpreadBloom(spreadBloomValue);
        }
        public virtual void OnFireBulletAuthority(Ray aimRay) { }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            if (fixedAge >= duration && isAuthority) outer.SetNextStateToMain();
        }
        public override InterruptPriority GetMinimumInterruptPriority() => InterruptPriority.Skill;
    }
}

namespace EntityStates.Railgunner.Scope
{
    /// <summary>What the scope states share: the overlay on the HUD, the crosshair override and the camera settings.</summary>
    public class BaseScopeState : BaseSkillState
    {
        public static string mecanimBoolName = "isScoped";
        public GameObject scopeOverlayPrefab, crosshairOverridePrefab;
        public CharacterCameraParams cameraParams;
        public CrosshairUtils.OverrideRequest crosshairOverrideRequest;
        public OverlayController overlayController;
        /// <summary>The camera settings in effect while scoped (null when none).</summary>
        public CharacterCameraParams activeCameraParams;

        public override void OnEnter()
        {
            base.OnEnter();
            StartScopeParamsOverride(0f);
            AddOverlay(0f);
            if (crosshairOverridePrefab) crosshairOverrideRequest = CrosshairUtils.RequestOverrideForBody(characterBody, crosshairOverridePrefab, CrosshairUtils.OverridePriority.Skill);
        }
        public override void OnExit()
        {
            EndScopeParamsOverride(0f);
            RemoveOverlay(0f);
            crosshairOverrideRequest?.Dispose();
            base.OnExit();
        }

        /// <summary>
        /// Both scope overrides ignore transitionDuration and only store or clear
        /// activeCameraParams, so the camera itself never changes. The game's scope states push
        /// these parameters onto the character's camera target and blend them in and out over that
        /// duration.
        /// </summary>
        public void StartScopeParamsOverride(float transitionDuration) => activeCameraParams = cameraParams;
        public void EndScopeParamsOverride(float transitionDuration) => activeCameraParams = null;
        public void AddOverlay(float transitionDuration)
        {
            if (scopeOverlayPrefab && overlayController == null)
                overlayController = HudOverlayManager.AddOverlay(gameObject, new OverlayCreationParams { prefab = scopeOverlayPrefab, childLocatorEntry = "ScopeContainer" });
        }
        public void RemoveOverlay(float transitionDuration)
        {
            if (overlayController == null) return;
            HudOverlayManager.RemoveOverlay(overlayController);
            overlayController = null;
        }
        public override InterruptPriority GetMinimumInterruptPriority() => InterruptPriority.Skill;
    }

    /// <summary>Raises the scope over its duration, then goes to the active scope (handing on the skill that started it).</summary>
    public class BaseWindUp : BaseScopeState
    {
        public float baseDuration = 0.2f, duration;
        public string enterSoundString = "";

        public override void OnEnter()
        {
            base.OnEnter();
            duration = baseDuration / Mathf.Max(attackSpeedStat, 0.01f);
            Util.PlaySound(enterSoundString, gameObject);
        }
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            if (!isAuthority || fixedAge < duration) return;
            var next = GetNextState();
            if (next != null) next.activatorSkillSlot = activatorSkillSlot;
            outer.SetNextState(next);
        }
        public virtual BaseActive GetNextState() => new BaseActive();
    }

    /// <summary>The scope is up: the primary is overridden (also after it changes) until the scope button is let go.</summary>
    public class BaseActive : BaseScopeState
    {
        public SkillDef primaryOverride;
        public LoopSoundDef loopSound;
        public LoopSoundManager.SoundLoopPtr loopPtr;
        public GenericSkill overriddenSkill;

        public override void OnEnter()
        {
            base.OnEnter();
            if (loopSound) loopPtr = LoopSoundManager.PlaySoundLoopLocal(gameObject, loopSound);
            var primary = skillLocator ? skillLocator.primary : null;
            if (primary)
            {
                TryOverrideSkill(primary);
                primary.onSkillChanged += TryOverrideSkill;
            }
            var animator = GetModelAnimator();
            if (animator) animator.SetBool(mecanimBoolName, true);
        }

        /// <summary>Puts the primary override on the skill, once.</summary>
        public void TryOverrideSkill(GenericSkill skill)
        {
            if (!skill || overriddenSkill || !primaryOverride) return;
            overriddenSkill = skill;
            skill.SetSkillOverride(this, primaryOverride, GenericSkill.SkillOverridePriority.Contextual);
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            if (isAuthority && !IsKeyDownAuthority()) outer.SetNextState(GetNextState());
        }
        public virtual BaseWindDown GetNextState() => new BaseWindDown();

        public override void OnExit()
        {
            if (loopPtr.isValid) LoopSoundManager.StopSoundLoopLocal(loopPtr);
            var primary = skillLocator ? skillLocator.primary : null;
            if (primary) primary.onSkillChanged -= TryOverrideSkill;
            if (overriddenSkill) overriddenSkill.UnsetSkillOverride(this, primaryOverride, GenericSkill.SkillOverridePriority.Contextual);
            var animator = GetModelAnimator();
            if (animator) animator.SetBool(mecanimBoolName, false);
            base.OnExit();
        }
    }

    /// <summary>Lowers the scope over its duration, then returns to the main state.</summary>
    public class BaseWindDown : BaseScopeState
    {
        public float baseDuration = 0.2f, duration;
        public string enterSoundString = "";

        public override void OnEnter()
        {
            base.OnEnter();
            duration = baseDuration / Mathf.Max(attackSpeedStat, 0.01f);
            Util.PlaySound(enterSoundString, gameObject);
        }
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            if (isAuthority && fixedAge >= duration) outer.SetNextStateToMain();
        }
    }
}

namespace EntityStates.Railgunner.Weapon
{
    using EntityStates.Railgunner.Reload;

    /// <summary>
    /// The sniper shot: a bullet that may pierce (only the world stops it), may spend the secondary's stock, pushes
    /// its shooter back and can queue the reload.
    /// </summary>
    public class BaseFireSnipe : GenericBulletBaseState
    {
        public GameObject crosshairOverridePrefab;
        public CrosshairUtils.OverrideRequest crosshairOverrideRequest;
        public float critDamageMultiplier = 1.5f, piercingDamageCoefficientPerTarget = 1f, selfKnockbackForce;
        public string animationLayerName = "", animationStateName = "", animationPlaybackRateParam = "";
        public bool queueReload = true, isPiercing, useSecondaryStocks;
        public bool wasMiss = true, wasAtLeastOneWeakpoint;

        public override void OnEnter()
        {
            if (crosshairOverridePrefab) crosshairOverrideRequest = CrosshairUtils.RequestOverrideForBody(characterBody, crosshairOverridePrefab, CrosshairUtils.OverridePriority.PrioritySkill);
            if (useSecondaryStocks && skillLocator && skillLocator.secondary) skillLocator.secondary.DeductStock(1);
            base.OnEnter();
            PlayAnimation(animationLayerName, animationStateName, animationPlaybackRateParam, duration);
        }

        public override BulletAttack GenerateBulletAttack(Ray aimRay)
        {
            var bullet = base.GenerateBulletAttack(aimRay);
            bullet.sniper = true;
            bullet.falloffModel = BulletAttack.FalloffModel.None;
            if (isPiercing) bullet.stopperMask = LayerIndex.world.mask;
            bullet.modifyOutgoingDamageCallback = (BulletAttack b, ref BulletAttack.BulletHit hit, DamageInfo info) =>
            {
                wasMiss = false;
                if (hit.isSniperHit) { info.damage *= critDamageMultiplier; wasAtLeastOneWeakpoint = true; }
                b.damage *= piercingDamageCoefficientPerTarget;
            };
            return bullet;
        }

        public override void OnFireBulletAuthority(Ray aimRay)
        {
            if (characterMotor && selfKnockbackForce != 0f) characterMotor.ApplyForce(-aimRay.direction * selfKnockbackForce);
            if (queueReload)
            {
                var reload = EntityStateMachine.FindByCustomName(gameObject, "Reload");
                if (reload) reload.SetNextState(new Reloading());
            }
        }

        /// <summary>The state the backpack machine takes after a shot; none in the stand-in.</summary>
        public virtual EntityState InstantiateBackpackState() => null;

        public override void OnExit()
        {
            crosshairOverrideRequest?.Dispose();
            base.OnExit();
        }
    }
}

namespace EntityStates.Railgunner.Reload
{
    /// <summary>The reload machine's resting state.</summary>
    public class Waiting : BaseState { }

    /// <summary>After a timed reload: the next shot may take the bonus damage once.</summary>
    public class Boosted : BaseState
    {
        public float bonusDamageCoefficient = 1f;
        public bool consumed;
        public float GetBonusDamage() => consumed ? 0f : bonusDamageCoefficient * damageStat;
        public void ConsumeBoost()
        {
            consumed = true;
            outer.SetNextState(new Waiting());
        }
    }

    /// <summary>
    /// The active reload: lasts duration; pressing primary inside the boost window (give or take the grace
    /// period) refills the primary and boosts, pressing outside fails; at the end the primary is refilled.
    /// </summary>
    public class Reloading : BaseState
    {
        public float baseDuration = 1f, boostWindowDelay = 0.5f, boostWindowDuration = 0.2f, boostGracePeriod = 0.05f;
        public float duration, adjustedBoostWindowDelay, adjustedBoostWindowDuration;
        public SkillDef primaryOverride;
        public GameObject overlayPrefab;
        public string overlayChildLocatorEntry = "";
        public string enterSoundString = "", failSoundString = "", endNoBoostSoundString = "", boostSoundString = "";
        public List<ActiveReloadBarController> reloadUiList = new List<ActiveReloadBarController>();
        public OverlayController overlayController;
        public bool hasAttempted;

        public override void OnEnter()
        {
            base.OnEnter();
            float speed = Mathf.Max(attackSpeedStat, 0.01f);
            duration = baseDuration / speed;
            adjustedBoostWindowDelay = boostWindowDelay / speed;
            adjustedBoostWindowDuration = boostWindowDuration / speed;
            if (primaryOverride && skillLocator && skillLocator.primary) skillLocator.primary.SetSkillOverride(this, primaryOverride, GenericSkill.SkillOverridePriority.Contextual);
            if (overlayPrefab)
            {
                overlayController = HudOverlayManager.AddOverlay(gameObject, new OverlayCreationParams { prefab = overlayPrefab, childLocatorEntry = overlayChildLocatorEntry });
                foreach (var instance in overlayController.instancesList)
                    if (instance) reloadUiList.AddRange(instance.GetComponentsInChildren<ActiveReloadBarController>(true));
            }
            Util.PlaySound(enterSoundString, gameObject);
        }

        public bool IsInBoostWindow() =>
            fixedAge >= adjustedBoostWindowDelay - boostGracePeriod && fixedAge <= adjustedBoostWindowDelay + adjustedBoostWindowDuration + boostGracePeriod;

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            float progress = duration > 0f ? fixedAge / duration : 1f;
            foreach (var bar in reloadUiList) { bar.SetTValue(progress); bar.SetIsWindowActive(IsInBoostWindow()); }
            if (!isAuthority) return;
            if (!hasAttempted && inputBank && inputBank.skill1.justPressed && AttemptBoost()) return;
            if (progress >= 1f)
            {
                Util.PlaySound(endNoBoostSoundString, gameObject);
                RefillPrimary();
                outer.SetNextState(new Waiting());
            }
        }

        /// <summary>One try per reload: inside the window it refills and boosts, outside it marks the bar failed.</summary>
        public bool AttemptBoost()
        {
            hasAttempted = true;
            if (IsInBoostWindow())
            {
                Util.PlaySound(boostSoundString, gameObject);
                RefillPrimary();
                outer.SetNextState(new Boosted());
                return true;
            }
            Util.PlaySound(failSoundString, gameObject);
            foreach (var bar in reloadUiList) bar.SetWasFailure(true);
            return false;
        }

        public void RefillPrimary() { if (skillLocator && skillLocator.primary) skillLocator.primary.Reset(); }

        public override void OnExit()
        {
            if (primaryOverride && skillLocator && skillLocator.primary) skillLocator.primary.UnsetSkillOverride(this, primaryOverride, GenericSkill.SkillOverridePriority.Contextual);
            if (overlayController != null) HudOverlayManager.RemoveOverlay(overlayController);
            overlayController = null;
            reloadUiList.Clear();
            base.OnExit();
        }
    }
}

namespace RoR2.UI
{
    /// <summary>The reload bar on the HUD: holds its progress, whether the window is open and whether the try failed.</summary>
    public class ActiveReloadBarController : MonoBehaviour
    {
        public float t;
        public bool isWindowActive, wasFailure;
        /// <summary>
        /// These setters only store the value and draw nothing. The game's reload bar uses them to
        /// move its fill and to show the boost window and a failed try on the HUD.
        /// </summary>
        public void SetTValue(float value) => t = value;
        public void SetIsWindowActive(bool value) => isWindowActive = value;
        public void SetWasFailure(bool value) => wasFailure = value;
    }
}

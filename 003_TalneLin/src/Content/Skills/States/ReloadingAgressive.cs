/*
 * Runs the Torpor active reload, which FireSnipeTorpor starts when the primary runs dry. A
 * progress bar fills over the duration. One press of the primary button inside the boost window
 * queues a high-priority FireSnipeTorpor on the Weapon machine. A press outside the window, or no
 * press by the end, strips every primary and secondary stock. When progress reaches 1 the state
 * moves to Waiting.
 */
using EntityStates;
using EntityStates.Railgunner.Reload;
using EntityStates.Railgunner.Weapon;
using DralaTo;
using HG;
using R2API.Networking;
using RoR2;
using RoR2.Audio;
using RoR2.HudOverlay;
using RoR2.Networking;
using RoR2.Orbs;
using RoR2.Projectile;
using RoR2.Skills;
using RoR2.UI;
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Content.Skills.States
{
    public class ReloadingAgressive : Reloading
    {
        public CrosshairUtils.OverrideRequest crosshairOverrideRequest;
        public GameObject crosshairOverridePrefab;
        public bool pushedButton;
        public bool playedSound;

        public override void OnEnter()
        {
            primaryOverride = Torpor.scriptableObject.MiscSkillDefs[1];
            this.overlayPrefab = Torpor.reloadOverlayPrefab;
            this.overlayChildLocatorEntry = "CrosshairExtras";
            this.failSoundString = "Play_railgunner_m2_reload_basic";
            this.endNoBoostSoundString = "Play_railgunner_m2_reload_fail";
            this.boostWindowDuration = 0.25f;
            // The base window delay is drawn again between 0.5 and 0.65 s on every reload.
            this.boostWindowDelay = UnityEngine.Random.Range(0.5f, 0.65f);
            this.boostGracePeriod = 0.015f;
            this.baseDuration = 1f;
            crosshairOverridePrefab = Torpor.overrideCrosshair;
            if (base.skillLocator.primary)
            {
                // Removes the primary override that ActiveScopeTorpor uses, before the base entry
                // logic runs.
                base.skillLocator.primary.UnsetSkillOverride(this, Torpor.scriptableObject.MiscSkillDefs[0], GenericSkill.SkillOverridePriority.Contextual);
            }
            base.OnEnter();
            if (crosshairOverridePrefab)
            {
                crosshairOverrideRequest = CrosshairUtils.RequestOverrideForBody(base.characterBody, crosshairOverridePrefab, CrosshairUtils.OverridePriority.Skill);
            }
        }

        public override void Update()
        {
            base.Update();

            // Plays a one-time cue just before the window opens, once fixedAge passes
            // adjustedBoostWindowDelay minus the 0.015 s grace period. For example, this is at
            // 0.585 s when the delay is 0.6 s.
            if (!this.playedSound && this.adjustedBoostWindowDelay - this.fixedAge < this.boostGracePeriod)
            {
                this.playedSound = true;

                Util.PlaySound("Play_engi_seekerMissile_HUD_close", this.outer.gameObject);
            }

            // Only the first press counts, and presses during the first fixed step are ignored.
            if (this.inputBank.skill1.justPressed && pushedButton == false && this.fixedAge > Time.fixedDeltaTime)
                AttemptBoost();
        }

        public override void FixedUpdate()
        {
            // fixedAge is advanced here by hand. Example: with a duration of 1, progress is 0.5
            // after 0.5 s, and the state ends once progress reaches 1.
            base.fixedAge += Time.fixedDeltaTime;
            float reloadProgress = this.duration > 0f ? (base.fixedAge / this.duration) : 0f;

            foreach (ActiveReloadBarController activeReloadBarController in this.reloadUiList)
            {
                activeReloadBarController.SetTValue(reloadProgress);
                activeReloadBarController.SetIsWindowActive(base.IsInBoostWindow());
            }
            if (this.duration <= 0f || reloadProgress >= 1f)
            {
                Util.PlaySound(this.endNoBoostSoundString, base.gameObject);
                this.outer.SetNextState(new Waiting());
            }
            if(this.inputBank.skill1.justPressed && pushedButton == false && this.fixedAge > Time.fixedDeltaTime)
                AttemptBoost();
        }

        public override void OnExit()
        {
            if (crosshairOverrideRequest != null)
            {
                crosshairOverrideRequest.Dispose();
            }
            // Ending without any press counts as a failed reload and drops the stocks of both
            // skills.
            if (!pushedButton)
            {
                base.skillLocator.primary.RemoveAllStocks();
                base.skillLocator.secondary.RemoveAllStocks();
            }
            base.OnExit();
        }

        public bool AttemptBoost()
        {
            // This is set before the window check, so a missed press also uses up the single
            // attempt.
            pushedButton = true;
            if (this.IsInBoostWindow())
            {
               var weaponStateMachine = EntityStateMachine.FindByCustomName(base.outer.gameObject, "Weapon");

                // A hit queues a PrioritySkill snipe on the Weapon machine. This reload keeps
                // running until Waiting, and stocks are left as they are.
                weaponStateMachine.SetNextState(new FireSnipeTorpor(true));
                return true;
            }
                 base.skillLocator.primary.RemoveAllStocks();
                base.skillLocator.secondary.RemoveAllStocks();
            foreach (ActiveReloadBarController activeReloadBarController in this.reloadUiList)
            {
                activeReloadBarController.SetWasFailure(true);
            }		
            
            return false;
        }
    }
}

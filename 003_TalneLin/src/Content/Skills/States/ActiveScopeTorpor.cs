/*
 * Runs the scoped phase of the Torpor sniper. On entry it swaps in Torpor's camera, crosshair,
 * overlay, loop sound and a primary skill override, and then lets the inherited scope state set
 * itself up. On exit it undoes each of those pieces by hand. Leaving the scope always hands off to
 * WindDownScopeTorpor.
 */
using EntityStates;
using EntityStates.Railgunner.Scope;
using EntityStates.Railgunner.Weapon;
using DralaTo;
using R2API.Networking;
using RoR2;
using RoR2.Audio;
using RoR2.Navigation;
using RoR2.Skills;
using RoR2.UI;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Content.Skills.States
{
    public class ActiveScopeTorpor : BaseActive
    {
        public override void OnEnter()
        {
            // These fields are filled before base.OnEnter so that the inherited entry code runs
            // with Torpor's assets and the replacement primary skill.
            cameraParams = Torpor.cameraParams;
            loopSound = SpikestripContentBase.AddressablesLoad<LoopSoundDef>("95cebc5fd9fc83444937c4e509ab9453");
            crosshairOverridePrefab = Torpor.overrideCrosshair;
            scopeOverlayPrefab = Torpor.scopeOverlayPrefab;
            primaryOverride = Torpor.scriptableObject.MiscSkillDefs[0];
            base.OnEnter();
        }

        public override BaseWindDown GetNextState()
        {
            return new WindDownScopeTorpor();
        }

        public override void OnExit()
        {
            if (loopPtr.isValid)
            {
                LoopSoundManager.StopSoundLoopLocal(loopPtr);
            }
            // The handler is detached from the primary skill so that this finished state no longer
            // reacts to that skill's changes.
            GenericSkill genericSkill = base.skillLocator != null ? base.skillLocator.primary : null;
            if (genericSkill)
            {
                genericSkill.onSkillChanged -= base.TryOverrideSkill;
            }
            if (overriddenSkill)
            {
                overriddenSkill.UnsetSkillOverride(this, primaryOverride, GenericSkill.SkillOverridePriority.Contextual);
            }
            base.EndScopeParamsOverride(0f);
            Animator modelAnimator = base.GetModelAnimator();
            if (modelAnimator)
            {
                modelAnimator.SetBool(BaseScopeState.mecanimBoolName, false);
            }
            base.RemoveOverlay(0f);
            if (crosshairOverrideRequest != null)
            {
                crosshairOverrideRequest.Dispose();
            }
        }
    }
}

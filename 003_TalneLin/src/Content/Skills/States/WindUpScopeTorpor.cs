/*
 * A Railgunner scope wind-up that fills the base state's overlay, sound, crosshair and camera
 * fields with Torpor's assets and then hands over to ActiveScopeTorpor.
 */
using EntityStates;
using EntityStates.Railgunner.Scope;
using DralaTo;
using JetBrains.Annotations;
using R2API;
using RoR2;
using UnityEngine;

namespace TalneLin.Content.Skills.States
{
    public class WindUpScopeTorpor : BaseWindUp
    {
        public override void OnEnter()
        {
            // These fields are set before base.OnEnter, which reads them.
            base.scopeOverlayPrefab = Torpor.scopeOverlayPrefab;
            this.enterSoundString = "Play_railgunner_m2_scope_in";
            base.crosshairOverridePrefab = SpikestripContentBase.AddressablesLoad<GameObject>("8323d172701659846b133b5a84b01111");
            base.cameraParams = Torpor.cameraParams;
            baseDuration = 0.1f;
            base.OnEnter();
        }

        public override BaseActive GetNextState()
        {
            return new ActiveScopeTorpor();
        }
    }
}

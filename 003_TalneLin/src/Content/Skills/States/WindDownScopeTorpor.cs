/*
 * Plays the short exit from the Torpor scope, setting the scope-out sound, Torpor's overlay and
 * camera parameters, a crosshair loaded by key and a 0.2 s duration before the inherited wind-down
 * runs.
 */
using EntityStates;
using EntityStates.Railgunner.Scope;
using EntityStates.Railgunner.Weapon;
using DralaTo;
using HG;
using R2API.Networking;
using RoR2;
using RoR2.HudOverlay;
using RoR2.Navigation;
using RoR2.Skills;
using RoR2.UI;
using UnityEngine;

namespace TalneLin.Content.Skills.States
{
    public class WindDownScopeTorpor : BaseWindDown
    {
        public override void OnEnter()
        {
            base.scopeOverlayPrefab = Torpor.scopeOverlayPrefab;
            this.enterSoundString = "Play_railgunner_m2_scope_out";
            base.crosshairOverridePrefab = SpikestripContentBase.AddressablesLoad<GameObject>("68aca88fb0a2954408252bc25017e154");
            base.cameraParams = Torpor.cameraParams;
            this.baseDuration = 0.2f;
            base.OnEnter();
        }
    }
}

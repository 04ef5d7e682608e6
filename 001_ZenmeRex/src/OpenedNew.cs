/*
 * Open phase of a body: entry plays the reveal animation and an opening sound, and once the body
 * is both out of combat and out of danger the authority switches to ClosedNew.
 */
using EntityStates;
using RoR2;
using R2API;
using RoR2.Networking;
using UnityEngine;
using UnityEngine.Networking;

namespace ZenmeRex {
    public class OpenedNew : BaseState {
        public override void OnEnter() {
            base.OnEnter();
            this.PlayAnimation("Body", "HiddenToRevealed");
            Util.PlaySound("Play_minorConstruct_attack_bodyOpen", base.gameObject);
        }
        public override void FixedUpdate() {
            base.FixedUpdate();
            if (base.characterBody.outOfCombat && base.characterBody.outOfDanger && base.isAuthority) {
                outer.SetNextState(new ClosedNew());
            }
        }
    }
}

/*
 * Plays the reveal animation and the body-open sound. The authority returns to Closed once the
 * body is both out of combat and out of danger.
 */
using EntityStates;
using RoR2;
using UnityEngine;

namespace TalneLin.Content.Monsters.States
{
    public class Opened : BaseState
    {
        public override void OnEnter()
        {
            base.OnEnter();
            PlayAnimation("Body", "HiddenToRevealed");
            Util.PlaySound("Play_minorConstruct_attack_bodyOpen", base.gameObject);
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            if (base.isAuthority && base.characterBody.outOfCombat && base.characterBody.outOfDanger)
            {
                outer.SetNextState(new Closed());
                return;
            }
        }


    }
}

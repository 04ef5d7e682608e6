/*
 * Puts the construct into a shielded, hidden posture. On entry it reads the first buff of the
 * SigmaConstruct content and, on the server only, adds it to the body. It also shows the model's
 * Shield child. Each fixed step on the authority checks for combat or danger and switches to
 * Opened when either is present. Exit removes the buff, recalculates stats and hides the shield.
 */
using EntityStates;
using DralaTo;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Content.Monsters.States
{
    public class Closed : BaseState
    {
        public BuffDef buffDef;

        public override void OnEnter()
        {

            // Read before base.OnEnter, so the buff is known by the time the add and the shield
            // toggle run. Index 0 assumes the content lists at least one buff.
            buffDef = SpikestripContentBase<SigmaConstruct>.instance.scriptableObject.Buffs[0];

            base.OnEnter();

            base.PlayAnimation("Body", "RevealedToHidden");
            Util.PlaySound("Play_minorConstruct_hide", base.gameObject);

            if (buffDef)
            {
                if (NetworkServer.active)
                {
                    base.characterBody.AddBuff(buffDef);
                }
            }

            Transform shield = base.FindModelChild("Shield");
            if (shield)
            {
                shield.gameObject.SetActive(true);
            }
        }
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // Leaves as soon as the body is in combat or in danger, which is the opposite of the
            // condition Opened uses to come back here.
            if (base.isAuthority && (!base.characterBody.outOfCombat || !base.characterBody.outOfDanger))
            {
                outer.SetNextState(new Opened());
                return;
            }
        }
        public override void OnExit()
        {
            base.OnExit();
            if (buffDef)
            {
                if (NetworkServer.active)
                {
                    base.characterBody.RemoveBuff(buffDef);
                    // Recalculated straight away so the stat changes from the removed buff apply
                    // without waiting for the body's next update.
                    base.characterBody.RecalculateStats();
                }
            }

            Transform shield = base.FindModelChild("Shield");
            if (shield)
            {
                shield.gameObject.SetActive(false);
            }
        }
    }
}

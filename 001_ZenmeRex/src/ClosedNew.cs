/*
 * Holds a construct in a hidden, shielded pose while it is out of combat and out of danger. On
 * entry, it takes the first buff listed in SigmaConstruct's scriptableObject, plays the hide
 * animation and sound, adds that buff on the server and shows the "Shield" child. It switches to
 * OpenedNew as soon as combat or danger resumes. On exit, it removes the buff and hides the
 * shield.
 */
using BepInEx;
using RoR2;
using UnityEngine;
using MonoMod.Cil;
using Mono.Cecil.Cil;
using R2API.Networking.Interfaces;
using R2API.Networking;
using TalneLin.Content.Items;
using DralaTo;
using HG;
using On.EntityStates.Captain.Weapon;
using EntityStates;
using System.Reflection.Emit;
using R2API;
using MonoMod.RuntimeDetour;
using System.Security.Permissions;
using RoR2.Networking;
using TalneLin.Content.Monsters;
using UnityEngine.Networking;
using EntityStates.VoidJailer;
using TalneLin.Content.Interactibles;
using HarmonyLib;

namespace ZenmeRex
{
    public class ClosedNew : BaseState
    {
        public BuffDef buffDef;
        public override void OnEnter()
        {
            // This is read before base.OnEnter, and the Buffs array must hold at least one entry.
            buffDef = SpikestripContentBase<SigmaConstruct>.instance.scriptableObject.Buffs[0];
            base.OnEnter();
            PlayAnimation("Body", "RevealedToHidden");
            Util.PlaySound("Play_minorConstruct_hide", gameObject);
            // Buff changes are made only on the server, which replicates them to clients.
            if (buffDef && NetworkServer.active)
            {
                characterBody.AddBuff(buffDef);
            }
            var shield = FindModelChild("Shield");
            if (shield)
            {
                shield.gameObject.SetActive(true);
            }
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // Either flag turning false is enough to leave the hidden state.
            if (!characterBody.outOfCombat || !characterBody.outOfDanger)
            {
                // Only the authority changes state; the state machine propagates the change to
                // other peers.
                if (isAuthority)
                {
                    outer.SetNextState(new OpenedNew());
                }
            }
        }


        public override void OnExit()
        {
            base.OnExit();
            if (buffDef && NetworkServer.active)
            {
                // This removes one stack, matching the single AddBuff in OnEnter, so repeated
                // entries and exits do not accumulate the buff.
                characterBody.RemoveBuff(buffDef);
            }
            var shield = FindModelChild("Shield");
            if (shield)
            {
                shield.gameObject.SetActive(false);
            }
        }
    }
}

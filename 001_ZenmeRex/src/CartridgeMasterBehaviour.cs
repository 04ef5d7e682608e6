/*
 * Lets a character absorb incoming timed debuffs and damage-over-time while its master holds at
 * least one Voiditem. Init installs four hooks. The inventory hook adds or destroys this component
 * on the master to match the item count. The DoT and timed-buff hooks ask TryConsumeDot or
 * TryConsumeDebuff whether the victim's master carries the component; if so, OnDebuffConsumed runs
 * and the original call is skipped. Each absorption may grant BLESSING and counts toward ten, at
 * which point one Voiditem is swapped for VoidItemConsumed.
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
using GarviRio;

namespace ZenmeRex
{
    public class CartridgeMasterBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Absorptions since the last swap; it runs from 0 to 9 between calls because it resets on
        /// reaching 10.
        /// </summary>
        public int currentConsumedDebuffsCount;
        /// <summary>
        /// Owning master, set when the inventory hook adds the component; OnDebuffConsumed reads
        /// its body and inventory.
        /// </summary>
        public CharacterMaster master;
        /// <summary>
        /// Must run once before any absorption can happen; until then the component is never added
        /// and no incoming effect is intercepted.
        /// </summary>
        public static void Init()
        {
            On.RoR2.CharacterMaster.OnInventoryChanged += CharacterMaster_OnInventoryChanged;
            On.RoR2.DotController.InflictDot_refInflictDotInfo += DotController_InflictDot_refInflictDotInfo;
            On.RoR2.CharacterBody.AddTimedBuff_BuffDef_float_int += CharacterBody_AddTimedBuff_BuffDef_float_int;
            On.RoR2.CharacterBody.AddTimedBuff_BuffDef_float += CharacterBody_AddTimedBuff_BuffDef_float;
        }

        private static void CharacterMaster_OnInventoryChanged(On.RoR2.CharacterMaster.orig_OnInventoryChanged orig, CharacterMaster self)
        {
            // The original runs first, so the item count read below already reflects the new
            // inventory.
            orig(self);
            var stack = self.inventory.GetItemCount(DralaTo.SpikestripContentBase<GarviRio.Voiditem>.instance.ItemDef);
            var behaviour = self.GetComponent<CartridgeMasterBehaviour>();
            if(stack > 0)
            {
                if(!behaviour)
                {
                    behaviour = self.gameObject.AddComponent<CartridgeMasterBehaviour>();
                    behaviour.master = self;
                    behaviour.enabled = true;
                }
            }
            else if(behaviour)
            {
                // Destroy is deferred to the end of the frame, so a swap that empties the stack
                // still finishes the current OnDebuffConsumed call.
                GameObject.Destroy(behaviour);
            }
        }

        private static void DotController_InflictDot_refInflictDotInfo(On.RoR2.DotController.orig_InflictDot_refInflictDotInfo orig, ref InflictDotInfo inflictDotInfo)
        {
            // When this returns true, the original is never called and the DoT is not applied at
            // all.
            if (TryConsumeDot(inflictDotInfo)) return;
            orig(ref inflictDotInfo);
        }

        private static void CharacterBody_AddTimedBuff_BuffDef_float_int(On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float_int orig, CharacterBody self, BuffDef buffDef, float duration, int maxStacks)
        {
            // A true result drops the buff entirely; only timed additions pass through here.
            if (TryConsumeDebuff(self, buffDef)) 
                return;
            orig(self, buffDef, duration, maxStacks);
        }
        private static void CharacterBody_AddTimedBuff_BuffDef_float(On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float orig, CharacterBody self, BuffDef buffDef, float duration)
        {
            if (TryConsumeDebuff(self, buffDef))
                return;
            orig(self, buffDef, duration);
        }

        public static bool TryConsumeDebuff(CharacterBody body, BuffDef buffDef)
        {
            // Non-debuff buffs and bodies without a master always fall through to the original
            // call.
            if (buffDef && buffDef.isDebuff && body && body.master && body.master.TryGetComponent<CartridgeMasterBehaviour>(out var behaviour))
            {
                behaviour.OnDebuffConsumed();
                return true;
            }
            return false;
        }

        public static bool TryConsumeDot(InflictDotInfo inflictDotInfo)
        {
                // A missing victim object yields a null body, so the check below fails and the DoT
                // proceeds normally.
                var victimBody = inflictDotInfo.victimObject ? inflictDotInfo.victimObject.GetComponent<CharacterBody>() : null;
                // No check is made on the DoT type, so any DoT on a protected victim is absorbed.
                if(victimBody && victimBody.master && victimBody.master.TryGetComponent<CartridgeMasterBehaviour>(out var behaviour))
                {
                    behaviour.OnDebuffConsumed();
                    return true;
                }
            return false;
        }

        public void OnDebuffConsumed()
        {
            var body = master.GetBody();
            // With no live body, nothing happens and nothing is counted, although the caller has
            // already dropped the effect.
            if(!body)
                return;
            var pos = body.corePosition;
            // The chance is 10 percent, and passing the master lets its luck adjust the roll.
            if (Util.CheckRoll(10f, body.master))
            {
                master.inventory.GiveItem(SpikestripContentBase<BLESSING>.instance.ItemDef);
                var pickup = PickupCatalog.FindPickupIndex(SpikestripContentBase<BLESSING>.instance.ItemDef.itemIndex);
                GenericPickupController.SendPickupMessage(master, pickup);
                EffectManager.SpawnEffect(Voiditem.Blessed, new EffectData() { origin = pos}, true);
            }
            // This effect and the sound play on every absorption, whether or not the roll
            // succeeded.
            EffectManager.SpawnEffect(Voiditem.woolieEffect, new EffectData() { origin = pos }, true);
            Util.PlaySound("Play_UI_podSteamBurst", gameObject);
            // Pre-increment compares the new value, so the swap happens on the 10th absorption.
            if (++currentConsumedDebuffsCount >= 10)
            {
                currentConsumedDebuffsCount = 0;
                // Only one stack is removed, so with several stacks the component stays and
                // counting starts again from 0.
                master.inventory.RemoveItem(Voiditem.instance.ItemDef);
                master.inventory.GiveItem(VoidItemConsumed.instance.ItemDef);
                CharacterMasterNotificationQueue.PushItemTransformNotification(master, Voiditem.instance.ItemDef.itemIndex, VoidItemConsumed.instance.ItemDef.itemIndex, CharacterMasterNotificationQueue.TransformationType.Default);
            }
        }
    }
}

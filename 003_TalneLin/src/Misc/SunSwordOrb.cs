/*
 * Delivers a delayed burn. A one-second orb flies to the target and, if the target still has a
 * body, inflicts a StrongerBurn damage-over-time credited to attackerBody.
 */
using KinematicCharacterController;
using TalneLin.Content.Items;
using RoR2;
using RoR2.Orbs;
using UnityEngine;

namespace TalneLin.Misc
{
    public class SunSwordOrb : Orb
    {
        /// <summary>
        /// Multiplies the attacker's damage into the burn's total. For example, 10 damage gives a
        /// total of 150.
        /// </summary>
        public static float sunSwordDamageMult = 15f;
        public CharacterBody attackerBody;

        public override void Begin()
        {
            base.duration = 1f;
            EffectData effectData = new EffectData
            {
                scale = 1f,
                origin = origin,
                start = origin,
                rotation = Util.QuaternionSafeLookRotation(target.transform.position - origin),
                genericFloat = base.duration
            };
            effectData.SetHurtBoxReference(target);
            EffectManager.SpawnEffect(SunSword.effect, effectData, true);
            base.Begin();
        }

        public override void OnArrival()
        {
            base.OnArrival();
            // A target destroyed during the flight gets nothing, and no sound plays.
            if (!target || !target.healthComponent || !target.healthComponent.body)
            {
                return;
            }
            InflictDotInfo inflictDotInfo = new InflictDotInfo
            {
                victimObject = target.healthComponent.body.gameObject,
                attackerObject = attackerBody.gameObject,
                totalDamage = attackerBody.damage * sunSwordDamageMult,
                dotIndex = DotController.DotIndex.StrongerBurn,
                damageMultiplier = 15f,
                duration = 1.5f
            };
            Util.PlaySound("Play_merc_R_slicingBlades_throw", target.gameObject);
            DotController.InflictDot(ref inflictDotInfo);
        }
    }
}

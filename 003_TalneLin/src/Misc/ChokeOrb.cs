/*
 * Carries the choke zone's hits from target to target as a chain of short orbs. Each orb flies for
 * 0.2 s with a visual effect. On arrival it damages the target and pulls it toward the zone
 * center. When the friendly-fire rules block damage, it instead spends one stack of the zone buff
 * to pull the target without damage. It then takes the next live entry off the shared
 * futureTargets list and launches a new orb, so the chain ends when the list is empty.
 */
using HG;
using TalneLin.Components;
using System.Collections.Generic;
using UnityEngine;
using RoR2.Orbs;
using RoR2.HudOverlay;
using R2API.Networking.Interfaces;
using UnityEngine.Networking;
using RoR2;
using R2API.Networking;

namespace TalneLin.Misc
{
    public class ChokeOrb : Orb
    {
        public static float damageCoef = 1.5f;
        public static float baseForce = 1f;
        public static float massForceBonusMult = 2f;
        /// <summary>
        /// Holds the remaining targets in order. The same list instance is passed to each next orb
        /// and consumed from its front.
        /// </summary>
        public List<HurtBox> futureTargets;
        public ChokeMainZone chokeMainZone;
        public override void Begin()
        {
            base.duration = 0.2f;
            EffectData effectData = new EffectData
            {
                scale = 1f,
                origin = origin,
                start = origin,
                rotation = Util.QuaternionSafeLookRotation(target.transform.position - origin),
                genericFloat = base.duration
            };
            effectData.SetHurtBoxReference(target);
            EffectManager.SpawnEffect(Content.Skills.MageChokeArea.scriptableObject.Effects[0], effectData, true);
            base.Begin();
        }

        public override void OnArrival()
        {
            base.OnArrival();
            // Without a zone or its attacker, the chain stops here even if targets remain.
            if (chokeMainZone && chokeMainZone.attackerBody)
            {
                if(target && target.healthComponent && target.healthComponent.body)
                {
                    int multiChokeBonus = 0;
                    // Counts zone characters within crush range of the target (the Crushing
                    // keyword), and removes destroyed ones in place, with i stepped back after
                    // each removal.
                    for (int i = 0; i < chokeMainZone.allCharacters.Count; i++)
                        if (chokeMainZone.allCharacters[i])
                        {
                            // Squared distances are compared, which avoids a square root. Each
                            // counted character adds 25% damage.
                            if ((chokeMainZone.allCharacters[i].gameObject.transform.position - target.transform.position).sqrMagnitude < chokeMainZone.crushRange * chokeMainZone.crushRange)
                                multiChokeBonus++;
                        }
                        else
                        {
                            chokeMainZone.allCharacters.RemoveAt(i);
                            i--;
                        }
                    // Mass defaults to 2 when the target has no Rigidbody, and the pull force
                    // scales linearly with mass.
                    float mass = 2f;
                    if (target.healthComponent.gameObject.GetComponent<Rigidbody>())
                        mass = target.healthComponent.gameObject.GetComponent<Rigidbody>().mass;

                    if (FriendlyFireManager.ShouldDirectHitProceed(target.healthComponent, chokeMainZone.attackerBody.teamComponent.teamIndex))
                    {
                        Vector3 toZone = chokeMainZone.transform.position - target.healthComponent.gameObject.transform.position;
                        // Example: with 2 characters in crush range, the multiplier is 1 + 2 ×
                        // 0.25 = 1.5, so damage is attacker damage × 1.5 × 1.5. A target 30 m away
                        // with mass 100 gets a pull of min(30, 20) × 1 × 100 × 2 = 4000 toward the
                        // zone.
                        DamageInfo damageInfo = new DamageInfo
                        {
                            damage = chokeMainZone.attackerBody.damage * damageCoef * (1 + (multiChokeBonus * 0.25f)),
                            crit = chokeMainZone.attackerBody.RollCrit(),
                            inflictor = chokeMainZone.attackerBody.gameObject,
                            attacker = chokeMainZone.attackerBody.gameObject,
                            force = toZone.normalized * (Mathf.Min(toZone.magnitude, 20f) * baseForce * (mass * massForceBonusMult)),
                            position = target.transform.position,
                            procCoefficient = 1f,
                            damageType = DamageType.Generic,
                            damageColorIndex = DamageColorIndex.Poison,
                        };
                        target.healthComponent.TakeDamage(damageInfo);
                        // Damage is applied directly, so the global on-hit events are raised by
                        // hand to let item effects react.
                        GlobalEventManager.instance.OnHitEnemy(damageInfo, target.healthComponent.gameObject);
                        GlobalEventManager.instance.OnHitAll(damageInfo, target.healthComponent.gameObject);
                    }
                    else if(target.healthComponent.body.HasBuff(Content.Skills.MageChokeArea.scriptableObject.buffs[0]))
                    {
                        target.healthComponent.body.RemoveBuff(Content.Skills.MageChokeArea.scriptableObject.buffs[0]);
                        Vector3 toZone = chokeMainZone.transform.position - target.healthComponent.gameObject.transform.position;
                        target.healthComponent.TakeDamageForce(toZone.normalized * (Mathf.Min(toZone.magnitude, 20f) * baseForce * (mass * massForceBonusMult)), true, false);
                    }

                    Util.PlaySound("Play_item_proc_novaonheal_spawn", target.gameObject);
                    if (futureTargets.Count > 0)
                    {
                        // Destroyed hurt boxes at the front of the list are dropped. If none are
                        // left, the chain ends with no new orb.
                        while (!futureTargets[0])
                        {
                            futureTargets.Remove(futureTargets[0]);
                            if (futureTargets.Count == 0)
                                return;
                        }
                        ChokeOrb orb = new ChokeOrb();
                        // The next orb starts at this target, so the chain hops from target to
                        // target.
                        orb.origin = target.transform.position;
                        orb.target = futureTargets[0];
                        futureTargets.Remove(futureTargets[0]);
                        orb.futureTargets = futureTargets;
                        orb.chokeMainZone = chokeMainZone;
                        OrbManager.instance.AddOrb(orb);
                    }
                } else if (futureTargets.Count > 0)
                {
                    while (!futureTargets[0])
                    {
                        futureTargets.Remove(futureTargets[0]);
                        if (futureTargets.Count == 0)
                            return;
                    }
                    ChokeOrb orb = new ChokeOrb();
                    orb.origin = origin;
                    orb.target = futureTargets[0];
                    futureTargets.Remove(futureTargets[0]);
                    orb.futureTargets = futureTargets;
                    orb.chokeMainZone = chokeMainZone;
                    OrbManager.instance.AddOrb(orb);
                }
            }
        }
    }
}

/*
 * Implements Weave's bounce. When a FireWeave bullet hits, the shooter's client sends
 * ApplyWeaveDebuffNetworkMessage to the server. The server launches a WeaveOrb from the hit body
 * to every other body carrying the Weave buff, and then gives the hit body that buff for 4 s. Each
 * WeaveOrb flies for 0.2 s and, on arrival, deals its fixed damage to the target unless the target
 * shares the attacker's team.
 */
using RoR2.Orbs;
using UnityEngine.Networking;
using R2API.Networking.Interfaces;
using RoR2;
using UnityEngine;
using TalneLin.Content.Skills.States;

namespace TalneLin.Misc
{
    public class WeaveOrb : Orb
    {
        /// <summary>
        /// This is a flat damage amount, not a coefficient. The message handler overwrites it with
        /// the computed bounce damage.
        /// </summary>
        public float damage = 1.5f;
        public CharacterBody attackerBody;
        public bool isCrit;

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
            EffectManager.SpawnEffect(Content.Skills.Weave.scriptableObject.Effects[1], effectData, true);
            base.Begin();
        }

        public override void OnArrival()
        {
            base.OnArrival();
            if (target && target.healthComponent && target.healthComponent.body && target.healthComponent.body.teamComponent)
            {
                if (attackerBody)
                {
                    // Same-team targets take nothing, so a bounce orb does not harm the attacker's
                    // teammates.
                    if (target.healthComponent.body.teamComponent.teamIndex != attackerBody.teamComponent.teamIndex)
                    {
                        DamageInfo damageInfo = new DamageInfo
                        {
                            damage = damage,
                            crit = isCrit,
                            inflictor = attackerBody.gameObject,
                            attacker = attackerBody.gameObject,
                            force = Vector3.zero,
                            position = target.transform.position,
                            procCoefficient = 1f,
                            damageType = DamageType.Generic,
                            damageColorIndex = DamageColorIndex.Poison
                        };
                        target.healthComponent.TakeDamage(damageInfo);
                        // Damage is applied directly, so the on-hit events are raised here to let
                        // item effects react.
                        GlobalEventManager.instance.OnHitEnemy(damageInfo, target.healthComponent.gameObject);
                        GlobalEventManager.instance.OnHitAll(damageInfo, target.healthComponent.gameObject);
                    }
                }
            }
        }
    }

    public class ApplyWeaveDebuffNetworkMessage : INetMessage, ISerializableObject
    {
        public GameObject attacker;
        public GameObject target;
        public float damage;

        /// <summary>
        /// Fields are read in the order Serialize writes them (attacker, target, damage), and the
        /// two methods must stay in step.
        /// </summary>
        public void Deserialize(NetworkReader reader)
        {
            attacker = reader.ReadGameObject();
            target = reader.ReadGameObject();
            damage = reader.ReadSingle();
        }

        public void OnReceived()
        {
            // Only the server creates orbs and buffs. A client receiving this message does
            // nothing.
            if (NetworkServer.active)
            {
                if (!target || !attacker)
                {
                    return;
                }
                CharacterBody attackerBody = attacker.GetComponent<CharacterBody>();
                if (!attackerBody)
                {
                    return;
                }
                // Example: an attacker with 20 damage gives 0.5 × 20 = 10 per bounce.
                float bounceDamage = FireWeave.damageCoefficientBounce * attackerBody.damage;
                CharacterBody body = target.GetComponent<CharacterBody>();
                if (body)
                {
                    System.Collections.Generic.List<HealthComponent> bonusTargets = new System.Collections.Generic.List<HealthComponent>(0);
                    foreach (HurtBox hurtBox in HurtBox.readOnlyBullseyesList)
                    {
                        // bonusTargets limits a body with several bullseye hurt boxes to one orb
                        // per hit, and the hit body itself is skipped.
                        if (hurtBox.healthComponent && hurtBox.healthComponent != body.healthComponent && hurtBox.healthComponent.body.HasBuff(Content.Skills.Weave.scriptableObject.buffs[0]) && !bonusTargets.Contains(hurtBox.healthComponent))
                        {

                            WeaveOrb orb = new WeaveOrb
                            {
                                damage = bounceDamage,
                                origin = target.transform.position,
                                target = hurtBox,
                                attackerBody = attackerBody

                            };
                            OrbManager.instance.AddOrb(orb);
                            bonusTargets.Add(hurtBox.healthComponent);
                        }
                    }
                    // Each hit gives the body a 4 s Weave buff, which makes it a bounce target for
                    // later hits by any Weave shooter.
                    body.AddTimedBuff(Content.Skills.Weave.scriptableObject.buffs[0], 4f);
                }
            }
        }

        public void Serialize(NetworkWriter writer)
        {
            // Game objects are written as network references, so both must be networked objects to
            // resolve on the server.
            writer.Write(attacker);
            writer.Write(target);
            writer.Write(damage);
        }
    }
}

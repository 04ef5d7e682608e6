/*
 * Runs a zone that, once Impact is called, fires volleys of chained ChokeOrbs at characters within
 * a radius and then removes itself. Impact runs on the server: it scales the tick count and
 * interval by the owner's attack speed and fires the first volley. After that, FixedUpdate
 * advances a stopwatch and fires another volley each time it passes tickTime, destroying the
 * object once ticksFired reaches maxTicks. Each volley keeps one hurt box per health component,
 * filters them by buff or friendly-fire rules, adds buffed forced targets, sorts them by distance
 * and splits them into chains. Instances stay in a static list from Start until OnDestroy.
 */
using TalneLin.Content.Skills;
using TalneLin.Core;
using TalneLin.Misc;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Serialization;

namespace TalneLin.Components
{
    public class ChokeMainZone : NetworkBehaviour
    {
        /// <summary>
        /// Volley limit. Impact overwrites it with baseMaxTicks times attack speed, truncated, so
        /// 10 × 1.25 = 12.5 becomes 12.
        /// </summary>
        public int maxTicks = 10;
        /// <summary>
        /// Seconds between volleys, set in Impact to baseTickTime / attack speed. At speed 2 this
        /// gives 0.5 s, and with 20 ticks the zone still lasts about 10 s.
        /// </summary>
        public float tickTime = 1f;
        public float radius = 20f;
        /// <summary>
        /// Incremented at the end of every FireTendrils call, including the first call made from
        /// Impact.
        /// </summary>
        public int ticksFired;
        /// <summary>
        /// Accumulates fixed delta time between volleys and is compared against tickTime.
        /// </summary>
        public float stopwatch;
        /// <summary>
        /// Maximum distance from a chain's last hurt box to the next link. It is compared as a
        /// squared distance, so 4 becomes 16.
        /// </summary>
        public float crushRange = 4f;
        /// <summary>
        /// Chooses how FindBounceTarget extends a chain: take the first in-range entry of the
        /// sorted list, or pick randomly among all in-range entries.
        /// </summary>
        public enum BounceType
        {
            CloseToCenter,
            Random
        }
        public BounceType bounceType = BounceType.Random;
        /// <summary>
        /// Bodies added to every volley while they carry the second skill buff. Each use removes
        /// one timed stack, so a body gets one extra volley per stack, even when it is outside the
        /// radius.
        /// </summary>
        public System.Collections.Generic.List<HealthComponent> forceTargets = new System.Collections.Generic.List<HealthComponent>(0);
        /// <summary>
        /// Rebuilt on every volley from the filtered hurt boxes plus the forced targets.
        /// </summary>
        public System.Collections.Generic.List<HealthComponent> allCharacters;
        public CharacterBody attackerBody;
        public GameObject destroyEffect;
        public static int baseMaxTicks = 10;
        public static float baseTickTime = 1f;
        public static System.Collections.Generic.List<ChokeMainZone> instances = new System.Collections.Generic.List<ChokeMainZone>(0);

        /// <summary>
        /// Set only by the server in Impact. FixedUpdate also requires NetworkServer.active, so
        /// only the server fires volleys.
        /// </summary>
        [SyncVar]
        public bool impactServer;
        /// <summary>
        /// Makes sure effectPrefab is spawned once, on the first impacted FixedUpdate.
        /// </summary>
        public bool impactLocal;
        public GameObject effectPrefab;

        /// <summary>
        /// Clients also run the rigidbody part: velocity is zeroed and gravity switched off, so the
        /// zone stays where it hit.
        /// </summary>
        public void Impact()
        {
            if (NetworkServer.active)
            {
                impactServer = true;
                maxTicks = (int)(baseMaxTicks * attackerBody.attackSpeed);
                tickTime = baseTickTime / attackerBody.attackSpeed;
                // This first volley counts as tick 1. With maxTicks 10, FixedUpdate fires ticks 2
                // to 10 before destroying the zone.
                FireTendrils();
            }
            var rigidbody = GetComponent<Rigidbody>();
            if (rigidbody)
            {
                rigidbody.velocity = Vector3.zero;
                rigidbody.useGravity = false;
            }
        }

        private void Start()
        {
            // The owning CharacterBody is resolved through the projectile's owner. Impact needs it
            // for attack speed, and FireTendrils needs it for the team check.
            attackerBody = GetComponent<RoR2.Projectile.ProjectileController>().owner.GetComponent<CharacterBody>();

            if (!attackerBody)
            {
                Destroy(gameObject);
            }

            ChokeMainZone.instances.Add(this);
        }

        private void OnDestroy()
        {
            ChokeMainZone.instances.Remove(this);

            // The return orb flies back to the owner only if the owner body still exists and has
            // authority.
            if (attackerBody && attackerBody.hasAuthority)
            {
                RoR2.Orbs.OrbManager.instance.AddOrb(new Misc.ChokeReturnOrb
                {
                    duration = 0.5f,
                    target = attackerBody.mainHurtBox,
                    origin = transform.position
                });
            }
        }

        private void FixedUpdate()
        {
            if ((impactServer && NetworkServer.active))
            {
                if (!impactLocal && effectPrefab)
                {
                    impactLocal = true;
                    EffectManager.SpawnEffect(effectPrefab, new EffectData
                    {
                        origin = transform.position,
                    }, true);
                }

                // Subtracting tickTime keeps the remainder, so intervals do not drift: 1.02 with a
                // tickTime of 1 leaves 0.02 toward the next volley.
                stopwatch += Time.fixedDeltaTime;
                if (stopwatch > tickTime)
                {
                    stopwatch -= tickTime;
                    FireTendrils();
                    // This is checked after firing, so the volley that reaches maxTicks still goes
                    // out before destruction.
                    if (ticksFired >= maxTicks)
                    {
                        if (destroyEffect)
                        {
                            var data = new EffectData
                            {
                                scale = 1f,
                                origin = transform.position,
                                start = transform.position,
                                rotation = Quaternion.identity
                            };
                            EffectManager.SpawnEffect(destroyEffect, data, true);
                        }
                        // Destroy takes effect at the end of the frame, and FixedUpdate can run
                        // more than once per frame. The large negative value keeps another volley
                        // from firing in between.
                        stopwatch = -100000f;
                        Destroy(gameObject);
                    }
                }
            }
        }

        // Tick in the beginning, then again for every multiple of tick time.
        public void FireTendrils()
        {
            var allColliders = Physics.OverlapSphere(transform.position, radius, LayerIndex.entityPrecise.mask);
            System.Collections.Generic.List<HurtBox> allHurtBoxes = new System.Collections.Generic.List<HurtBox>();


            // Collapses colliders to one hurt box per health component. A bullseye hurt box
            // replaces a non-bullseye one already stored for the same component.
            foreach (Collider collider in allColliders)
            {
                var hurtBox = collider.GetComponent<HurtBox>();

                if (hurtBox && hurtBox.healthComponent)
                {
                    bool dupeFound = false;

                    for (int i = 0; i < allHurtBoxes.Count; i++)
                    {
                        if (allHurtBoxes[i].healthComponent == hurtBox.healthComponent)
                        {
                            if (!allHurtBoxes[i].isBullseye && hurtBox.isBullseye)
                            {
                                allHurtBoxes[i] = hurtBox;
                            }
                            dupeFound = true;
                            break;
                        }
                    }

                    if (!dupeFound)
                    {
                        allHurtBoxes.Add(hurtBox);
                    }
                }
            }


            allCharacters = new System.Collections.Generic.List<HealthComponent>();
            // Remove invalid targets
            for (int i = 0; i < allHurtBoxes.Count; i++)
            {
                // A target is kept if it carries the first skill buff, regardless of team, or if
                // the friendly-fire rules allow a splash hit against the attacker's team.
                if (allHurtBoxes[i].healthComponent.body.HasBuff(MageChokeArea.scriptableObject.buffs[0]) || FriendlyFireManager.ShouldSplashHitProceed(allHurtBoxes[i].healthComponent, attackerBody.teamComponent.teamIndex))
                {
                    allCharacters.Add(allHurtBoxes[i].healthComponent);
                }
                else
                {
                    allHurtBoxes.Remove(allHurtBoxes[i]);
                    // Removal shifts the next element into index i, so i is stepped back to avoid
                    // skipping it.
                    i--;
                }
            }

            // Force target requeues
            foreach (var healthComponent in forceTargets)
            {
                // Forced targets are added only while they have a main hurt box and at least one
                // stack of the second buff.
                if (healthComponent.body.mainHurtBox && healthComponent.body.HasBuff(MageChokeArea.scriptableObject.buffs[1]))
                {
                    allHurtBoxes.Add(healthComponent.body.mainHurtBox);
                    allCharacters.Add(healthComponent);
                    healthComponent.body.RemoveOldestTimedBuff(MageChokeArea.scriptableObject.buffs[1]);
                }
            }

            PlasmaLog.Log("FireTendrils: Sorting " + allHurtBoxes.Count + " colliders", true);
            // Sorting puts the hurt box nearest the zone first, so each chain starts from the
            // closest unassigned target.
            allHurtBoxes = SortHurtBoxByDistance(allHurtBoxes);
            if (allHurtBoxes.Count > 0)
            {
                Util.PlayAttackSpeedSound("Play_voidJailer_m2_shoot", gameObject, 0.75f);
                // Each pass removes the chain head, and FindBounceTarget removes every link it
                // adds. Every entry therefore ends up in exactly one orb, and the loop ends once
                // the list is empty.
                while (allHurtBoxes.Count > 0)
                {
                    var currentOrbHurtBoxes = new System.Collections.Generic.List<HurtBox>();
                    var target = allHurtBoxes[0];

                    // Initial targeting
                    allHurtBoxes.Remove(target);
                    currentOrbHurtBoxes.Add(target);

                    // Find other targets we can bounce on to
                    FindBounceTarget(ref allHurtBoxes, ref currentOrbHurtBoxes);

                    ChokeOrb chokeOrb = new ChokeOrb();
                    chokeOrb.origin = transform.position;
                    // The first hurt box becomes the orb's immediate target, and the rest of the
                    // chain is handed over as futureTargets.
                    chokeOrb.target = currentOrbHurtBoxes[0];
                    currentOrbHurtBoxes.Remove(currentOrbHurtBoxes[0]);
                    chokeOrb.futureTargets = currentOrbHurtBoxes;
                    chokeOrb.chokeMainZone = this;

                    RoR2.Orbs.OrbManager.instance.AddOrb(chokeOrb);
                }
            }

            ticksFired++;
        }

        /// <summary>
        /// Builds a new list by insertion, ordered by distance from the zone, and skips a hurt box
        /// already placed. For distances 5, 2, 8, 3 the list grows [5], then [2,5], then [2,5,8],
        /// then [2,3,5,8].
        /// </summary>
        public System.Collections.Generic.List<HurtBox> SortHurtBoxByDistance(System.Collections.Generic.List<HurtBox> hurtBoxes)
        {
            PlasmaLog.Log("SortHurtBoxByDistance: Starting sort", true);
            System.Collections.Generic.List<HurtBox> returnedList = new System.Collections.Generic.List<HurtBox>();
            foreach (HurtBox hurtBox in hurtBoxes)
            {
                // First check
                if (returnedList.Count == 0)
                {
                    returnedList.Add(hurtBox);
                    continue;
                }
                for (int j = 0; j < returnedList.Count; j++)
                {
                    // Catch duplicates
                    if (returnedList[j] == hurtBox)
                    {
                        // The entry is already in the list, so it is not inserted again.
                        break;
                    }
                    // A target closer than the first entry goes in front.
                    if (j == 0 && (transform.position - hurtBox.transform.position).magnitude < (transform.position - returnedList[0].transform.position).magnitude)
                    {
                        returnedList.Insert(0, hurtBox);
                        break;
                    }
                    // If this is the last value we have to check and we didn't find anything to insert before, just insert at end.
                    if (j == returnedList.Count - 1)
                    {
                        returnedList.Add(hurtBox);
                        break;
                    }
                    // Is this target further away than the target we're iterating?
                    if ((transform.position - hurtBox.transform.position).magnitude > (transform.position - returnedList[j].transform.position).magnitude)
                    {
                        // Is it closer than the next value, or would the next value be the end of the list?
                        if ((transform.position - hurtBox.transform.position).magnitude < (transform.position - returnedList[j + 1].transform.position).magnitude)
                        {
                            // If so, insert after it
                            returnedList.Insert(j + 1, hurtBox);
                            break;
                        }
                    }
                }
            }
            // The per-entry distance log runs only when debugAll is set.
            if (PlasmaLog.debugAll)
            {
                PlasmaLog.Log("SortHurtBoxByDistance: Outputting results of sort", true);
                foreach (HurtBox hurtBox in returnedList)
                {
                    PlasmaLog.Log(hurtBox.gameObject.name + " for HealthComponent of " + hurtBox.healthComponent.gameObject.name + " at distance: " + (transform.position - hurtBox.transform.position).magnitude, true);
                }
                PlasmaLog.Log("SortHurtBoxByDistance: Done.", true);
            }
            return returnedList;
        }

        /// <summary>
        /// Extends the chain recursively from its last hurt box and moves each chosen link out of
        /// hurtBoxes. The pool shrinks with every call, so the recursion ends.
        /// </summary>
        public void FindBounceTarget(ref System.Collections.Generic.List<HurtBox> hurtBoxes, ref System.Collections.Generic.List<HurtBox> currentOrbHurtBoxes)
        {
            if (hurtBoxes.Count > 0)
            {
                var possibleTargets = new System.Collections.Generic.List<HurtBox>();
                // Find potential targets
                foreach (HurtBox target in hurtBoxes)
                {
                    if ((target.transform.position - currentOrbHurtBoxes[currentOrbHurtBoxes.Count - 1].transform.position).sqrMagnitude < crushRange * crushRange)
                    {
                        switch (bounceType)
                        {
                            // The list is sorted, so this takes the in-range target closest to the
                            // zone. Returning right after recursing matters because hurtBoxes was
                            // changed inside the foreach, and continuing that enumeration would
                            // throw.
                            case BounceType.CloseToCenter:
                                currentOrbHurtBoxes.Add(target);
                                hurtBoxes.Remove(target);
                                FindBounceTarget(ref hurtBoxes, ref currentOrbHurtBoxes);
                                return;
                            case BounceType.Random:
                                possibleTargets.Add(target);
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Random mode removes its pick only after enumeration has finished, so the list is
                // never changed mid-loop.
                if (bounceType == BounceType.Random)
                {
                    if (possibleTargets.Count > 0)
                    {
                        // The integer Range excludes its upper bound, so every index from 0 to
                        // Count − 1 can be picked.
                        var newTarget = possibleTargets[UnityEngine.Random.Range(0, possibleTargets.Count)];
                        currentOrbHurtBoxes.Add(newTarget);
                        hurtBoxes.Remove(newTarget);
                        FindBounceTarget(ref hurtBoxes, ref currentOrbHurtBoxes);
                    }
                }
            }
        }
    }
}

/*
 * Defines an item flagged as not enabled, at Tier3, whose holder's hits can chain the victim to a
 * random nearby non-player body and then pass damage between chained bodies. Init builds the chain
 * debuff and attaches an OnHitEnemy hook. The hook reads the attacker's LanternBehavior, which
 * owns the list of chained bodies, and stops early for attackers without one. On each hit the
 * game's own handler runs first, then a roll may add a new chain. Then, if the victim carries the
 * debuff, half the hit's damage and its force go to that attacker's listed bodies.
 */
using DralaTo;
using static GarviRioContent.Core.NoobBase;
using RoR2;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarviRio
{
    class Lantern : SpikestripItemBase<Lantern>
    {
        public override string ItemName => "Lantern Of the Damned";

        public override string ItemToken => "LANTERN";

        public override string ItemPickup => "Attacks have a small chance to chain enemies together";

        public override string ItemDescription => "Attacks have a small chance to cause chains to lash out at a nearby enemy, linking them together. Linked enemies share status effects, knockback, and % of damage dealt";

        public override string ItemLore => null;

        public override bool IsEnabled => false;

        public override ItemTier Tier => ItemTier.Tier3;

        public override Sprite ItemIconSprite => null;

        public override Type ItemBehaviour => typeof(LanternBehavior);

        public override bool ServerOnlyBehaviour => true;

        public override void AssignItemModels()
        {
            // The pickup model comes from the mod's asset bundle and goes through the shared
            // shader update before use. No display model is assigned here, and the display rules
            // below stay empty.
            GameObject lanternPrefab = NoobAssets.LoadAsset<GameObject>("BlueStar.prefab");

            this.ItemPickupModel = SpikestripContentBase.UpdateGameObjectShader(lanternPrefab, true);

        }
        public class LanternBehavior : CharacterBody.ItemBehavior
        {
            /// <summary>
            /// Bodies chained by this holder. They are only ever added, never removed, and each
            /// body is listed once.
            /// </summary>
            public List<CharacterBody> Buddies = new List<CharacterBody>();
        }
        public override void PopulateItemDisplayRules(R2API.ItemDisplayRuleDict itemDisplayRuleDict)
        {

        }
        public BuffDef chainedBuff;
        /// <summary>
        /// base.Init runs first. Then the debuff is built and added to the shared buff content
        /// list, and only after that is the hit hook attached, because the hook reads chainedBuff
        /// on every qualifying hit.
        /// </summary>
        public override void Init()
        {
            base.Init();
            chainedBuff = ScriptableObject.CreateInstance<BuffDef>();
            chainedBuff.buffColor = SpikestripContentBase.ColorRGB(2, 2, 2, 1);
            chainedBuff.iconSprite = null;
            chainedBuff.isDebuff = true;
            SpikestripContentBase.buffDefContent.Add(chainedBuff);
            On.RoR2.GlobalEventManager.OnHitEnemy += GlobalEventManager_OnHitEnemy;
        }

        private void GlobalEventManager_OnHitEnemy(On.RoR2.GlobalEventManager.orig_OnHitEnemy orig, GlobalEventManager self, DamageInfo damageInfo, UnityEngine.GameObject victim)
        {
            // The original handler runs on every hit, including hits from attackers that lack the
            // item, before any chaining logic.
            orig(self, damageInfo, victim);

            CharacterBody body = damageInfo.attacker ? damageInfo.attacker.GetComponent<CharacterBody>() : null;
            // Both lookups tolerate a missing attacker object. The behaviour is searched on the
            // attacker's own object, so only attackers whose object carries it get past the check
            // below.
            LanternBehavior attackerLantern = damageInfo.attacker ? damageInfo.attacker.GetComponent<LanternBehavior>() : null;
            // victimBody is taken without a null check, and it is dereferenced once the roll succeeds
            // or the buff check is reached.
            CharacterBody victimBody = victim.GetComponent<CharacterBody>();

            if (!body || !attackerLantern)
            {
                return;
            }

            // A 10 percent roll per hit, passed the attacker's master. On success the victim gets
            // the debuff even when no partner is found.
            if (Util.CheckRoll(10, body.master))
            {

                victimBody.AddBuff(chainedBuff);

                // Candidates are on any team except the player team, within 20 units of the
                // victim's core and in line of sight from it, so the victim itself may be among
                // them.
                BullseyeSearch bullseyeSearch = new BullseyeSearch
                {
                    teamMaskFilter = TeamMask.AllExcept(TeamIndex.Player),
                    filterByLoS = true,
                    maxDistanceFilter = 20,
                    searchOrigin = victimBody.corePosition,
                };

                bullseyeSearch.RefreshCandidates();
                List<HurtBox> results = new List<HurtBox>(bullseyeSearch.GetResults());
                if (results.Count > 0)
                {
                    // Picks a candidate by index. Its body gets the debuff and is added to this
                    // attacker's list, and the Contains check keeps each entry unique.
                    int rand = UnityEngine.Random.Range(0, results.Count - 1);
                    CharacterBody chainedBody = results[rand].healthComponent.body;

                    if (chainedBody)
                    {

                        chainedBody.AddBuff(chainedBuff);
                        if (!attackerLantern.Buddies.Contains(chainedBody))
                        {
                            attackerLantern.Buddies.Add(chainedBody);
                        }


                    }
                }
            }

            // Any hit on a chained victim forwards damage to every listed buddy other than the victim itself. For example, a
            // 100-damage hit deals 50 to each buddy and also applies the original hit's force to
            // each.
            if (victimBody.HasBuff(chainedBuff))
            {
                float percentDam = damageInfo.damage * 0.5f;
                DamageInfo forwardedDamage = new DamageInfo();
                forwardedDamage.damage = percentDam;

                foreach (CharacterBody buddy in attackerLantern.Buddies)
                {
                    // The victim is skipped so a body never forwards damage to itself.
                    // forwardedDamage sets only the amount, and every other DamageInfo field keeps
                    // its default.
                    if (buddy == victimBody)
                    {
                        continue;
                    }
                    buddy.healthComponent.TakeDamage(forwardedDamage);
                    buddy.healthComponent.TakeDamageForce(damageInfo, false, true);
                }
            }
        }
    }
}

/*
 * Checks, on a game started once and shared through TheGame.Started, how the Main plugin changes
 * items, monsters, elites and a shrine that other assemblies define. Each test spawns bodies with
 * TestBodies at its own far-off position, moves time forward with Engine.Step or Engine.Run, and
 * then asserts on stats, buffs, inventories, state machines or catalogs. Whatever a test spawned
 * is removed in a finally block. Internal items are found by catalog name through Item. Internal
 * static fields are read through GarviStatic, by reflection on the assembly that holds NoobBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DralaTo;
using DralaTo.Content;
using EntityStates;
using GarviRioContent.Core;
using RoR2;
using RoR2.ContentManagement;
using RoR2.Projectile;
using TalneLin.Content.Elites;
using TalneLin.Content.Interactibles;
using TalneLin.Content.Monsters;
using TalneLin.Content.Monsters.States;
using TalneLin.Content.Skills;
using UnityEngine;
using Xunit;
using ZenmeRex;
using Object = UnityEngine.Object;

namespace Mods.Tests
{
    /// <summary>ZenmeRex's changes to the other parts' content, from the start with the content switched on.</summary>
    public class ZenmeRexContentTests
    {
        // GarviRio's item classes are internal: their items are reached by catalog name, their statics by reflection.
        static ItemDef Item(string token) => ItemCatalog.GetItemDef(ItemCatalog.FindItemIndex("ITEM_" + token));
        /// <summary>
        /// GetType with true throws when the type name is not found, so a missing class fails the
        /// test at once. GetValue(null) reads a static field whether it is public or not.
        /// </summary>
        static object GarviStatic(string type, string field) => typeof(NoobBase).Assembly.GetType(type, true)
            .GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        /// <summary>
        /// Finds a state machine on the body's own object by its custom name, for example Hiding or
        /// Weapon.
        /// </summary>
        static EntityStateMachine Machine(CharacterBody body, string name) => EntityStateMachine.FindByCustomName(body.gameObject, name);

        /// <summary>Only ZenmeRex's shared pass gives the bloody stacks their bleed (once: 5 a stack), cooldown or not.</summary>
        [Fact]
        public void BloodyStacksGiveFiveBleedEachThroughTheSharedPassOnly()
        {
            // Reading Started makes sure the shared game is running before anything is spawned;
            // the value itself is thrown away.
            _ = TheGame.Started;
            var body = TestBodies.Spawn(TeamIndex.Player, new Vector3(-4000, 0, 100));
            try
            {
                var bloody = (BuffDef)GarviStatic("GarviRio.BloodyMask", "bloody");
                // Three stacks at 5 each make 15. The check is repeated after the cooldown buff is
                // added, and it must still be 15, so the bleed depends on the stack count alone.
                for (int i = 0; i < 3; i++) body.AddBuff(bloody);
                Assert.Equal(15f, body.bleedChance);
                body.AddTimedBuff((BuffDef)GarviStatic("GarviRio.BloodyMask", "bloodycd"), 5f);
                Assert.Equal(15f, body.bleedChance);
                // The pickup text must begin with this sentence once the item's text has been
                // changed.
                Assert.StartsWith("Gain a stacking chance to bleed enemies during combat.", Language.GetString(Item("BloodMask").pickupToken));
            }
            finally { TestBodies.Remove(body); }
        }

        /// <summary>The IL hook on RecalculateStats moves 0.4 x 0.9^(n-1) of max health into max shield, every pass alike.</summary>
        [Fact]
        public void TheConstructMovesHealthIntoShieldInsideRecalculateStats()
        {
            var game = TheGame.Started;
            var body = TestBodies.Spawn(TeamIndex.Player, new Vector3(-4000, 0, 200), maxHealth: 200f);
            try
            {
                // One stack moves 0.4 x 0.9^0 = 0.4 of 200, which is 80, into shield and leaves
                // 120 health.
                var construct = Item("SHIELDREMOVAL");
                body.inventory.GiveItem(construct);
                Assert.Equal(120f, body.maxHealth, 3);
                Assert.Equal(80f, body.maxShield, 3);
                // Two more passes must give the same 120 and 80. The move is worked out again in
                // each pass, so it does not pile up.
                body.RecalculateStats();
                body.RecalculateStats();
                Assert.Equal(120f, body.maxHealth, 3);
                Assert.Equal(80f, body.maxShield, 3);
                // With two stacks the fraction is 0.4 x 0.9 = 0.36: 72 goes to shield (200 x 0.36)
                // and 128 stays as health (200 x 0.64).
                body.inventory.GiveItem(construct);
                Assert.Equal(200f * 0.64f, body.maxHealth, 3);
                Assert.Equal(200f * 0.36f, body.maxShield, 3);
                // The IL hook writes this line when it cannot patch. Its absence from the log
                // means the patch went in.
                Assert.DoesNotContain(game.Log, l => l.Contains("Inperfect Construct IL failed!"));
            }
            finally { TestBodies.Remove(body); }
        }

        /// <summary>The cartridge's master counts what it swallows (debuffs through both AddTimedBuff overloads, and DoTs), each
        /// with a 10% chance of a Blessing; the 10th breaks it. GarviRio's own behaviour is gone from the body.</summary>
        [Fact]
        public void TheCartridgesMasterSwallowsTenDebuffsAndDotsThenBreaksIt()
        {
            _ = TheGame.Started;
            var at = new Vector3(-4000, 0, 300);
            var holder = TestBodies.Spawn(TeamIndex.Player, at);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(3, 0, 0));
            try
            {
                var cartridge = Item("AbyssalMedkit");
                holder.inventory.GiveItem(cartridge);
                // The counter sits on the master, not the body. The other assembly's nested
                // behaviour type ("+" in the reflection name) must not be on the body.
                var counter = holder.master.GetComponent<CartridgeMasterBehaviour>();
                Assert.NotNull(counter);
                Assert.Null(holder.GetComponent(typeof(NoobBase).Assembly.GetType("GarviRio.Voiditem+CartridgeBehavior", true)));
                // Replays the draws that the swallows are expected to make: ten rolls of Range(0,
                // 100), each below 10 counting as a Blessing. This relies on each swallow drawing
                // one number, in this order.
                int Blessings(int seed) { UnityEngine.Random.InitState(seed); return Enumerable.Range(0, 10).Count(_ => UnityEngine.Random.Range(0f, 100f) < 10f); }
                // The first seed from 0 to 99 that gives at least one Blessing, so that the
                // Blessing count checked later is not trivially zero.
                int seed = Enumerable.Range(0, 100).First(s => Blessings(s) > 0);
                int expected = Blessings(seed);
                // Resets the generator so that the ten swallows draw the same sequence
                // Blessings(seed) counted.
                UnityEngine.Random.InitState(seed);

                // Counted so far: 4 Slow60 plus 1 Cripple (through the overload with a stack
                // limit) plus 4 bleeds, which is 9. CloakSpeed is not a debuff, so it goes through
                // and is not counted.
                for (int i = 0; i < 4; i++) holder.AddTimedBuff(RoR2Content.Buffs.Slow60, 5f);
                holder.AddTimedBuff(RoR2Content.Buffs.Cripple, 5f, 3);
                holder.AddTimedBuff(RoR2Content.Buffs.CloakSpeed, 5f);
                for (int i = 0; i < 4; i++) DotController.InflictDot(holder.gameObject, enemy.gameObject, DotController.DotIndex.Bleed, 3f);
                Assert.False(holder.HasBuff(RoR2Content.Buffs.Slow60) || holder.HasBuff(RoR2Content.Buffs.Cripple));
                Assert.True(holder.HasBuff(RoR2Content.Buffs.CloakSpeed));
                // The bleeds were swallowed, so no DotController was ever created on the holder.
                Assert.Null(DotController.FindDotController(holder.gameObject));
                Assert.Equal(9, counter.currentConsumedDebuffsCount);
                Assert.Equal(1, holder.inventory.GetItemCount(cartridge));

                // The tenth swallow breaks the cartridge. It becomes the consumed item, and the
                // Blessings rolled on the way are added to the inventory.
                DotController.InflictDot(holder.gameObject, enemy.gameObject, DotController.DotIndex.Bleed, 3f);
                Assert.Equal(0, holder.inventory.GetItemCount(cartridge));
                Assert.Equal(1, holder.inventory.GetItemCount(Item("CARTRIDGECONSUMED")));
                Assert.Equal(expected, holder.inventory.GetItemCount(Item("BLESSING_NAME")));
                // Unity carries out Destroy at the end of the frame, so the counter component is
                // gone only after one step.
                Engine.Step();
                Assert.False(holder.master.GetComponent<CartridgeMasterBehaviour>());
                // With the counter gone, a debuff lands normally again.
                holder.AddTimedBuff(RoR2Content.Buffs.Slow60, 5f);
                Assert.True(holder.HasBuff(RoR2Content.Buffs.Slow60));
                Assert.Contains("Prevent <style=cIsUtility>10 debuffs</style> before breaking.", Language.GetString(cartridge.descriptionToken));
            }
            finally { TestBodies.Remove(holder, enemy); }
        }

        /// <summary>4 Blessings: +12% health, move speed, damage and attack speed, +12 crit (ZenmeRex's handler instead of
        /// GarviRio's), then +0.12 x level regen and +12% of the levelled base armor in the shared pass.</summary>
        [Fact]
        public void BlessingsRaiseStatsByThreePercentEach()
        {
            _ = TheGame.Started;
            var body = TestBodies.Spawn(TeamIndex.Player, new Vector3(-4000, 0, 400));
            try
            {
                // Sets known base values and recalculates, so the stats read next are the baseline
                // before any Blessings.
                body.baseArmor = 20f;
                body.baseRegen = 1f;
                body.RecalculateStats();
                float health = body.maxHealth, speed = body.moveSpeed, damage = body.damage, attackSpeed = body.attackSpeed, crit = body.crit;
                // Four Blessings at 3% each make 12%, so every multiplied stat is checked against
                // 1.12 times its baseline.
                body.inventory.GiveItem(Item("BLESSING_NAME"), 4);
                Assert.Equal(health * 1.12f, body.maxHealth, 3);
                Assert.Equal(speed * 1.12f, body.moveSpeed, 3);
                Assert.Equal(damage * 1.12f, body.damage, 3);
                Assert.Equal(attackSpeed * 1.12f, body.attackSpeed, 3);
                Assert.Equal(crit + 12f, body.crit, 3);
                // Regen is the base of 1 plus 0.12 per level; at level 1 that gives 1.12.
                Assert.Equal(1f + 0.12f * body.level, body.regen, 3);
                // 20 x 1.12 = 22.4, from the base armor set above.
                Assert.Equal(20f * 1.12f, body.armor, 3);
            }
            finally { TestBodies.Remove(body); }
        }

        /// <summary>The Sigma Construct with 900 base health rests in ClosedNew (its armor buff), opens in combat and closes out of
        /// it; its skills burrow and fire SigmaBeamNew, whose three beams keep their own timing and leave the body closed.</summary>
        [Fact]
        public void TheSigmaConstructRestsInClosedNewAndItsBeamFiresOnItsOwnTiming()
        {
            _ = TheGame.Started;
            var sigma = TestBodies.Spawn(TeamIndex.Monster, new Vector3(-4000, 0, 600), prefab: SigmaConstruct.instance.BodyPrefab);
            // The three muzzles come from the model's ChildLocator. Each target is placed 15 units
            // along its muzzle's up axis and has 1e6 health, so no beam can kill it.
            var muzzles = new[] { "Muzzle1", "Muzzle2", "Muzzle3" }.Select(n => sigma.modelLocator.modelTransform.GetComponent<ChildLocator>().FindChild(n)).ToArray();
            var targets = muzzles.Select(m => TestBodies.Spawn(TeamIndex.Player, m.position + m.up * 15f, prefab: TestBodies.PreciseBodyPrefab(), maxHealth: 1e6f)).ToArray();
            // The armor buff is the first entry in the monster's Buffs list.
            var armor = SigmaConstruct.instance.scriptableObject.Buffs[0];
            try
            {
                Assert.Equal(900f, sigma.maxHealth);
                Assert.Equal(900f, sigma.healthComponent.health);
                // It is open right after spawning. After 7.1 s without combat it has closed and
                // carries the armor buff.
                Assert.IsType<OpenedNew>(Machine(sigma, "Hiding").state);
                Engine.Run(7.1f);
                Assert.IsType<ClosedNew>(Machine(sigma, "Hiding").state);
                Assert.True(sigma.HasBuff(armor));

                Assert.Equal(typeof(Burrow), sigma.skillLocator.primary.skillDef.activationState.stateType);
                // With crit set to 0, every beam hit does the same damage, so the damage range
                // checked below holds.
                sigma.baseCrit = 0f;
                sigma.RecalculateStats();
                Assert.True(sigma.skillLocator.secondary.ExecuteIfReady());
                Engine.Step();
                Assert.IsType<SigmaBeamNew>(Machine(sigma, "Weapon").state);
                Assert.IsType<ClosedNew>(Machine(sigma, "Hiding").state);
                // Five seconds covers the whole beam, so the Weapon machine is back in Idle
                // afterwards.
                Engine.Run(5f);
                Assert.IsType<Idle>(Machine(sigma, "Weapon").state);
                // A shot every 0.1 s from each muzzle while the beams are on (0.5 s to 4.5 s), at 0.6 x damage; closed, it stays closed
                // until its hits put it in combat.
                Assert.All(targets, t => Assert.InRange(t.healthComponent.fullHealth - t.healthComponent.health, 38 * 0.6f * sigma.damage, 41 * 0.6f * sigma.damage));

                // One point of damage at the core puts it in combat. Two steps let the Hiding
                // machine react; it opens and drops the armor buff.
                sigma.healthComponent.TakeDamage(new DamageInfo { damage = 1f, position = sigma.corePosition });
                Engine.Step();
                Engine.Step();
                Assert.IsType<OpenedNew>(Machine(sigma, "Hiding").state);
                Assert.False(sigma.HasBuff(armor));
            }
            finally { TestBodies.Remove(targets.Append(sigma).ToArray()); }
        }

        /// <summary>The new states are content; the card is asked for again on the three stages that TalneLin's Init names.</summary>
        [Fact]
        public void TheSigmaConstructsNewStatesAreContentAndItsCardIsAskedForAgain()
        {
            _ = TheGame.Started;
            // Each new state type must be registered with the content manager.
            Assert.Contains(typeof(ClosedNew), ContentManager.entityStateTypes);
            Assert.Contains(typeof(OpenedNew), ContentManager.entityStateTypes);
            Assert.Contains(typeof(SigmaBeamNew), ContentManager.entityStateTypes);
            var sigma = SigmaConstruct.instance;
            // On each of the three stages, the director card appears exactly twice in its
            // category's list.
            foreach (var stage in new[] { "FBLScene", "forgottenhaven", "itskymeadow" })
                Assert.Equal(2, SpikestripExpansionDirectorHelper.monsterRequestDictionary[stage][sigma.scriptableObject.CharacterCategory].Count(c => c == sigma.DirectorCard));
        }

        [Fact]
        public void TorporsIconComesFromZenmeRexsBundle()
        {
            _ = TheGame.Started;
            // The bundle file sits next to ZenmeRex.dll; swapping the file name in the assembly's
            // path gives the bundle's path.
            var icon = AssetBundle.LoadFromFile(typeof(Main).Assembly.Location.Replace("ZenmeRex.dll", "zenmerexassets")).LoadAsset<Sprite>("texTorporIcon");
            Assert.NotNull(icon);
            // The very same sprite object must be used in all four places, not just an equal copy.
            Assert.Same(icon, Torpor.instance.SkillDef.icon);
            Assert.Same(icon, Torpor.scriptableObject.SkillIcon);
            Assert.Same(icon, Torpor.instance.VoidUnlockableDef.achievementIcon);
            Assert.Same(icon, Torpor.instance.VoidAchievementDef.achievedIcon);
        }

        [Fact]
        public void ThePotMobileComesToDryBasinSmallerWithItsSoundsAndAWeakerTrail()
        {
            _ = TheGame.Started;
            var pot = PotMobile.instance;
            // The pot's card must be in the Basic Monsters list for drybasin.
            Assert.Contains(pot.DirectorCard, SpikestripExpansionDirectorHelper.monsterRequestDictionary["drybasin"]["Basic Monsters"]);
            var sfx = pot.BodyPrefab.GetComponent<SfxLocator>();
            Assert.Equal(("Play_clayboss_walk_loop", "Stop_clayboss_walk_loop"), (sfx.aliveLoopStart, sfx.aliveLoopStop));
            // The model is scaled to 0.55 on every axis, and the trail deals 1 damage per second.
            Assert.Equal(Vector3.one * 0.55f, pot.BodyPrefab.GetComponent<ModelLocator>().modelTransform.localScale);
            Assert.Equal(1f, PotMobile.GooTrailPrefab.GetComponent<PotMobile.PotMobileDamageTrail>().damagePerSecond);
        }

        // ---- the elites and the shrine, as ZenmeRex's AfterContentLoaded leaves them ----

        /// <summary>After CombatDirector.Init each elite stands once in the tiers its setting calls for (tier one: the first and
        /// the honor tier; tier two: the second); the ramps went to R2API and the queue is empty; the shrine has no stage limit.</summary>
        [Fact]
        public void ElitesStandInTheirTiersTheirRampsReachR2ApiAndTheCloakedShrineHasNoLimit()
        {
            _ = TheGame.Started;
            // Finds the tier that holds a given built-in elite. Single throws if no tier holds it
            // or more than one does.
            CombatDirector.EliteTierDef Holding(EliteDef vanilla) => CombatDirector.eliteTiers.Single(t => t.eliteTypes.Contains(vanilla));
            // mix is the tier holding Fire (tier one), honor the one holding FireHonor, and pool
            // the one holding Poison (tier two).
            var (mix, honor, pool) = (Holding(RoR2Content.Elites.Fire), Holding(RoR2Content.Elites.FireHonor), Holding(RoR2Content.Elites.Poison));
            var elites = new (EliteDef def, SpikestripEliteTier tier, Texture ramp)[]
            {
                (WarpedElite.instance.EliteDef, WarpedElite.instance.Tier, WarpedElite.instance.EliteRampTexture),
                (PlatedElite.instance.EliteDef, PlatedElite.instance.Tier, PlatedElite.instance.EliteRampTexture),
                (CloakedElite.instance.EliteDef, CloakedElite.instance.Tier, CloakedElite.instance.EliteRampTexture),
                (RagingElite.instance.EliteDef, RagingElite.instance.Tier, RagingElite.instance.EliteRampTexture),
            };
            foreach (var (def, tier, ramp) in elites)
            {
                // Counting gives exactly 1 where the elite belongs and 0 elsewhere, so an elite
                // added twice or to the wrong tier fails.
                Assert.Equal(tier == SpikestripEliteTier.TierOne ? 1 : 0, mix.eliteTypes.Count(e => e == def));
                Assert.Equal(tier == SpikestripEliteTier.TierOne ? 1 : 0, honor.eliteTypes.Count(e => e == def));
                Assert.Equal(tier == SpikestripEliteTier.TierTwo ? 1 : 0, pool.eliteTypes.Count(e => e == def));
                // Only ramps that are a Texture2D are compared with R2API's entry. The raging
                // elite's key is then checked on its own.
                if (ramp is Texture2D) Assert.Same(ramp, R2API.EliteRamp.ramps[def]);
            }
            Assert.Contains(RagingElite.instance.EliteDef, R2API.EliteRamp.ramps.Keys);
            Assert.Empty(SpikestripEliteRamps.eliteRamps);
            // A maxSpawnsPerStage of -1 means the shrine has no per-stage limit.
            Assert.Equal(-1, CloakedShrine.instance.InteractableSpawnCard.maxSpawnsPerStage);
        }

        /// <summary>A body that starts with the cloaked affix is cloaked (and fast) for 20 s; a hit no longer cloaks.</summary>
        [Fact]
        public void ACloakedEliteIsCloakedFor20SecondsFromItsSpawnAndNotByItsHits()
        {
            _ = TheGame.Started;
            // Builds a master by hand, with an inventory, so that a body can be spawned from it on
            // the monster team.
            var masterObject = new GameObject("TestCloakedMaster");
            masterObject.AddComponent<Inventory>();
            var master = masterObject.AddComponent<CharacterMaster>();
            master.teamIndex = TeamIndex.Monster;
            master.bodyPrefab = TestBodies.CombatBodyPrefab();
            var elite = master.SpawnBody(new Vector3(-4000, 0, 900), Quaternion.identity);
            // The affix is added right after spawning, which counts as starting with it.
            elite.AddBuff(CloakedElite.instance.AffixBuff);
            var victim = TestBodies.Spawn(TeamIndex.Player, new Vector3(-4000, 0, 910), prefab: TestBodies.CombatBodyPrefab());
            try
            {
                Assert.True(elite.HasBuff(RoR2Content.Buffs.Cloak) && elite.HasBuff(RoR2Content.Buffs.CloakSpeed));
                // Still cloaked at 19.8 s and uncloaked at 20.2 s, which brackets the 20 s
                // duration.
                Engine.Run(19.8f);
                Assert.True(elite.HasBuff(RoR2Content.Buffs.Cloak) && elite.HasBuff(RoR2Content.Buffs.CloakSpeed));
                Engine.Run(0.4f);
                Assert.False(elite.HasBuff(RoR2Content.Buffs.Cloak) || elite.HasBuff(RoR2Content.Buffs.CloakSpeed));
                // OnHitEnemy is called directly with the elite as attacker; the hit must not give
                // it the cloak back.
                GlobalEventManager.instance.OnHitEnemy(new DamageInfo { attacker = elite.gameObject, damage = 1, procCoefficient = 1 }, victim.gameObject);
                Assert.False(elite.HasBuff(RoR2Content.Buffs.Cloak));
            }
            finally { TestBodies.Remove(elite, victim); }
        }

        /// <summary>A raging elite's death shrinks its ward to nothing and, instead of TalneLin's rain, starts ZenmeRex's spawner at
        /// the killer: 8 waves of 3 projectiles, 10 to 40 m around the killer, at 5 x the elite's damage.</summary>
        [Fact]
        public void ARagingElitesDeathRainsEightWavesOfThreeProjectilesAroundItsKiller()
        {
            _ = TheGame.Started;
            var at = new Vector3(-4000, 0, 1000);
            // A copy of the run behaviour prefab is created for this test and destroyed in the
            // finally block.
            var runBehaviour = Object.Instantiate(Base.SpikestripContentExpansionDef.runBehaviorPrefab);
            var elite = TestBodies.Spawn(TeamIndex.Monster, at, prefab: TestBodies.CombatBodyPrefab());
            var killer = TestBodies.Spawn(TeamIndex.Player, at + new Vector3(200, 0, 0), prefab: TestBodies.CombatBodyPrefab());
            var fired = new Dictionary<ProjectileController, Vector3>();
            GameObject spawnerObject = null;
            try
            {
                elite.AddBuff(RagingElite.instance.AffixBuff);
                // One step lets the affix's server behaviour set up its ward before the death.
                Engine.Step();
                var ward = elite.GetComponent<RagingElite.RageAffixBuffBehaviourServer>().affixRageWard.GetComponent<BuffWard>();
                // The damage is read before the death, because the projectiles are checked against
                // 5 times this value.
                float damage = elite.damage;
                // Suicide with the killer passed in makes the killer the attacker, and the spawner
                // goes to its position.
                elite.healthComponent.Suicide(killer.gameObject);
                Assert.Equal(0f, ward.radius);
                // No spawner of the other assembly's type may exist, and exactly one of the new
                // type must.
                Assert.Empty(Object.FindObjectsOfType<TalneLin.Components.RagingEliteProjectileSpawner>());
                var spawner = Object.FindObjectsOfType<RagingEliteProjectileSpawner>().Single();
                spawnerObject = spawner.gameObject;
                Assert.Equal(killer.corePosition, spawner.transform.position);
                Assert.Same(killer, spawner.targetBody);
                Assert.Equal(damage, spawner.ownerBodyDamage);

                // Over 150 frames, each projectile with this name is recorded once, at the
                // position where it first appears, and its damage is checked.
                for (int frame = 0; frame < 150; frame++)
                {
                    Engine.Step();
                    foreach (var p in Object.FindObjectsOfType<ProjectileController>().Where(p => p.name == "RagingDeathProjectile(Clone)" && !fired.ContainsKey(p)))
                    {
                        fired[p] = p.transform.position;
                        Assert.Equal(5f * damage, p.GetComponent<ProjectileDamage>().damage);
                    }
                }
                // Unity's null check is false once the spawner has destroyed itself after its
                // waves.
                Assert.False(spawner);
                // 8 waves of 3 projectiles make 24.
                Assert.Equal(24, fired.Count);
                // Only the horizontal distance (x and z) from the killer is measured, and it must
                // lie between 10 and 40.
                Assert.All(fired.Values, position => Assert.InRange(Vector2.Distance(new Vector2(position.x, position.z), new Vector2(killer.corePosition.x, killer.corePosition.z)), 10f, 40f));
            }
            finally
            {
                // Cleans up whatever the spawner left behind, then the run behaviour copy and the
                // bodies.
                foreach (var p in fired.Keys) if (p) Object.Destroy(p.gameObject);
                if (spawnerObject) Object.Destroy(spawnerObject);
                Object.DestroyImmediate(runBehaviour);
                TestBodies.Remove(elite, killer);
            }
        }
    }
}

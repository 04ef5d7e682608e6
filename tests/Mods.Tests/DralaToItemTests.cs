/*
 * Tests that start the game once through TheGame.Started, spawn bodies with TestBodies, give them
 * DralaTo items and move simulated time forward with Engine.Step or Engine.Run to check what each
 * item does. Hit drives damage the way a real attack does: the victim's health component takes the
 * damage first, then the global on-hit event runs, so on-hit item logic sees a hit that has
 * already landed. Expected values are worked out from stack counts and base damage, usually as an
 * arithmetic expression in the assertion itself. Each test removes its bodies, helper objects and
 * event handlers in a finally block, because the game, its catalogs and its static events are
 * shared by every test that follows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaTo;
using DralaTo.Content;
using EntityStates;
using R2API.Networking;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.Projectile;
using RoR2.Skills;
using RoR2.UI;
using TMPro;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Mods.Tests
{
    /// <summary>DralaTo's items, from the start, then driven through the game.</summary>
    public class DralaToItemTests
    {
        /// <summary>
        /// Applies one hit from attacker to victim and returns the DamageInfo, so a test can check
        /// what item hooks left in it afterwards (the Infinity Codex test relies on this).
        /// TakeDamage runs before OnHitEnemy, which is the order the game uses, so on-hit effects
        /// come after the damage and a killing blow is already dealt when they run.
        /// </summary>
        static DamageInfo Hit(CharacterBody attacker, CharacterBody victim, float damage, bool crit = false, float procCoefficient = 1f, ProcChainMask mask = default, DamageType type = DamageType.Generic)
        {
            // The hit lands at the victim's core position, so anything an item spawns at the hit
            // point, such as a coin droplet, appears at the victim.
            var info = new DamageInfo { attacker = attacker.gameObject, damage = damage, crit = crit, procCoefficient = procCoefficient, procChainMask = mask, damageType = type, position = victim.corePosition };
            victim.healthComponent.TakeDamage(info);
            GlobalEventManager.instance.OnHitEnemy(info, victim.gameObject);
            return info;
        }

        /// <summary>
        /// Checks that the content scan registered exactly these seven items with their names,
        /// tiers, expansion and models, and that Arson was scanned but not initialised.
        /// </summary>
        [Fact]
        public void TheScanInitsTheSevenItemsIntoTheGameAndLeavesArsonOut()
        {
            var game = TheGame.Started;
            // Display names are read back through Language, so a match also shows that each name
            // token was registered.
            var items = new (ItemDef def, string name, ItemTier tier)[]
            {
                (BlueLemurian.instance.ItemDef, "Smouldering Comet", ItemTier.Tier2), (Bracelet.instance.ItemDef, "Pewter Bracelet", ItemTier.Tier1),
                (DotProcs.instance.ItemDef, "Blood Orange", ItemTier.Tier3), (InfinityCodex.instance.ItemDef, "Infinity Codex", ItemTier.Tier3),
                (PainBox.instance.ItemDef, "Box of Agony", ItemTier.Lunar), (PermaSpike.instance.ItemDef, "Perma-Spike Factory", ItemTier.Tier3),
                (HealOnSkillUse.instance.ItemDef, "Sunrise Smoothie", ItemTier.Tier2),
            };
            foreach (var (def, name, tier) in items)
            {
                // Looking the def up again by its own index must return the same object; that only
                // holds once the def has been added to the item catalog.
                Assert.Same(def, ItemCatalog.GetItemDef(def.itemIndex));
                Assert.Equal(name, Language.GetString(def.nameToken));
                Assert.Equal(tier, def.deprecatedTier);
                // Every item requires the mod's expansion, so none of them can appear in a run
                // that does not have that expansion on.
                Assert.Same(Base.SpikestripContentExpansionDef, def.requiredExpansion);
                Assert.NotNull(def.pickupModelPrefab);
                // Each item logs one init line that carries its display name.
                Assert.Contains(game.Log, l => l.Contains("Initializing Items Module: " + name));
            }

            // Arson has an instance and sits in the processed list but not in the enabled list, so
            // its ItemDef stays null and its name is never logged.
            Assert.NotNull(Arson.instance);
            Assert.Contains(typeof(Arson), Base.processedContentTypes);
            Assert.DoesNotContain(typeof(Arson), Base.enabledContentTypes);
            Assert.Null(Arson.instance.ItemDef);
            Assert.DoesNotContain(game.Log, l => l.Contains("Arsonist's Satchel"));
        }

        // ---- BlueLemurian ----

        [Fact]
        public void BlueLemurianSummonsABoostedAllyWhoseKillsDropCoinsAndWhoDiesWithTheItem()
        {
            _ = TheGame.Started;
            // The owner is a player, and the ally shows up as a deployable in the owner's master
            // under the item's slot.
            var owner = TestBodies.Spawn(TeamIndex.Player, player: true);
            // The enemy stands at x = 60, and that x value is what picks out the coin its death
            // drops.
            var enemy = TestBodies.Spawn(TeamIndex.Monster, new Vector3(60, 0, 0));
            try
            {
                owner.inventory.GiveItem(BlueLemurian.instance.ItemDef);
                // A single step is enough for the item behaviour to notice the new stack and
                // summon the ally.
                Engine.Step();
                Assert.Equal(1, owner.master.GetDeployableCount(BlueLemurian.BlueLemurianDeployableSlot));
                var ally = owner.master.deployablesList.Single(d => d.slot == BlueLemurian.BlueLemurianDeployableSlot).deployable.GetComponent<CharacterMaster>();
                Assert.Equal(TeamIndex.Player, ally.teamIndex);
                // One stack gives 10 BoostDamage and 30 BoostHp; with the two stacks in the next
                // test these become 20 and 40, so both rise by 10 for each extra stack.
                Assert.Equal(10, ally.inventory.GetItemCount(RoR2Content.Items.BoostDamage));
                Assert.Equal(30, ally.inventory.GetItemCount(RoR2Content.Items.BoostHp));
                var allyBody = ally.GetBody();
                Assert.Equal("Blue Lemurian", allyBody.GetDisplayName());

                // 1e6 damage kills the enemy outright, and the killer is the ally's body rather
                // than the owner.
                Hit(allyBody, enemy, 1e6f);
                // The coin is found by its start height matching the enemy's y and its x being 60,
                // which keeps droplets left behind by other tests out of the match.
                var coin = Assert.Single(Object.FindObjectsOfType<PickupDropletController>(), d => d.startHeight == enemy.transform.position.y && d.transform.position.x == 60);
                Assert.Equal(PickupCatalog.FindPickupIndex("LunarCoin.Coin0"), coin.pickupIndex);
                // Destroyed straight away so later FindObjectsOfType searches do not pick it up.
                Object.Destroy(coin.gameObject);

                // Taking the item away kills the ally. Two steps give the kill time to happen and
                // the object time to be destroyed before the checks.
                owner.inventory.RemoveItem(BlueLemurian.instance.ItemDef);
                Engine.Step();
                Engine.Step();
                // Assert.False relies on Unity's bool conversion, which turns false once the
                // ally's object has been destroyed.
                Assert.False(ally);
                Assert.False(allyBody.healthComponent.alive);
                Assert.Equal(0, owner.master.GetDeployableCount(BlueLemurian.BlueLemurianDeployableSlot));
            }
            finally { TestBodies.Remove(owner, enemy); }
        }

        /// <summary>Only the ally's kills drop coins; a lost ally comes back 10 s later, boosted by the current stack.</summary>
        [Fact]
        public void BlueLemurianCoinsComeOnlyFromTheAllyAndTheAllyComesBackAfterTenSeconds()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player, player: true);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, new Vector3(70, 0, 0));
            try
            {
                // A kill by the owner, with no item and no ally, drops no coin at x = 70.
                Hit(owner, enemy, 1e6f);
                Assert.DoesNotContain(Object.FindObjectsOfType<PickupDropletController>(), d => d.transform.position.x == 70);

                owner.inventory.GiveItem(BlueLemurian.instance.ItemDef, 2);
                Engine.Step();
                // The filter on a live deployable picks out the one ally that is present.
                var first = owner.master.deployablesList.Single(d => d.deployable).deployable.GetComponent<CharacterMaster>();
                // TrueKill takes the ally out without leaving a corpse. At 9.9 s no replacement
                // exists yet; by 10.1 s one does, which places the respawn delay at 10 s.
                first.TrueKill();
                Engine.Run(9.9f);
                Assert.Equal(0, owner.master.GetDeployableCount(BlueLemurian.BlueLemurianDeployableSlot));
                Engine.Run(0.2f);
                var second = owner.master.deployablesList.Single(d => d.deployable).deployable.GetComponent<CharacterMaster>();
                // The respawn is a new master and not the old one revived, and it carries the
                // two-stack boosts, 20 and 40.
                Assert.NotSame(first, second);
                Assert.Equal(20, second.inventory.GetItemCount(RoR2Content.Items.BoostDamage));
                Assert.Equal(40, second.inventory.GetItemCount(RoR2Content.Items.BoostHp));
            }
            finally { TestBodies.Remove(owner, enemy); }
        }

        // ---- Bracelet ----

        [Fact]
        public void BraceletTurnsStoredHitsIntoCritDamageAndACritSpendsThem()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, new Vector3(10, 0, 0));
            try
            {
                // Two stacks. The first two hits have proc coefficient 1 and are stored; the third
                // has coefficient 0 and is not.
                owner.inventory.GiveItem(Bracelet.instance.ItemDef, 2);
                Hit(owner, enemy, 1f);
                Hit(owner, enemy, 1f);
                Hit(owner, enemy, 1f, procCoefficient: 0f);
                Engine.Step();
                // Two stored hits times two stacks times 0.1 on top of the base crit multiplier of
                // 2 gives 2 + 0.4 = 2.4 after the step recalculates stats.
                Assert.Equal(2f + 2 * 2 * 0.1f, owner.critMultiplier, 4);

                float before = enemy.healthComponent.health;
                // A 10-damage crit at 2.4x deals 24, so the stored hits apply to the crit that
                // uses them.
                Hit(owner, enemy, 10f, crit: true);
                Assert.Equal(24f, before - enemy.healthComponent.health, 3);
                Engine.Step();
                // After the crit and one stat recalculation the multiplier is back at 2, meaning
                // the stored hits were spent.
                Assert.Equal(2f, owner.critMultiplier, 4);
            }
            finally { TestBodies.Remove(owner, enemy); }
        }

        // ---- DotProcs ----

        [Fact]
        public void DotProcsLetsDotTicksProcOnHitAndBigHitsInflictTheOrangeDot()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            var burnt = TestBodies.Spawn(TeamIndex.Monster, new Vector3(10, 0, 0), maxHealth: 1e6f);
            var struck = TestBodies.Spawn(TeamIndex.Monster, new Vector3(14, 0, 0), maxHealth: 1e6f);
            try
            {
                // One stack. The burn below is applied straight through DotController, so the only
                // on-hit event comes from its tick.
                owner.inventory.GiveItem(DotProcs.instance.ItemDef);
                // A burn whose ticks hit for 5x the owner's damage: its first tick procs on-hit, which inflicts the orange DoT.
                DotController.InflictDot(burnt.gameObject, owner.gameObject, DotController.DotIndex.Burn, 1f, 50f);
                Assert.False(burnt.HasBuff(DotProcs.bloodOrangeBuff));
                // 0.24 s is enough for the burn's first tick to happen and to proc the orange DoT.
                Engine.Run(0.24f);
                Assert.True(burnt.HasBuff(DotProcs.bloodOrangeBuff));

                // A hit worth 3.9x the owner's damage does not inflict the orange DoT, while 4x
                // does, even at proc coefficient 0.5; that places the threshold at 4x the owner's
                // damage.
                Hit(owner, struck, owner.damage * 3.9f);
                Assert.False(struck.HasBuff(DotProcs.bloodOrangeBuff));
                Hit(owner, struck, owner.damage * 4f, procCoefficient: 0.5f);
                Assert.True(struck.HasBuff(DotProcs.bloodOrangeBuff));
                // Exactly one orange stack is present, and with proc coefficient 0.5 it lasts 1.5
                // s.
                var orange = Assert.Single(DotController.FindDotController(struck.gameObject).dotStackList, s => s.dotIndex == DotProcs.bloodOrangeDotIndex);
                Assert.Equal(1.5f, orange.totalDuration, 4);
            }
            finally { TestBodies.Remove(owner, burnt, struck); }
        }

        /// <summary>Without the item ticks proc nothing. With it, a DoT's ticks carry the proc chain of the hits that
        /// inflicted it (compounded while a stack of it lasts), and bleed's mark, so bleed ticks never inflict the orange DoT.</summary>
        [Fact]
        public void DotProcsKeepsEachDotsProcChainForItsTicks()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, new Vector3(12, 0, 0), maxHealth: 1e6f);
            var ticks = new List<DamageInfo>();
            // Records only DoT ticks against this enemy, identified by a dotIndex other than None.
            Action<DamageReport> record = r => { if (r.victimBody == enemy && r.damageInfo.dotIndex != DotController.DotIndex.None) ticks.Add(r.damageInfo); };
            GlobalEventManager.onServerDamageDealt += record;
            try
            {
                // Without the item, the ticks from a bleed have proc coefficient 0, so they cannot
                // proc anything.
                Hit(owner, enemy, 1f, type: DamageType.BleedOnHit);
                Engine.Run(0.3f);
                Assert.NotEmpty(ticks);
                Assert.All(ticks, t => Assert.Equal(0f, t.procCoefficient));

                // With two stacks, two bleeding hits carry different proc masks, Missile and
                // Thorns. The last tick carries coefficient 1 and both procs, so the masks of the
                // hits that fed the DoT stack up.
                owner.inventory.GiveItem(DotProcs.instance.ItemDef, 2);
                var missile = new ProcChainMask();
                missile.AddProc(ProcType.Missile);
                var thorns = new ProcChainMask();
                thorns.AddProc(ProcType.Thorns);
                Hit(owner, enemy, 1f, mask: missile, type: DamageType.BleedOnHit);
                Hit(owner, enemy, 1f, mask: thorns, type: DamageType.BleedOnHit);
                ticks.Clear();
                Engine.Run(0.3f);
                var tick = ticks.Last();
                Assert.Equal(1f, tick.procCoefficient);
                Assert.True(tick.procChainMask.HasProc(ProcType.Missile) && tick.procChainMask.HasProc(ProcType.Thorns));

                // A bleed with a 25x multiplier ticks far above the 4x threshold, yet it never
                // inflicts the orange DoT, because bleed ticks carry bleed's mark.
                DotController.InflictDot(enemy.gameObject, owner.gameObject, DotController.DotIndex.Bleed, 1f, 25f);
                Engine.Run(0.3f);
                Assert.False(enemy.HasBuff(DotProcs.bloodOrangeBuff));
            }
            finally
            {
                // Unsubscribed in finally so that the recorder does not keep collecting damage in
                // later tests.
                GlobalEventManager.onServerDamageDealt -= record;
                TestBodies.Remove(owner, enemy);
            }
        }

        // ---- InfinityCodex ----

        [Fact]
        public void InfinityCodexMultipliesDamageToLoggedMonstersAndRestoresTheDamageInfo()
        {
            _ = TheGame.Started;
            // The Lemurian prefab is used because it has DeathRewards with a log unlockable, which
            // the codex checks for.
            var lemurian = LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/LemurianBody");
            var owner = TestBodies.Spawn(TeamIndex.Player, player: true);
            var monster = TestBodies.Spawn(TeamIndex.Monster, new Vector3(10, 0, 0), prefab: lemurian);
            try
            {
                owner.inventory.GiveItem(InfinityCodex.instance.ItemDef, 2);
                // Grants the victim's log entry to the owner's profile, and the bonus depends on
                // that entry.
                owner.master.playerCharacterMasterController.networkUser.localUser.userProfile.GrantUnlockable(monster.GetComponent<DeathRewards>().logUnlockableDef);
                float before = monster.healthComponent.health;
                // With two stacks a 10-damage hit takes 20 health, yet the returned DamageInfo
                // still reads 10, so the multiplier is undone after the damage is dealt; the
                // colour index marks the hit as boosted.
                var info = Hit(owner, monster, 10f);
                Assert.Equal(20f, before - monster.healthComponent.health, 3);
                Assert.Equal(10f, info.damage);
                Assert.Equal(InfinityCodex.codexColorIndex, info.damageColorIndex);
            }
            finally { TestBodies.Remove(owner, monster); }
        }

        /// <summary>No bonus without the log entry, on bodies without a log, or for holders that are not players.</summary>
        [Fact]
        public void InfinityCodexNeedsAPlayerWithTheLogOfTheVictim()
        {
            _ = TheGame.Started;
            var lemurian = LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/LemurianBody");
            var player = TestBodies.Spawn(TeamIndex.Player, player: true);
            var ai = TestBodies.Spawn(TeamIndex.Player);
            var monster = TestBodies.Spawn(TeamIndex.Monster, new Vector3(10, 0, 0), prefab: lemurian);
            var plain = TestBodies.Spawn(TeamIndex.Monster, new Vector3(14, 0, 0));
            try
            {
                player.inventory.GiveItem(InfinityCodex.instance.ItemDef);
                ai.inventory.GiveItem(InfinityCodex.instance.ItemDef);
                float before = monster.healthComponent.health;
                // Before the log is granted the player's hit gets neither the codex colour nor the
                // bonus.
                Assert.Equal(DamageColorIndex.Default, Hit(player, monster, 10f).damageColorIndex);

                var profile = player.master.playerCharacterMasterController.networkUser.localUser.userProfile;
                profile.GrantUnlockable(monster.GetComponent<DeathRewards>().logUnlockableDef);
                // The AI holder hits after the player has the log. The 20 lost since before comes
                // from two plain hits of 10, the player's and the AI's, so the AI gets no bonus.
                Hit(ai, monster, 10f);
                Assert.Equal(20f, before - monster.healthComponent.health, 3);

                before = plain.healthComponent.health;
                // A body without a log gives no bonus even to a player who holds the item.
                Hit(player, plain, 10f);
                Assert.Equal(10f, before - plain.healthComponent.health, 3);
            }
            finally { TestBodies.Remove(player, ai, monster, plain); }
        }

        // ---- PainBox ----

        [Fact]
        public void PainBoxAddsArmorHidesHealthAndRefillsItWhenItGoes()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            // A bare HealthBar with a text component, bound to the owner's health, so the way the
            // item changes the bar can be checked.
            var barObject = new GameObject("TestHealthBar");
            var bar = barObject.AddComponent<HealthBar>();
            bar.currentHealthText = barObject.AddComponent<TextMeshProUGUI>();
            bar.source = owner.healthComponent;
            try
            {
                float armor = owner.armor;
                owner.inventory.GiveItem(PainBox.instance.ItemDef, 2);
                // Two stacks add 50 armor on top of whatever the owner already had.
                Assert.Equal(armor + 50f, owner.armor);

                var hc = owner.healthComponent;
                // Real health drops to a quarter, but the bar values report a full fraction while
                // the stored health stays at a quarter.
                hc.health = hc.fullHealth / 4f;
                var values = hc.GetHealthBarValues();
                Assert.Equal(1f, values.healthFraction, 4);
                Assert.Equal(hc.fullHealth / 4f, hc.health);
                bar.UpdateHealthbar(0f);
                // The health text turns into "???", the shield bar is switched off and the
                // trailing bar uses the item's sprite.
                Assert.Equal("???", bar.currentHealthText.text);
                Assert.False(bar.barInfoCollection.shieldBarInfo.enabled);
                Assert.Same(PainBox.instance.painBoxHealthbarSprite, bar.barInfoCollection.trailingOverHealthbarInfo.sprite);

                // Taking every stack away removes the armor at once and shows the true 0.25
                // fraction again; one step later health is refilled to full.
                owner.inventory.RemoveItem(PainBox.instance.ItemDef, 2);
                Assert.Equal(armor, owner.armor);
                Assert.Equal(0.25f, hc.GetHealthBarValues().healthFraction, 4);
                Engine.Step();
                Assert.Equal(hc.fullHealth, hc.health);
            }
            finally
            {
                Object.Destroy(barObject);
                TestBodies.Remove(owner);
            }
        }

        /// <summary>While held, the music and the screen's damage effect see full health; the real health stays.</summary>
        [Fact]
        public void PainBoxHidesHurtFromTheMusicAndTheScreen()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            var camera = new GameObject("TestCamera");
            // A camera rig aimed at the owner, with ScreenDamage on it, and a MusicController
            // aimed at the owner, the two consumers of health this test checks.
            camera.AddComponent<CameraRigController>().target = owner.gameObject;
            var screen = camera.AddComponent<RoR2.PostProcessing.ScreenDamage>();
            var music = new GameObject("TestMusic").AddComponent<MusicController>();
            music.target = owner.gameObject;
            try
            {
                var hc = owner.healthComponent;
                hc.health = hc.fullHealth / 4f;
                // The step lets the music controller update its health value; OnRenderImage with
                // null textures is enough for ScreenDamage to compute its health fraction.
                Engine.Step();
                screen.OnRenderImage(null, null);
                // At a quarter health the music value is 25 on a 0 to 100 scale and the screen
                // sees 0.25.
                Assert.Equal(25f, music.rtpcPlayerHealthValue.value, 3);
                Assert.Equal(0.25f, screen.combinedHealthFraction, 4);

                owner.inventory.GiveItem(PainBox.instance.ItemDef);
                Engine.Step();
                screen.OnRenderImage(null, null);
                // With the item held both see full health (100 and 1) while the real health stays
                // at a quarter.
                Assert.Equal(100f, music.rtpcPlayerHealthValue.value, 3);
                Assert.Equal(1f, screen.combinedHealthFraction, 4);
                Assert.Equal(hc.fullHealth / 4f, hc.health);
            }
            finally
            {
                Object.Destroy(camera);
                Object.Destroy(music.gameObject);
                TestBodies.Remove(owner);
            }
        }

        // ---- PermaSpike ----

        [Fact]
        public void PermaSpikeFiresASpikeEveryFiveSecondsWhoseZoneEndsAfterSixteenHits()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            // The enemy stands at z = 30 and has a large health pool so that all of the zone's
            // hits land without killing it.
            var enemy = TestBodies.Spawn(TeamIndex.Monster, new Vector3(0, 0, 30), maxHealth: 1e6f);
            int hits = 0;
            Action<DamageReport> count = r => { if (r.victimBody == enemy) hits++; };
            GlobalEventManager.onServerDamageDealt += count;
            try
            {
                owner.inventory.GiveItem(PermaSpike.instance.ItemDef, 2);
                // No zone at 4.9 s and one by 5.1 s, which puts the firing interval at 5 s.
                Engine.Run(4.9f);
                Assert.Empty(Object.FindObjectsOfType<PermaSpike.PermaSpikeDotZone>());
                Engine.Run(0.2f);
                var spike = Assert.Single(Object.FindObjectsOfType<PermaSpike.PermaSpikeDotZone>());
                // The item is removed at once so that no second spike fires while the zone is
                // being timed.
                owner.inventory.RemoveItem(PermaSpike.instance.ItemDef, 2);
                // Two stacks give 1.25 + 0.5 times the owner's damage; the one-stack test below
                // gives 1.25, so each extra stack adds 0.5.
                Assert.Equal(owner.damage * (1.25f + 0.5f), spike.GetComponent<ProjectileDamage>().damage, 3);

                // The spike lands where the enemy stands.
                spike.GetComponent<Rigidbody>().isKinematic = true;
                // With the rigidbody made kinematic the spike stays where it is, and the enemy is
                // moved onto it.
                enemy.transform.position = spike.transform.position;
                Engine.Run(3f);
                // Within 3 s the zone deals exactly 16 hits and then destroys itself.
                Assert.Equal(16, hits);
                Assert.False(spike);
            }
            finally
            {
                GlobalEventManager.onServerDamageDealt -= count;
                TestBodies.Remove(owner, enemy);
            }
        }

        [Fact]
        public void PermaSpikeZoneWithoutTargetsEndsAfterTwoMinutes()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            try
            {
                owner.inventory.GiveItem(PermaSpike.instance.ItemDef);
                // FireSingle fires one spike at once instead of waiting 5 s; the item is removed
                // right after so no timed spike follows.
                owner.GetComponent<PermaSpike.PermaSpikeBehaviourServer>().FireSingle();
                owner.inventory.RemoveItem(PermaSpike.instance.ItemDef);
                var spike = Assert.Single(Object.FindObjectsOfType<PermaSpike.PermaSpikeDotZone>());
                Assert.Equal(owner.damage * 1.25f, spike.GetComponent<ProjectileDamage>().damage, 3);
                // With no target in the zone it is still alive at 119.5 s and gone by 120.5 s.
                Engine.Run(119.5f, 0.5f);
                Assert.True(spike);
                Engine.Run(1f, 0.5f);
                Assert.False(spike);
            }
            finally { TestBodies.Remove(owner); }
        }

        // ---- HealOnSkillUse ----

        class TestSkillState : EntityState { }

        /// <summary>
        /// Adds a skill to the body that enters an empty test state on the Weapon machine. A Weapon
        /// state machine is created only when the body has no state machine at all. The skill
        /// starts with full stock, and one step lets the skill set itself up before use.
        /// </summary>
        static GenericSkill AddSkill(CharacterBody body, float recharge, int maxStock = 1, int rechargeStock = 1, bool cooldownOnEnd = false)
        {
            if (!body.GetComponent<EntityStateMachine>()) body.gameObject.AddComponent<EntityStateMachine>().customName = "Weapon";
            var def = ScriptableObject.CreateInstance<SkillDef>();
            def.activationStateMachineName = "Weapon";
            def.activationState = new SerializableEntityStateType(typeof(TestSkillState));
            def.baseRechargeInterval = recharge;
            def.baseMaxStock = maxStock;
            def.rechargeStock = rechargeStock;
            def.beginSkillCooldownOnSkillEnd = cooldownOnEnd;
            // Priority Any lets the test state be replaced without waiting for it to finish.
            def.interruptPriority = InterruptPriority.Any;
            var skill = body.gameObject.AddComponent<GenericSkill>();
            skill.skillDef = def;
            skill.stock = maxStock;
            Engine.Step();
            return skill;
        }

        /// <summary>
        /// Sets health to 10, forces the skill's machine back to Idle so the skill can start, fires
        /// it, and returns how much was healed.
        /// </summary>
        static float UseAndHeal(GenericSkill skill)
        {
            var hc = skill.characterBody.healthComponent;
            hc.health = 10f;
            skill.stateMachine.SetState(new Idle());
            Assert.True(skill.ExecuteIfReady());
            return hc.health - 10f;
        }

        [Fact]
        public void HealOnSkillUseHealsOnUsingASkillWithACooldown()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            try
            {
                // Three stacks and a 2 s recharge: the heal is a flat 4 plus 1% of full health per
                // stack, here 4 + 0.03 of full health.
                owner.inventory.GiveItem(HealOnSkillUse.instance.ItemDef, 3);
                var skill = AddSkill(owner, 2f);
                Assert.Equal(4f + 0.03f * owner.healthComponent.fullHealth, UseAndHeal(skill), 3);
            }
            finally { TestBodies.Remove(owner); }
        }

        /// <summary>Skills of 0.5 s or less do not heal; a skill that cools down at its end heals once its state ends;
        /// a skill with stocks heals once a recharge could not refill what is spent.</summary>
        [Fact]
        public void HealOnSkillUseRules()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            try
            {
                owner.inventory.GiveItem(HealOnSkillUse.instance.ItemDef);
                // With one stack the expected heal is 4 + 1% of full health.
                float heal = 4f + 0.01f * owner.healthComponent.fullHealth;
                var quick = AddSkill(owner, 0.5f);
                // A 0.5 s recharge is at the limit and does not heal.
                Assert.Equal(0f, UseAndHeal(quick));
                // Destroyed at once so that the next added skill is the only one on the body.
                Object.DestroyImmediate(quick);

                // When the cooldown starts at the skill's end, nothing is healed at use or while
                // the state is still running.
                var onEnd = AddSkill(owner, 3f, cooldownOnEnd: true);
                Assert.Equal(0f, UseAndHeal(onEnd));
                Engine.Step();
                Assert.Equal(10f, owner.healthComponent.health);
                // Ending the state and taking two steps starts the cooldown, and the heal comes
                // then.
                onEnd.stateMachine.SetNextStateToMain();
                Engine.Step();
                Engine.Step();
                Assert.Equal(10f + heal, owner.healthComponent.health, 3);
                Object.DestroyImmediate(onEnd);

                // Two stocks and a recharge that restores two: the first use leaves a stock and
                // does not heal, while the second empties the skill and heals.
                var charges = AddSkill(owner, 3f, maxStock: 2, rechargeStock: 2);
                Assert.Equal(0f, UseAndHeal(charges));
                Assert.Equal(heal, UseAndHeal(charges), 3);
            }
            finally { TestBodies.Remove(owner); }
        }

        /// <summary>A client's heal request: the server heals by its own count of the item, not the amount sent.</summary>
        [Fact]
        public void HealOnSkillUseServerHealsByItsOwnStackOnAClientsRequest()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player);
            var without = TestBodies.Spawn(TeamIndex.Player);
            try
            {
                owner.inventory.GiveItem(HealOnSkillUse.instance.ItemDef, 2);
                owner.healthComponent.health = without.healthComponent.health = 10f;
                // Both messages claim 1000. The owner, with two stacks, heals 4 + 2% of full
                // health, and the body without the item is not healed at all, so the server
                // ignores the amount sent.
                new HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer(1000f, owner.networkIdentity.netId).Send(NetworkDestination.Server);
                new HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer(1000f, without.networkIdentity.netId).Send(NetworkDestination.Server);
                Assert.Equal(10f + 4f + 0.02f * owner.healthComponent.fullHealth, owner.healthComponent.health, 3);
                Assert.Equal(10f, without.healthComponent.health);
            }
            finally { TestBodies.Remove(owner, without); }
        }
    }
}

/*
 * Tests GarviRio from the start: NoobBase loading its asset bundle before DralaTo's scan, the scan
 * initializing GarviRio's item modules in dependency order, and then each item's behaviour in a
 * live scene. GarviRio's item classes are internal, so the helpers reach them by catalog name
 * token or by reflection on the NoobBase assembly. Strike applies damage and then runs the on-hit
 * event, while Hit only applies damage; the tests choose between them according to whether on-hit
 * effects should count. Each scene test uses its own far-off coordinate and removes its bodies in
 * finally.
 */
using System;
using System.Linq;
using System.Reflection;
using DralaTo;
using GarviRioContent.Core;
using GarviRioContent.Utils.MaterialControllerComponents;
using R2API.Networking;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.UI;
using RoR2.UI.LogBook;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using Xunit;

namespace Mods.Tests
{
    /// <summary>GarviRio from the start: NoobBase's bundle, its items found and Init'd by DralaTo's scan, each item's job.</summary>
    public class GarviRioItemTests
    {
        // The item classes are internal to GarviRio: the tests reach them as the game does, by catalog name, or by reflection.
        static Type Garvi(string name) => typeof(NoobBase).Assembly.GetType(name, true);
        /// <summary>
        /// Reads a static field, public or not, from a GarviRio type; GetValue(null) works because
        /// the field is static.
        /// </summary>
        static object Static(string type, string field) => Garvi(type).GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        /// <summary>
        /// Prepends "ITEM_" to the token, so "BloodMask" looks up "ITEM_BloodMask" in the item
        /// catalog.
        /// </summary>
        static ItemDef Item(string token) => ItemCatalog.GetItemDef(ItemCatalog.FindItemIndex("ITEM_" + token));

        /// <summary>A hit that lands as an attack lands: the victim takes it, then the on-hit effects run.</summary>
        static void Strike(CharacterBody attacker, CharacterBody victim, float damage, float procCoefficient = 1f)
        {
            // The hit's position is the victim's core, the same point Hit uses.
            var info = new DamageInfo { attacker = attacker.gameObject, damage = damage, position = victim.corePosition, procCoefficient = procCoefficient };
            // Damage is taken before OnHitEnemy runs, as when an attack lands, so on-hit handlers
            // see the victim's health after the hit.
            victim.healthComponent.TakeDamage(info);
            GlobalEventManager.instance.OnHitEnemy(info, victim.gameObject);
        }

        /// <summary>
        /// Sets no proc coefficient and calls no on-hit event, so only the victim's reactions to
        /// taking damage run.
        /// </summary>
        static void Hit(CharacterBody attacker, CharacterBody victim, float damage = 1f) =>
            victim.healthComponent.TakeDamage(new DamageInfo { attacker = attacker.gameObject, damage = damage, position = victim.corePosition });

        [Fact]
        public void NoobBaseLoadsTheBundleBeforeDralaToScansAndInitsGarviRiosItems()
        {
            var game = TheGame.Started;
            // FindIndex returns -1 when a plugin is absent, so noob >= 0 must be checked before
            // comparing the two positions.
            int noob = game.Plugins.FindIndex(p => p is NoobBase), dralaTo = game.Plugins.FindIndex(p => p is Base);
            Assert.True(noob >= 0 && noob < dralaTo);
            Assert.Equal("Garviriocontentpack.bundle", NoobBase.NoobAssets.name);
            // The wool's icon must be the very sprite object loaded from NoobBase's bundle.
            Assert.Same(NoobBase.NoobAssets.LoadAsset<Sprite>("NeedleIcon.png"), Item("ARMORWOOL").pickupIconSprite);

            // Returns the index of the log line that ends with the module's init message, or -1 if
            // there is none.
            int Line(string module) => game.Log.FindIndex(l => l.EndsWith("Initializing Items Module: " + module));
            Assert.Contains(game.Log, l => l.Contains("Scanning Assembly: GarviRio"));
            // The module name is passed as the assertion message, so a failure names the module
            // that was not initialized.
            Assert.All(new[] { "Talberia's Wool", "Bloody Surgical Mask", "Imperfect Construct" }, m => Assert.True(Line(m) >= 0, m));
            // Spent Cartridge and Blessing depend on the Abyssal Cartridge: they wait for it.
            Assert.True(Line("Abyssal Cartridge") >= 0 && Line("Spent Cartridge") > Line("Abyssal Cartridge") && Line("Blessing") > Line("Abyssal Cartridge"));
        }

        [Fact]
        public void LanternAndVoidMicrobotAreLoadedButNeverInitd()
        {
            var game = TheGame.Started;
            // One GarviRio type and one QuaneZo type, both expected to be scanned but left
            // disabled.
            foreach (var type in new[] { Garvi("GarviRio.Lantern"), typeof(QuaneZo.Core.Scrapped.VoidMicrobot) })
            {
                // FlattenHierarchy lets the static instance property be found even when a base
                // class declares it.
                var instance = type.GetProperty("instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
                Assert.NotNull(instance);
                // Processed but not enabled: the instance exists, but its ItemDef field stays null
                // because Init never ran.
                Assert.Contains(type, Base.processedContentTypes);
                Assert.DoesNotContain(type, Base.enabledContentTypes);
                Assert.Null(type.GetField("ItemDef").GetValue(instance));
            }
            Assert.DoesNotContain(game.Log, l => l.Contains("Lantern Of the Damned") || l.Contains("Module: fake"));
        }

        [Fact]
        public void WoolArmorFollowsTheEnemiesWithin20mAndItsBubbleIsAttached()
        {
            _ = TheGame.Started;
            var at = new Vector3(9000, 0, 0);
            var holder = TestBodies.Spawn(TeamIndex.Player, at);
            var near = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(5, 0, 0));
            // The enemies are 5, 20 and 25 units away; the buff count of 2 below shows that the
            // one at exactly 20 counts and the one at 25 does not.
            var atTheEdge = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(0, 0, 20));
            var far = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(25, 0, 0));
            // The ally is within range but on the holder's team, so it adds no stack.
            var ally = TestBodies.Spawn(TeamIndex.Player, at + new Vector3(0, 1, 0));
            try
            {
                var wool = Item("ARMORWOOL");
                var buff = (BuffDef)Static("GarviRio.Wool", "NearbyEnemyBuff");
                holder.inventory.GiveItem(wool, 2);
                Engine.Run(0.1f);
                Assert.Equal(2, holder.GetBuffCount(buff));
                // Armor is 5 per nearby enemy per wool stack: 5 × 2 stacks × 2 enemies = 20.
                Assert.Equal(5 * 2 * 2, holder.armor);

                var bubble = holder.GetComponentInChildren<NetworkedBodyAttachment>();
                Assert.Same(holder, bubble.attachedBody);
                var radius = bubble.transform.Find("Radius, Spherical");
                // A scale of 40 is twice the 20-unit reach.
                Assert.Equal(Vector3.one * 40f, radius.localScale);
                // The intersection controller keeps the bubble's material on its renderer.
                var keeper = radius.GetComponent<HGIntersectionController>();
                var renderer = radius.GetComponent<MeshRenderer>();
                // The bubble's material is swapped for a blank one; after one step it must be
                // back, the controller's own material.
                renderer.sharedMaterial = new Material((Shader)null);
                Engine.Step();
                Assert.Same(keeper.material, renderer.sharedMaterial);
                Assert.Equal(SpikestripContentBase.ColorRGB(50, 82, 115), keeper.material.GetColor("_TintColor"));

                TestBodies.Remove(near);
                Engine.Run(0.1f);
                Assert.Equal(1, holder.GetBuffCount(buff));
                // With the near enemy gone, one enemy remains: 5 × 2 × 1 = 10.
                Assert.Equal(5 * 2 * 1, holder.armor);

                // Removing both stacks destroys the bubble and takes the armor back to 0.
                holder.inventory.RemoveItem(wool, 2);
                Engine.Run(0.1f);
                Assert.False(bubble);
                Assert.Equal(0, holder.armor);
            }
            finally { TestBodies.Remove(holder, near, atTheEdge, far, ally); }
        }

        [Fact]
        public void BloodyMaskStacksBleedInCombatAndAHitFromOthersClearsItForItsCooldown()
        {
            _ = TheGame.Started;
            var at = new Vector3(9100, 0, 0);
            var holder = TestBodies.Spawn(TeamIndex.Player, at);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(3, 0, 0));
            try
            {
                // "bloody" is the stacking buff that gives bleed chance; "bloodycd" is the
                // cooldown that blocks new stacks.
                var bloody = (BuffDef)Static("GarviRio.BloodyMask", "bloody");
                var cooldown = (BuffDef)Static("GarviRio.BloodyMask", "bloodycd");
                // The holder stays in combat by hitting the enemy every second.
                void Fight(int seconds) { for (int i = 0; i < seconds; i++) { Hit(holder, enemy); Engine.Run(1f); } }

                holder.inventory.GiveItem(Item("BloodMask"));
                Engine.Step();
                // One stack arrives on the first step after the mask is given.
                Assert.Equal(1, holder.GetBuffCount(bloody));
                Fight(3);
                Assert.Equal(2, holder.GetBuffCount(bloody));
                // Bleed chance is 5% per stack: 2 stacks give 10.
                Assert.Equal(10f, holder.bleedChance);
                Fight(10);
                // Thirteen seconds of fighting would give more than five stacks at one every 2 s,
                // so the count holds at 5 as its ceiling; 5 × 5% = 25.
                Assert.Equal(5, holder.GetBuffCount(bloody));
                Assert.Equal(25f, holder.bleedChance);

                // A hit from the enemy clears every stack at once, starts the cooldown and drops
                // the bleed chance to 0.
                Hit(enemy, holder);
                Assert.Equal(0, holder.GetBuffCount(bloody));
                Assert.True(holder.HasBuff(cooldown));
                Assert.Equal(0f, holder.bleedChance);
                // After 4 s of fighting the cooldown still blocks stacks; by 6 s it has ended and
                // one stack is back.
                Fight(4);
                Assert.Equal(0, holder.GetBuffCount(bloody));
                Fight(2);
                Assert.False(holder.HasBuff(cooldown));
                Assert.Equal(1, holder.GetBuffCount(bloody));
            }
            finally { TestBodies.Remove(holder, enemy); }
        }

        [Fact]
        public void BloodyMaskIgnoresTheHoldersOwnDamageAndGainsNothingOutOfCombat()
        {
            _ = TheGame.Started;
            var holder = TestBodies.Spawn(TeamIndex.Player, new Vector3(9200, 0, 0));
            try
            {
                var bloody = (BuffDef)Static("GarviRio.BloodyMask", "bloody");
                holder.inventory.GiveItem(Item("BloodMask"));
                Engine.Step();
                // The holder hitting itself neither clears its stack nor starts the cooldown.
                Hit(holder, holder);
                Assert.Equal(1, holder.GetBuffCount(bloody));
                Assert.False(holder.HasBuff((BuffDef)Static("GarviRio.BloodyMask", "bloodycd")));
                // Its own hit keeps it in combat for five seconds (stacks at 2 s and 4 s), then out of combat no more come.
                Engine.Run(6f);
                Assert.Equal(3, holder.GetBuffCount(bloody));
                Engine.Run(6f);
                // Out of combat the count stays at 3 for another six seconds.
                Assert.Equal(3, holder.GetBuffCount(bloody));
            }
            finally { TestBodies.Remove(holder); }
        }

        [Fact]
        public void ConstructTurnsHealthIntoShieldThatOnlyDamageDealtRecharges()
        {
            _ = TheGame.Started;
            var at = new Vector3(9300, 0, 0);
            var holder = TestBodies.Spawn(TeamIndex.Player, at);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(3, 0, 0));
            try
            {
                // A million health keeps the enemy alive through every strike.
                enemy.baseMaxHealth = 1e6f;
                enemy.RecalculateStats();
                holder.inventory.GiveItem(Item("SHIELDREMOVAL"));
                var hc = holder.healthComponent;
                // The combined 100 points are split into 60 health and 40 shield, and the shield
                // starts full.
                Assert.Equal(60f, holder.maxHealth, 3);
                Assert.Equal(40f, holder.maxShield, 3);
                Assert.Equal(40f, hc.shield, 3);

                Hit(enemy, holder, 30f);
                Assert.Equal(10f, hc.shield, 3);
                // Ten seconds later the shield is still 10: with this item it does not regenerate
                // over time.
                Engine.Run(10f);
                Assert.Equal(10f, hc.shield, 3);

                // 75 times the holder's damage recharges a tenth of the combined health; the rest carries over.
                Strike(holder, enemy, 60f * holder.damage);
                Assert.Equal(10f, hc.shield, 3);
                // The bank rises to 80 and reaches 75, which recharges a tenth of 100, so the
                // shield goes from 10 to 20; 80 − 75 = 5 stays counted.
                Strike(holder, enemy, 20f * holder.damage);
                Assert.Equal(20f, hc.shield, 3);
                var behaviour = holder.GetComponent(Garvi("GarviRio.ObligiatoryReference+ReferenceBehavior"));
                // damageCount is measured in multiples of the holder's damage, not raw damage.
                Assert.Equal(5f, (float)behaviour.GetType().GetField("damageCount").GetValue(behaviour), 3);
            }
            finally { TestBodies.Remove(holder, enemy); }
        }

        [Fact]
        public void ConstructCountsOnlyProcHitsWhileTheShieldIsDown()
        {
            _ = TheGame.Started;
            var at = new Vector3(9400, 0, 0);
            var holder = TestBodies.Spawn(TeamIndex.Player, at);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(3, 0, 0));
            try
            {
                enemy.baseMaxHealth = 1e6f;
                enemy.RecalculateStats();
                holder.inventory.GiveItem(Item("SHIELDREMOVAL"));
                var behaviour = holder.GetComponent(Garvi("GarviRio.ObligiatoryReference+ReferenceBehavior"));
                float Count() => (float)behaviour.GetType().GetField("damageCount").GetValue(behaviour);

                // At full shield the strike adds nothing to the count.
                Strike(holder, enemy, 10f * holder.damage);
                Assert.Equal(0f, Count());
                // The enemy's hit lowers the shield, so strikes can count from here on.
                Hit(enemy, holder, 5f);
                // A strike with proc coefficient 0 still adds nothing; the next one, at
                // coefficient 1, adds 10.
                Strike(holder, enemy, 10f * holder.damage, procCoefficient: 0f);
                Assert.Equal(0f, Count());
                Strike(holder, enemy, 10f * holder.damage);
                Assert.Equal(10f, Count(), 3);
            }
            finally { TestBodies.Remove(holder, enemy); }
        }

        [Fact]
        public void ConstructShowsItsProgressOnTheHealthBarAndSyncsTheCountToClients()
        {
            _ = TheGame.Started;
            var at = new Vector3(9500, 0, 0);
            var holder = TestBodies.Spawn(TeamIndex.Player, at);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(3, 0, 0));
            var barObject = new GameObject("TestHealthBar");
            var element = new GameObject("TestBarElement");
            try
            {
                enemy.baseMaxHealth = 1e6f;
                enemy.RecalculateStats();
                holder.inventory.GiveItem(Item("SHIELDREMOVAL"));
                // The 20-point hit lowers the shield; the following 30 × damage strike leaves 30
                // in the count, under the 75 threshold.
                Hit(enemy, holder, 20f);
                Strike(holder, enemy, 30f * holder.damage);

                // The element prefab is left inactive and holds only a RectTransform and an Image
                // for the bar allocator to copy.
                element.AddComponent<RectTransform>();
                element.AddComponent<Image>();
                element.SetActive(false);
                var bar = barObject.AddComponent<HealthBar>();
                bar.barAllocator.elementPrefab = element;
                bar.source = holder.healthComponent;
                Engine.Step();
                // The progress segment is the one Image in the bar container that the allocator
                // does not own.
                var segment = bar.barContainer.GetComponentsInChildren<Image>().Single(i => !bar.barAllocator.elements.Contains(i));
                var values = holder.healthComponent.GetHealthBarValues();
                var rect = (RectTransform)segment.transform;
                // The segment starts where health and shield end; for example, 30 of 75 toward a
                // tenth of the bar adds 0.04 to its right edge.
                Assert.Equal(values.healthFraction + values.shieldFraction, rect.anchorMin.x, 4);
                // 30 of 75 toward a recharge of a tenth of the bar.
                Assert.Equal(values.healthFraction + values.shieldFraction + 0.1f * 30f / 75f, rect.anchorMax.x, 4);

                // A client's copy of the counter is set by the message the server sent; the server ignores its own.
                var behaviour = holder.GetComponent(Garvi("GarviRio.ObligiatoryReference+ReferenceBehavior"));
                var count = behaviour.GetType().GetField("damageCount");
                // The last SyncDamageCount message the server sent, with its type and bytes, is
                // replayed below.
                var sent = NetworkingAPI.sent.Last(m => m.type.Name == "SyncDamageCount");
                // The counter is zeroed first, so any later value must come from the message.
                count.SetValue(behaviour, 0f);
                Receive(sent.type, sent.bytes);
                Assert.Equal(0f, (float)count.GetValue(behaviour));
                // With NetworkServer inactive the code sees itself as a client and applies the
                // message; finally makes the server active again for later tests.
                NetworkServer.active = false;
                try { Receive(sent.type, sent.bytes); }
                finally { NetworkServer.active = true; }
                Assert.Equal(30f, (float)count.GetValue(behaviour), 3);
            }
            finally
            {
                UnityEngine.Object.Destroy(barObject);
                UnityEngine.Object.Destroy(element);
                TestBodies.Remove(holder, enemy);
            }
        }

        /// <summary>
        /// Rebuilds a message as a receiver would: skips the leading Int32 the sent bytes begin
        /// with, creates the message with its parameterless constructor, reads the rest of the
        /// bytes and handles it.
        /// </summary>
        static void Receive(Type type, byte[] bytes)
        {
            var reader = new NetworkReader(bytes);
            reader.ReadInt32();
            var message = (INetMessage)Activator.CreateInstance(type);
            message.Deserialize(reader);
            message.OnReceived();
        }

        [Fact]
        public void CartridgeCorruptsMedkits()
        {
            _ = TheGame.Started;
            var holder = TestBodies.Spawn(TeamIndex.Player, new Vector3(9600, 0, 0));
            try
            {
                var medkit = LegacyResourcesAPI.Load<ItemDef>("ItemDefs/Medkit");
                holder.inventory.GiveItem(medkit, 2);
                holder.inventory.GiveItem(Item("AbyssalMedkit"));
                // Two medkits plus one cartridge become three cartridges and no medkits; a medkit
                // given later is turned into a fourth cartridge.
                Assert.Equal(0, holder.inventory.GetItemCount(medkit));
                Assert.Equal(3, holder.inventory.GetItemCount(Item("AbyssalMedkit")));
                holder.inventory.GiveItem(medkit);
                Assert.Equal(4, holder.inventory.GetItemCount(Item("AbyssalMedkit")));
            }
            finally { TestBodies.Remove(holder); }
        }

        [Fact]
        public void CartridgeSwallowsTenDebuffsAndDotsMayBlessThenBreaks()
        {
            _ = TheGame.Started;
            var at = new Vector3(9700, 0, 0);
            var holder = TestBodies.Spawn(TeamIndex.Player, at);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(3, 0, 0));
            try
            {
                var cartridge = Item("AbyssalMedkit");
                holder.inventory.GiveItem(cartridge);
                // Each swallowed effect rolls 10% for a Blessing: a seed whose ten rolls bless at least once.
                int Blessings(int seed) { UnityEngine.Random.InitState(seed); return Enumerable.Range(0, 10).Count(_ => UnityEngine.Random.Range(0f, 100f) < 10f); }
                // Seeds 0 to 99 are tried in order, and the first whose ten rolls of
                // Random.Range(0, 100) bring at least one value under 10 is kept.
                int seed = Enumerable.Range(0, 100).First(s => Blessings(s) > 0);
                int expected = Blessings(seed);
                // The seed is set again so the item's rolls repeat exactly the sequence counted
                // into expected.
                UnityEngine.Random.InitState(seed);

                // Five Slow60 buffs and four bleeds are swallowed, nine in all, while CloakSpeed
                // is not a debuff and stays; the cartridge is still held.
                for (int i = 0; i < 5; i++) holder.AddTimedBuff(RoR2Content.Buffs.Slow60, 5f);
                holder.AddTimedBuff(RoR2Content.Buffs.CloakSpeed, 5f);
                for (int i = 0; i < 4; i++) DotController.InflictDot(holder.gameObject, enemy.gameObject, DotController.DotIndex.Bleed, 3f);
                Assert.False(holder.HasBuff(RoR2Content.Buffs.Slow60));
                Assert.True(holder.HasBuff(RoR2Content.Buffs.CloakSpeed));
                Assert.Null(DotController.FindDotController(holder.gameObject));
                Assert.Equal(1, holder.inventory.GetItemCount(cartridge));

                // The tenth swallowed effect breaks the cartridge into a consumed one and adds the
                // Blessings rolled along the way.
                DotController.InflictDot(holder.gameObject, enemy.gameObject, DotController.DotIndex.Bleed, 3f);
                Assert.Equal(0, holder.inventory.GetItemCount(cartridge));
                Assert.Equal(1, holder.inventory.GetItemCount(Item("CARTRIDGECONSUMED")));
                Assert.Equal(expected, holder.inventory.GetItemCount(Item("BLESSING_NAME")));
                // The change from cartridge to consumed cartridge is queued as a transformation
                // notification for the holder's master.
                Assert.Contains(CharacterMasterNotificationQueue.transformations,
                    t => t.master == holder.master && t.oldIndex == cartridge.itemIndex && t.newIndex == Item("CARTRIDGECONSUMED").itemIndex);

                // After a step, with no cartridge left, Slow60 lands again.
                Engine.Step();
                holder.AddTimedBuff(RoR2Content.Buffs.Slow60, 5f);
                Assert.True(holder.HasBuff(RoR2Content.Buffs.Slow60));
            }
            finally { TestBodies.Remove(holder, enemy); }
        }

        /// <summary>The Blessing is kept out of the logbook; other items follow the game's rule. Its stats, as ZenmeRex leaves them,
        /// are tested with ZenmeRex's changes.</summary>
        [Fact]
        public void BlessingHasNoLogbookEntry()
        {
            _ = TheGame.Started;
            // With a null argument, GetSelectableItems lists the items the logbook would show.
            var listed = LogBookController.GetSelectableItems(null);
            Assert.DoesNotContain(Item("BLESSING_NAME"), listed);
            Assert.Contains(Item("AbyssalMedkit"), listed);
        }
    }
}


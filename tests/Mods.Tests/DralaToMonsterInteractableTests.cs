/*
 * Tests for the PotMobile monster, the LunarVault and ShrineAegis interactables, the modules left
 * disabled, Huntress's void portal utility, and the run-wide helpers for director cards, buff
 * behaviours, visuals and damage colours. Most of these features act only while a run has the
 * expansion owned and switched on. StartRun sets that up, and EndRun revokes the entitlement and
 * destroys the run, after which the helpers must undo everything they added. A stage load is
 * simulated by setting SceneCatalog.mostRecentSceneDef and rebuilding a ClassicStageInfo. Static
 * registrations, the current scene def and NetworkServer.active are put back in finally blocks,
 * since every later test shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaTo;
using DralaTo.Content;
using EntityStates;
using R2API.Networking;
using RoR2;
using RoR2.CharacterAI;
using RoR2.ContentManagement;
using RoR2.EntitlementManagement;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;
using Object = UnityEngine.Object;

namespace Mods.Tests
{
    /// <summary>DralaTo's monster, interactables, alternate skill, run behaviours and TrailerMode.</summary>
    public class DralaToMonsterInteractableTests
    {
        // ---- helpers ----

        /// <summary>A run, with DralaTo's expansion owned and switched on when asked: its run behaviour starts with it.</summary>
        static Run StartRun(bool expansion)
        {
            // Starting the game first makes sure the catalogs and the expansion def exist before a
            // run is created.
            _ = TheGame.Started;
            var def = Base.SpikestripContentExpansionDef;
            var run = new GameObject("TestRun").AddComponent<Run>();
            if (expansion)
            {
                // Both the entitlement and the enabled rule choice are needed, because the
                // expansion counts as on only when it is owned and selected.
                EntitlementManager.localUserEntitlementTracker.granted.Add(def.requiredEntitlement);
                run.ruleBook.activeChoices.Add(def.enabledChoice);
            }
            // The step lets the run start, and its run behaviour with it.
            Engine.Step();
            return run;
        }

        static void EndRun(Run run)
        {
            // The entitlement is revoked before the run is destroyed; the two steps let the
            // destruction finish and the run behaviour's cleanup run.
            EntitlementManager.localUserEntitlementTracker.granted.Remove(Base.SpikestripContentExpansionDef.requiredEntitlement);
            Object.Destroy(run.gameObject);
            Engine.Step();
            Engine.Step();
        }

        /// <summary>A stage loads: its scene def is the latest one and its stage info rebuilds its card selections.</summary>
        static ClassicStageInfo LoadStage(string sceneName)
        {
            // The scene def is set before the rebuild because the cards added depend on which
            // stage is loading.
            SceneCatalog.mostRecentSceneDef = SceneCatalog.FindSceneDef(sceneName);
            var info = new GameObject("StageInfo " + sceneName).AddComponent<ClassicStageInfo>();
            // Fresh selections with empty categories whose names match the categories the mod adds
            // cards to, so that after the rebuild they hold only the mod's cards.
            info.monsterCategories = ScriptableObject.CreateInstance<DirectorCardCategorySelection>();
            info.monsterCategories.AddCategory("Basic Monsters", 1f);
            info.interactableCategories = ScriptableObject.CreateInstance<DirectorCardCategorySelection>();
            info.interactableCategories.AddCategory("Chests", 1f);
            info.interactableCategories.AddCategory("Rare", 1f);
            info.RebuildCards();
            return info;
        }

        /// <summary>
        /// Single throws when the category is missing or appears twice, so a wrong name fails the
        /// test loudly.
        /// </summary>
        static DirectorCard[] Cards(DirectorCardCategorySelection dccs, string category) => dccs.categories.Single(c => c.name == category).cards;

        /// <summary>
        /// The mod's content pack is found by its identifier among all loaded packs.
        /// </summary>
        static ContentPack DralaToPack => ContentManager.allLoadedContentPacks.Single(p => p.identifier == "com.elrizo.DralaTo").Pack;

        /// <summary>A pot placed by the director core through its spawn card, as the combat director places monsters.</summary>
        static CharacterBody SpawnPot(Vector3 position)
        {
            // Direct placement puts the pot exactly at the given position, and a fixed seed keeps
            // the spawn repeatable.
            var masterObject = DirectorCore.instance.TrySpawnObject(new DirectorSpawnRequest(PotMobile.instance.CharacterSpawnCard,
                new DirectorPlacementRule { placementMode = DirectorPlacementRule.PlacementMode.Direct, position = position }, new Xoroshiro128Plus(0)));
            return masterObject.GetComponent<CharacterMaster>().GetBody();
        }

        /// <summary>Damage reports dealt to the victim while the action runs.</summary>
        static List<DamageReport> DamageTo(CharacterBody victim, Action action)
        {
            var reports = new List<DamageReport>();
            Action<DamageReport> record = r => { if (r.victimBody == victim) reports.Add(r); };
            GlobalEventManager.onServerDamageDealt += record;
            // Unsubscribed in finally so that a failing action does not leave the recorder
            // attached.
            try { action(); }
            finally { GlobalEventManager.onServerDamageDealt -= record; }
            return reports;
        }

        /// <summary>Removes pots with the goo trails they leave behind, and the bodies given.</summary>
        static void RemovePots(params CharacterBody[] bodies)
        {
            // Goo trails are objects of their own and outlive the pot, so they are destroyed
            // separately.
            foreach (var trail in Object.FindObjectsOfType<PotMobile.PotMobileDamageTrail>()) Object.Destroy(trail.gameObject);
            TestBodies.Remove(bodies);
        }

        /// <summary>
        /// The state currently running on the body's "Body" state machine.
        /// </summary>
        static EntityState BodyState(CharacterBody body) => EntityStateMachine.FindByCustomName(body.gameObject, "Body").state;

        // ---- PotMobile ----

        [Fact]
        public void PotMobileSpawnsWithItsHealthSkillsAndAiAndChasesAnEnemyIntoContactDamage()
        {
            _ = TheGame.Started;
            var pot = PotMobile.instance;
            Assert.Contains(pot.BodyPrefab, DralaToPack.bodyPrefabs);
            Assert.Contains(pot.MasterPrefab, DralaToPack.masterPrefabs);
            // The driver names are compared in order, so the order of the AISkillDriver components
            // on the master is checked too.
            Assert.Equal(new[] { "SuicideLowHealthOffNodeGraph", "BlastJump", "ChaseIgnoreNodeGraph", "SpeedUpMidRange", "PathFromAfar" },
                pot.MasterPrefab.GetComponents<AISkillDriver>().Select(d => d.customName));
            var rules = pot.BodyPrefab.GetComponent<ModelLocator>().modelTransform.GetComponent<CharacterModel>().itemDisplayRuleSet;
            Assert.Equal("idrsPotMobileMonster", rules.name);

            // The player stands 12 units from the pot along x, close enough to be chased.
            var player = TestBodies.Spawn(TeamIndex.Player, new Vector3(12f, 0f, 50f), player: true);
            var body = SpawnPot(new Vector3(0f, 0f, 50f));
            try
            {
                // At level 1 the pot has 120 max health; at level 3 it has 192, that is 120 + 2 ×
                // 36, so each level adds 36.
                Assert.Equal(120f, body.maxHealth);
                Assert.Equal(typeof(PotMobileSkills.PotMobileSuicide), body.skillLocator.primary.skillDef.activationState.stateType);
                Assert.Equal(typeof(PotMobileSkills.PotMobileJump), body.skillLocator.secondary.skillDef.activationState.stateType);
                // On its first step the pot is in its spawn state.
                Engine.Step();
                Assert.IsType<PotMobileSkills.PotMobileSpawn>(BodyState(body));

                // Within 2.5 s the pot has left its spawn state, is chasing through the
                // ChaseIgnoreNodeGraph driver and has dealt contact damage whose inflictor is its
                // own body, all of it Generic.
                var contact = DamageTo(player, () => Engine.Run(2.5f)).Where(r => r.damageInfo.inflictor == body.gameObject).ToList();
                Assert.IsType<GenericCharacterMain>(BodyState(body));
                Assert.Equal("ChaseIgnoreNodeGraph", body.master.GetComponent<BaseAI>().selectedSkilldriverName);
                Assert.NotEmpty(contact);
                Assert.All(contact, r => Assert.Equal(DamageType.Generic, r.damageInfo.damageType));

                body.level = 3;
                body.RecalculateStats();
                Assert.Equal(192f, body.maxHealth);
            }
            finally { RemovePots(body, player); }
        }

        [Fact]
        public void PotMobilesGooTrailDamagesAnEnemyStandingInIt()
        {
            _ = TheGame.Started;
            var body = SpawnPot(new Vector3(0f, 0f, 100f));
            CharacterBody player = null;
            try
            {
                // With nobody to chase the pot stands still, laying goo where it is.
                Engine.Run(1.5f);
                // The player is placed 1.5 units from the pot, inside the goo; PreciseBodyPrefab
                // is used for that placement.
                player = TestBodies.Spawn(TeamIndex.Player, new Vector3(0f, 0f, 101.5f), player: true, prefab: TestBodies.PreciseBodyPrefab());
                // Only damage whose inflictor carries a trail component counts as goo damage.
                var goo = DamageTo(player, () => Engine.Run(0.5f)).Where(r => r.damageInfo.inflictor && r.damageInfo.inflictor.GetComponent<PotMobile.PotMobileDamageTrail>()).ToList();
                Assert.NotEmpty(goo);
                Assert.All(goo, r =>
                {
                    // Goo damage is credited to the pot, is ClayGoo, and comes to 3 × 0.2 = 0.6
                    // times the pot's damage each time.
                    Assert.Same(body.gameObject, r.attacker);
                    Assert.Equal(DamageType.ClayGoo, r.damageInfo.damageType);
                    Assert.Equal(3f * body.damage * 0.2f, r.damageDealt, 3);
                });
            }
            finally { RemovePots(body, player); }
        }

        [Fact]
        public void PotMobileAtHalfHealthBurstsItselfAndItsDeathBlastGoosEnemiesAround()
        {
            _ = TheGame.Started;
            var player = TestBodies.Spawn(TeamIndex.Player, new Vector3(4f, 0f, 200f), player: true);
            var body = SpawnPot(new Vector3(0f, 0f, 200f));
            try
            {
                // 1.2 s lets the pot finish spawning before its health is lowered.
                Engine.Run(1.2f);
                var health = body.healthComponent;
                var ai = body.master.GetComponent<BaseAI>();
                // Health at 40% is below half, so the suicide driver takes over.
                health.health = health.fullHealth * 0.4f;
                var blast = DamageTo(player, () => Engine.Run(0.3f)).Where(r => r.damageInfo.inflictor == body.gameObject && r.damageInfo.damageType == DamageType.ClayGoo).ToList();
                Assert.Equal("SuicideLowHealthOffNodeGraph", ai.selectedSkilldriverName);
                Assert.False(health.alive);
                // The death blast hits the player once as ClayGoo damage and leaves the ClayGoo
                // buff.
                Assert.Single(blast);
                Assert.True(player.HasBuff(RoR2Content.Buffs.ClayGoo));
                // The death state removes the body well before a corpse would go.
                Engine.Run(0.5f);
                Assert.False(body);
            }
            finally { RemovePots(body, player); }
        }

        [Fact]
        public void PotMobileBelowThreeQuartersHealthBlastJumpsAtItsTarget()
        {
            _ = TheGame.Started;
            var player = TestBodies.Spawn(TeamIndex.Player, new Vector3(5f, 0f, 300f), player: true);
            var body = SpawnPot(new Vector3(0f, 0f, 300f));
            try
            {
                Engine.Run(1.2f);
                // Health at 60% is below three quarters but above half, so the pot jumps instead
                // of bursting.
                body.healthComponent.health = body.healthComponent.fullHealth * 0.6f;
                var blast = DamageTo(player, () => Engine.Run(0.3f)).Where(r => r.damageInfo.damageType == DamageType.ClayGoo).ToList();
                Assert.IsType<PotMobileSkills.PotMobileJump>(BodyState(body));
                Assert.True(body.transform.position.y > 0f);
                var hit = Assert.Single(blast);
                // The jump's blast deals exactly the pot's damage, once.
                Assert.Equal(body.damage, hit.damageDealt, 3);
                // After 2.5 s the pot has landed within 2 units of the player, is no longer in the
                // jump state and is still alive.
                Engine.Run(2.5f);
                Assert.True(body.characterMotor.isGrounded);
                Assert.True(Vector3.Distance(body.transform.position, player.transform.position) < 2f);
                Assert.False(BodyState(body) is PotMobileSkills.PotMobileJump);
                Assert.True(body.healthComponent.alive);
            }
            finally { RemovePots(body, player); }
        }

        // ---- stages and the director helper ----

        [Fact]
        public void WithTheExpansionOnTheStagesTheCodeNamesGetThePotTheShrinesAndTheVault()
        {
            // The expansion is on, so the run behaviour that adds cards as stages load is active.
            var run = StartRun(expansion: true);
            var stages = new List<ClassicStageInfo>();
            var previous = SceneCatalog.mostRecentSceneDef;
            try
            {
                // Every stage info built is kept so that the checks after the run's end can look
                // at it.
                ClassicStageInfo Load(string scene) { var s = LoadStage(scene); stages.Add(s); return s; }
                var pot = PotMobile.instance.DirectorCard;
                // These six stages get the pot among their basic monsters.
                foreach (var scene in new[] { "goolake", "wispgraveyard", "arena", "ancientloft", "itgoolake", "itancientloft" })
                    Assert.Contains(pot, Cards(Load(scene).monsterCategories, "Basic Monsters"));

                // golemplains does not get the pot but does get the default shrine among rare
                // interactables and the vault among chests.
                var plains = Load("golemplains");
                Assert.DoesNotContain(pot, Cards(plains.monsterCategories, "Basic Monsters"));
                Assert.Contains(ShrineAegis.instance.DirectorCard, Cards(plains.interactableCategories, "Rare"));
                Assert.Contains(LunarVault.instance.DirectorCard, Cards(plains.interactableCategories, "Chests"));
                // snowyforest gets the snowy shrine variant in place of the default one.
                Assert.Contains(ShrineAegis.SnowyDirectorCard, Cards(Load("snowyforest").interactableCategories, "Rare"));
                // stages[0] is the goolake info, the first one loaded; it gets the sandy shrine
                // and not the default one.
                var goolake = stages[0];
                Assert.Contains(ShrineAegis.SandyDirectorCard, Cards(goolake.interactableCategories, "Rare"));
                Assert.DoesNotContain(ShrineAegis.instance.DirectorCard, Cards(goolake.interactableCategories, "Rare"));

                var shrineCard = (InteractableSpawnCard)ShrineAegis.instance.DirectorCard.spawnCard;
                // The shrine costs 40 director credits.
                Assert.Equal(40, shrineCard.directorCreditCost);
                Assert.Equal("iscAegisShrine", shrineCard.name);
                Assert.Equal("cscLivelyPot", PotMobile.instance.CharacterSpawnCard.name);
                Assert.Same(PotMobile.instance.MasterPrefab, PotMobile.instance.CharacterSpawnCard.prefab);
            }
            finally
            {
                // The run is ended before the checks that follow, and the scene def is put back
                // for other tests.
                EndRun(run);
                SceneCatalog.mostRecentSceneDef = previous;
            }
            // The run's end takes every added card out again.
            Assert.All(stages, s => Assert.Empty(Cards(s.monsterCategories, "Basic Monsters").Concat(Cards(s.interactableCategories, "Rare")).Concat(Cards(s.interactableCategories, "Chests"))));
            // The stage infos are test objects and are destroyed after the check.
            foreach (var s in stages) Object.Destroy(s.gameObject);
        }

        [Fact]
        public void DirectorHelperAddsCardsOnlyWhileItsRunLivesOncePerSelectionAndOnlyToStandardMonsterPools()
        {
            _ = TheGame.Started;
            var previous = SceneCatalog.mostRecentSceneDef;
            var pot = PotMobile.instance.DirectorCard;
            var eventDccs = ScriptableObject.CreateInstance<DirectorCardCategorySelection>();
            eventDccs.AddCategory("Basic Monsters", 1f);
            // Registers the pot for a family-event selection; the entry added last is kept so
            // finally can take it out again.
            SpikestripExpansionDirectorHelper.RegisterSpikestripFamilyAddition(pot, eventDccs, "Basic Monsters");
            var addition = SpikestripExpansionDirectorHelper.familyEventAdditions.Last();
            try
            {
                // Without the expansion there is no run behaviour, so nothing is added.
                var bare = StartRun(expansion: false);
                // With no expansion run neither the stage nor the event selection gets any card.
                var plain = LoadStage("goolake");
                Assert.Empty(Cards(plain.monsterCategories, "Basic Monsters"));
                Assert.Empty(Cards(eventDccs, "Basic Monsters"));
                EndRun(bare);

                var run = StartRun(expansion: true);
                try
                {
                    // A run with the expansion adds the pot to the event selection once, as soon
                    // as it starts.
                    Assert.Equal(new[] { pot }, Cards(eventDccs, "Basic Monsters"));
                    SceneCatalog.mostRecentSceneDef = SceneCatalog.FindSceneDef("goolake");
                    var standard = ScriptableObject.CreateInstance<DirectorCardCategorySelection>();
                    standard.AddCategory("Basic Monsters", 1f);
                    var other = ScriptableObject.CreateInstance<DirectorCardCategorySelection>();
                    other.AddCategory("Basic Monsters", 1f);
                    var pool = ScriptableObject.CreateInstance<DccsPool>();
                    // One standard pool category and one family pool category, each holding its
                    // own selection.
                    pool.poolCategories = new[]
                    {
                        new DccsPool.Category { name = "Standard", alwaysIncluded = new[] { new DccsPool.PoolEntry { dccs = standard } } },
                        new DccsPool.Category { name = "Family", alwaysIncluded = new[] { new DccsPool.PoolEntry { dccs = other } } },
                    };
                    plain.monsterDccsPool = pool;
                    // Rebuilding twice still leaves one pot card, so each selection gets the card
                    // only once.
                    plain.RebuildCards();
                    plain.RebuildCards();
                    // Only the standard pool's selection gets the card; the family one does not.
                    Assert.Equal(new[] { pot }, Cards(standard, "Basic Monsters"));
                    Assert.Empty(Cards(other, "Basic Monsters"));
                    Assert.Equal(new[] { pot }, Cards(plain.monsterCategories, "Basic Monsters"));

                    // Ending the run takes the pot back out of every selection it was added to.
                    EndRun(run);
                    // Cleared so finally does not end the same run twice.
                    run = null;
                    Assert.Empty(Cards(standard, "Basic Monsters"));
                    Assert.Empty(Cards(plain.monsterCategories, "Basic Monsters"));
                    Assert.Empty(Cards(eventDccs, "Basic Monsters"));
                }
                finally
                {
                    // Unity's bool conversion is false once the run's object is gone.
                    if (run) EndRun(run);
                    Object.Destroy(plain.gameObject);
                }

                // Cards meant for every stage are kept by each stage's name, but never by a menu's.
                Assert.Contains(LunarVault.instance.DirectorCard, SpikestripExpansionDirectorHelper.interactableRequestDictionary["drybasin"]["Chests"]);
                Assert.False(SpikestripExpansionDirectorHelper.interactableRequestDictionary.ContainsKey("title"));
            }
            finally
            {
                // The registration is removed so that later runs do not add the pot to the test
                // selection.
                SpikestripExpansionDirectorHelper.familyEventAdditions.Remove(addition);
                SceneCatalog.mostRecentSceneDef = previous;
            }
        }

        // ---- LunarVault ----

        static GameObject PlaceVault(Vector3 position)
        {
            // Network spawning gives the vault a netId for its sync messages; the step lets it
            // initialise.
            var vault = Object.Instantiate(LunarVault.instance.InteractablePrefab, position, Quaternion.identity);
            NetworkServer.Spawn(vault);
            Engine.Step();
            return vault;
        }

        /// <summary>The opening lasts 90 s (ZenmeRex's duration): half done after 45 s, the coin drops once it ends.</summary>
        [Fact]
        public void UsingTheLunarVaultClosesItOpensItAndDropsALunarCoinWhenTheOpeningEnds()
        {
            _ = TheGame.Started;
            var vault = PlaceVault(new Vector3(0f, 0f, 400f));
            var player = TestBodies.Spawn(TeamIndex.Player, new Vector3(0f, 0f, 402f), player: true);
            var interactor = player.gameObject.AddComponent<Interactor>();
            var landed = new List<GenericPickupController>();
            Action<GenericPickupController> onLanded = p => landed.Add(p);
            PickupDropletController.onDropletHitGroundServer += onLanded;
            try
            {
                var purchase = vault.GetComponent<PurchaseInteraction>();
                var behaviour = vault.GetComponent<LunarVault.LunarVaultBehaviour>();
                var machine = vault.GetComponent<EntityStateMachine>();
                // The player needs an Interactor so the vault can be used through
                // PerformInteraction.
                Assert.Equal(Interactability.Available, purchase.GetInteractability(interactor));

                // After use the behaviour is unavailable and the interaction is disabled while the
                // purchase itself still reads available, so the behaviour alone is what blocks a
                // second use.
                Assert.True(interactor.PerformInteraction(vault));
                Assert.False(behaviour.available);
                Assert.True(purchase.available);
                Assert.Equal(Interactability.Disabled, purchase.GetInteractability(interactor));
                Assert.False(interactor.PerformInteraction(vault));

                // After 1.5 s the vault's state machine is in its opening state.
                Engine.Run(1.5f);
                Assert.IsType<LunarVault.LunarVaultOpening>(machine.state);
                // After 45 s more the opening is about half done, and no coin has landed yet.
                Engine.Run(45f, 0.5f);
                Assert.InRange(behaviour.currentPercent, 49f, 51f);
                Assert.Empty(landed);

                // After 49 s more the opening has ended and the machine is Idle. One lunar coin
                // has landed, the purchase is off and the terminal holds no pickup.
                Engine.Run(49f, 0.5f);
                Assert.IsType<Idle>(machine.state);
                var coin = Assert.Single(landed);
                Assert.Equal(PickupCatalog.FindPickupIndex("LunarCoin.Coin0"), coin.pickupIndex);
                Assert.False(purchase.available);
                Assert.Equal(PickupIndex.none, vault.GetComponent<ShopTerminalBehavior>().pickupIndex);
            }
            finally
            {
                // The droplet handler is removed and any coins that landed are destroyed.
                PickupDropletController.onDropletHitGroundServer -= onLanded;
                foreach (var pickup in landed) if (pickup) Object.Destroy(pickup.gameObject);
                Object.Destroy(vault);
                TestBodies.Remove(player);
            }
        }

        [Fact]
        public void LunarVaultAvailabilityReachesClientsWhileTheHostKeepsItsOwn()
        {
            _ = TheGame.Started;
            var vault = PlaceVault(new Vector3(0f, 0f, 500f));
            var behaviour = vault.GetComponent<LunarVault.LunarVaultBehaviour>();
            var netId = vault.GetComponent<NetworkIdentity>().netId;
            try
            {
                // The count is noted so that only messages sent from here on are checked.
                int sent = NetworkingAPI.sent.Count;
                // Setting availability on the host changes the value and sends one
                // SyncLunarVaultAvailable message to clients.
                behaviour.SetNewAvailable(false);
                Assert.False(behaviour.available);
                var message = Assert.Single(NetworkingAPI.sent.Skip(sent));
                Assert.Equal(typeof(LunarVault.SyncLunarVaultAvailable), message.type);
                Assert.Equal(NetworkDestination.Clients, message.destination);

                // The host ignores its own broadcast...
                new LunarVault.SyncLunarVaultAvailable(true, netId).Send(NetworkDestination.Clients);
                // The host ignores a message sent to clients, so its own value stays false.
                Assert.False(behaviour.available);

                // ...a client takes it, and a client cannot change the value itself.
                NetworkServer.active = false;
                // With NetworkServer.active off this process acts as a client: it takes the
                // message's value, and its own SetNewAvailable call changes nothing.
                try
                {
                    new LunarVault.SyncLunarVaultAvailable(true, netId).Send(NetworkDestination.Clients);
                    Assert.True(behaviour.available);
                    behaviour.SetNewAvailable(false);
                    Assert.True(behaviour.available);
                }
                finally { NetworkServer.active = true; }
            }
            finally { Object.Destroy(vault); Engine.Step(); }
        }

        // ---- ShrineAegis ----

        [Fact]
        public void ShrineOfTribulationTakesOneOfferAndOnlyASuccessDropsALegendary()
        {
            _ = TheGame.Started;
            // The default, snowy and sandy prefabs all share 95% failure, a single purchase and
            // the same name token.
            foreach (var prefab in new[] { ShrineAegis.instance.InteractablePrefab, ShrineAegis.SnowyInteractablePrefab, ShrineAegis.SandyInteractablePrefab })
            {
                var shrine = prefab.GetComponent<ShrineChanceBehavior>();
                Assert.Equal(0.95f, shrine.failureChance);
                Assert.Equal(1, shrine.maxPurchaseCount);
                Assert.Equal("SHRINE_AEGIS_NAME", prefab.GetComponent<PurchaseInteraction>().displayNameToken);
            }

            var player = TestBodies.Spawn(TeamIndex.Player, new Vector3(0f, 0f, 600f), player: true);
            var interactor = player.gameObject.AddComponent<Interactor>();
            var placed = new List<GameObject>();
            try
            {
                // Places a fresh shrine, fixes its roll to succeed or fail, uses it once and
                // returns the droplets that appeared.
                List<PickupDropletController> Offer(bool succeed)
                {
                    var shrineObject = Object.Instantiate(ShrineAegis.instance.InteractablePrefab, new Vector3(0f, 0f, 600f), Quaternion.identity);
                    placed.Add(shrineObject);
                    var shrine = shrineObject.GetComponent<ShrineChanceBehavior>();
                    // A roll above the failure chance succeeds.
                    ulong seed = Enumerable.Range(0, 500).Select(s => (ulong)s).First(s => new Xoroshiro128Plus(s).nextNormalizedFloat > 0.95f == succeed);
                    // The seed is the first of 0 to 499 whose first normalised roll falls on the
                    // wanted side of 0.95.
                    shrine.rng = new Xoroshiro128Plus(seed);
                    var before = Object.FindObjectsOfType<PickupDropletController>();
                    Assert.True(interactor.PerformInteraction(shrineObject));
                    // A second use is refused, because one purchase is the limit.
                    Assert.False(interactor.PerformInteraction(shrineObject));
                    Assert.Equal(1, shrine.purchaseCount);
                    return Object.FindObjectsOfType<PickupDropletController>().Except(before).ToList();
                }

                // A failure drops nothing, and a success drops one legendary (Tier3) item.
                Assert.Empty(Offer(succeed: false));
                var drop = Assert.Single(Offer(succeed: true));
                placed.Add(drop.gameObject);
                Assert.Equal(ItemTier.Tier3, drop.pickupIndex.pickupDef.itemTier);
            }
            finally
            {
                foreach (var o in placed) if (o) Object.Destroy(o);
                TestBodies.Remove(player);
            }
        }

        // ---- disabled modules ----

        [Fact]
        public void DisabledNullifierCorpseAndTrailerModeAreProcessedButNeverInitialised()
        {
            var game = TheGame.Started;
            foreach (var type in new[] { typeof(NullifierCorpse), typeof(TrailerMode) })
            {
                // Both modules were scanned but not enabled, so neither was initialised.
                Assert.Contains(type, Base.processedContentTypes);
                Assert.DoesNotContain(type, Base.enabledContentTypes);
            }
            Assert.NotNull(NullifierCorpse.instance);
            // NullifierCorpse's instance exists, but its prefab was never built.
            Assert.Null(NullifierCorpse.instance.InteractablePrefab);
            Assert.DoesNotContain(game.Log, l => l.Contains("Void Reaver Corpse") || l.Contains("Trailer Mode"));
            // TrailerMode hands its console command over in Init, which never ran.
            Assert.False(RoR2.Console.instance.concommandCatalog.ContainsKey("toggle_interactables"));
        }

        // ---- HuntressVoidPortal ----

        static BodyIndex Huntress => BodyCatalog.FindBodyIndex(HuntressVoidPortal.instance.OwnerBodyPrefab);

        /// <summary>
        /// The index of the void portal among the family's variants, as the loadout stores it.
        /// </summary>
        static uint VoidVariant(SkillFamily family) => (uint)Array.FindIndex(family.variants, v => v.skillDef == HuntressVoidPortal.instance.SkillDef);

        [Fact]
        public void VoidPortalIsAppendedToHuntressUtilityAndLockedUnlessTheExpansionIsOnAndOwned()
        {
            _ = TheGame.Started;
            var hvp = HuntressVoidPortal.instance;
            var family = LegacyResourcesAPI.Load<SkillFamily>("SkillDefs/HuntressBody/HuntressBodyUtilityFamily");
            // The void portal is added as the last variant, with its own unlockable, and the
            // default variant stays 0.
            var variant = family.variants.Last();
            Assert.Same(hvp.SkillDef, variant.skillDef);
            Assert.Same(hvp.VoidUnlockableDef, variant.unlockableDef);
            Assert.Equal(0u, family.defaultVariantIndex);

            // A profile that has the unlock still finds the variant locked when no run has the
            // expansion on.
            var profile = new UserProfile();
            profile.GrantUnlockable(hvp.VoidUnlockableDef);
            var loadout = new Loadout();
            loadout.bodyLoadoutManager.SetSkillVariant(Huntress, 0, VoidVariant(family));
            var bodyLoadout = loadout.bodyLoadoutManager.GetReadOnlyBodyLoadout(Huntress);
            Assert.True(bodyLoadout.IsSkillVariantLocked(0, profile));

            var run = StartRun(expansion: true);
            try
            {
                // In a run with the expansion the profile with the unlock may pick it, while an
                // empty profile may not.
                Assert.False(bodyLoadout.IsSkillVariantLocked(0, profile));
                Assert.True(bodyLoadout.IsSkillVariantLocked(0, new UserProfile()));
                // Revoking the entitlement locks it again even though the run is still going.
                EntitlementManager.localUserEntitlementTracker.granted.Remove(Base.SpikestripContentExpansionDef.requiredEntitlement);
                Assert.True(bodyLoadout.IsSkillVariantLocked(0, profile));
            }
            finally { EndRun(run); }
        }

        [Fact]
        public void ChangingLoadoutWithoutTheExpansionPutsHuntressBackOnHerDefaultUtility()
        {
            _ = TheGame.Started;
            var family = LegacyResourcesAPI.Load<SkillFamily>("SkillDefs/HuntressBody/HuntressBodyUtilityFamily");
            // A bare network user with a local user, so OnLoadoutChanged can read and write the
            // profile's loadout.
            var user = new GameObject("TestUser").AddComponent<NetworkUser>();
            user.localUser = new LocalUser { currentNetworkUser = user };
            var loadout = new Loadout();
            loadout.bodyLoadoutManager.SetSkillVariant(Huntress, 0, VoidVariant(family));
            user.localUser.userProfile.SetLoadout(loadout);
            // Reads the chosen utility variant back from the profile through a copy of its
            // loadout.
            uint Chosen() { var l = new Loadout(); user.localUser.userProfile.CopyLoadout(l); return l.bodyLoadoutManager.GetSkillVariant(Huntress, 0); }
            try
            {
                var run = StartRun(expansion: true);
                // While the run is on, a loadout change keeps the void portal.
                try { user.OnLoadoutChanged(); Assert.Equal(VoidVariant(family), Chosen()); }
                finally { EndRun(run); }

                // After the run has ended, a loadout change puts Huntress back on the family's
                // default utility.
                user.OnLoadoutChanged();
                Assert.Equal(family.defaultVariantIndex, Chosen());
            }
            finally { Object.Destroy(user.gameObject); Engine.Step(); }
        }

        [Fact]
        public void InTheVoidHuntressIsFoggedGetsTheCancelSkillAndHerHitsIntegrateEnemiesUntilSheLeaves()
        {
            _ = TheGame.Started;
            var hvp = HuntressVoidPortal.instance;
            var huntress = TestBodies.Spawn(TeamIndex.Player, new Vector3(0f, 0f, 700f), player: true, prefab: hvp.OwnerBodyPrefab);
            var enemy = TestBodies.Spawn(TeamIndex.Monster, new Vector3(0f, 0f, 710f), maxHealth: 10000f);
            try
            {
                var utility = huntress.skillLocator.utility;
                // The void portal skill is set on the utility slot directly instead of through a
                // loadout.
                utility.skillDef = hvp.SkillDef;
                var voidMachine = EntityStateMachine.FindByCustomName(huntress.gameObject, "SpikestripVoid");
                Assert.True(utility.ExecuteIfReady());
                Engine.Step();
                // Using it puts the "SpikestripVoid" machine into the portal state, applies mild
                // void fog and swaps the utility for the cancel skill.
                Assert.IsType<HuntressVoidPortal.InVoidPortal>(voidMachine.state);
                Assert.True(huntress.HasBuff(RoR2Content.Buffs.VoidFogMild));
                Assert.Same(HuntressVoidPortal.cancelSkillDef, utility.skillDef);

                // A hit without proc coefficient integrates nothing; a real hit does, and the DoT then ticks.
                enemy.healthComponent.TakeDamage(new DamageInfo { attacker = huntress.gameObject, damage = 1f, procCoefficient = 0f, position = enemy.corePosition });
                // The hit without a proc coefficient left no DoT buff; the one below with
                // coefficient 1 does leave it.
                Assert.False(enemy.HasBuff(HuntressVoidPortal.voidPortalBuff));
                enemy.healthComponent.TakeDamage(new DamageInfo { attacker = huntress.gameObject, damage = 1f, procCoefficient = 1f, position = enemy.corePosition });
                Assert.True(enemy.HasBuff(HuntressVoidPortal.voidPortalBuff));
                // Within 1.1 s the DoT ticks with the Void colour, credited to Huntress, and the
                // fog has cost her some health.
                var ticks = DamageTo(enemy, () => Engine.Run(1.1f));
                Assert.Contains(ticks, r => r.damageInfo.damageColorIndex == DamageColorIndex.Void && r.attacker == huntress.gameObject);
                Assert.True(huntress.healthComponent.health < huntress.healthComponent.fullHealth);

                // The cancel skill ends the portal state, lifts the fog, restores the portal skill
                // and clears the DoT buff and its server component from the enemy.
                Assert.True(utility.ExecuteIfReady());
                Engine.Step();
                Assert.IsType<Idle>(voidMachine.state);
                Assert.False(huntress.HasBuff(RoR2Content.Buffs.VoidFogMild));
                Assert.Same(hvp.SkillDef, utility.skillDef);
                Assert.False(enemy.HasBuff(HuntressVoidPortal.voidPortalBuff));
                Assert.Null(enemy.GetComponent<HuntressVoidPortal.RemoveVoidDotServer>());
            }
            finally { TestBodies.Remove(huntress, enemy); }
        }

        [Fact]
        public void EscapingThePlanetariumAsHuntressUnlocksTheVoidPortal()
        {
            _ = TheGame.Started;
            var hvp = HuntressVoidPortal.instance;
            var huntress = TestBodies.Spawn(TeamIndex.Player, new Vector3(0f, 0f, 800f), player: true, prefab: hvp.OwnerBodyPrefab);
            var localUser = huntress.master.playerCharacterMasterController.networkUser.localUser;
            var run = new GameObject("TestRun").AddComponent<Run>();
            try
            {
                // Updating the achievement manager makes it track this local user before the run
                // ends.
                AchievementManager.GetUserAchievementManager(localUser).Update();
                // Ending with an unrelated ending unlocks nothing.
                run.EndGame(ScriptableObject.CreateInstance<GameEndingDef>());
                Assert.False(localUser.userProfile.HasUnlockable(hvp.VoidUnlockableDef));

                // The void ending, reached as Huntress, grants the achievement and its unlockable.
                run.EndGame(DLC1Content.GameEndings.VoidEnding);
                Assert.True(localUser.userProfile.HasAchievement(hvp.VoidAchievementDef.identifier));
                Assert.True(localUser.userProfile.HasUnlockable(hvp.VoidUnlockableDef));
            }
            finally
            {
                AchievementManager.RemoveUserAchievementManager(localUser);
                Object.Destroy(run.gameObject);
                TestBodies.Remove(huntress);
            }
        }

        [Fact]
        public void AsAnotherBodyTheVoidEndingUnlocksNothing()
        {
            _ = TheGame.Started;
            // The default test body is not Huntress, so the void ending grants nothing.
            var other = TestBodies.Spawn(TeamIndex.Player, new Vector3(0f, 0f, 850f), player: true);
            var localUser = other.master.playerCharacterMasterController.networkUser.localUser;
            var run = new GameObject("TestRun").AddComponent<Run>();
            try
            {
                AchievementManager.GetUserAchievementManager(localUser).Update();
                run.EndGame(DLC1Content.GameEndings.VoidEnding);
                Assert.False(localUser.userProfile.HasUnlockable(HuntressVoidPortal.instance.VoidUnlockableDef));
            }
            finally
            {
                AchievementManager.RemoveUserAchievementManager(localUser);
                Object.Destroy(run.gameObject);
                TestBodies.Remove(other);
            }
        }

        // ---- run behaviours ----

        public class TestBuffBehaviour : CharacterBody.ItemBehavior { }

        [Fact]
        public void BuffBehaviourFollowsTheBuffCountWhileTheRunLivesAndReachesClients()
        {
            _ = TheGame.Started;
            var buff = RoR2Content.Buffs.CrocoRegen;
            // The registration is added at the end of the list; its index is what the sync message
            // carries, and the pair is kept so finally can remove it.
            SpikestripBuffBehaviours.RegisterBuffBehaviour(buff, typeof(TestBuffBehaviour), serverOnly: false);
            int index = SpikestripBuffBehaviours.buffBehaviours.Count - 1;
            var pair = SpikestripBuffBehaviours.buffBehaviours[index];
            var body = TestBodies.Spawn(TeamIndex.Monster, new Vector3(0f, 0f, 900f));
            Run run = null;
            try
            {
                // With no expansion run, gaining the buff adds no behaviour.
                body.AddBuff(buff);
                Assert.Null(body.GetComponent<TestBuffBehaviour>());
                body.SetBuffCount(buff.buffIndex, 0);

                run = StartRun(expansion: true);
                int sent = NetworkingAPI.sent.Count;
                // In a run, two stacks give a behaviour with stack 2 bound to the body, and a sync
                // message goes to clients.
                body.AddBuff(buff);
                body.AddBuff(buff);
                var behaviour = body.GetComponent<TestBuffBehaviour>();
                Assert.Equal(2, behaviour.stack);
                Assert.Same(body, behaviour.body);
                Assert.Contains(NetworkingAPI.sent.Skip(sent), m => m.type == typeof(SpikestripBuffBehaviours.SyncUpdateBuffBehaviour));

                // With the buff gone, the behaviour is removed after a step.
                body.SetBuffCount(buff.buffIndex, 0);
                Engine.Step();
                Assert.Null(body.GetComponent<TestBuffBehaviour>());

                // A client's copy of the body follows the server's message.
                NetworkServer.active = false;
                // Sent with NetworkServer.active off, so this process handles it as a client and
                // sets the stack to 3 from the message.
                try { new SpikestripBuffBehaviours.SyncUpdateBuffBehaviour(index, 3, body.networkIdentity.netId).Send(NetworkDestination.Clients); }
                finally { NetworkServer.active = true; }
                Assert.Equal(3, body.GetComponent<TestBuffBehaviour>().stack);
            }
            finally
            {
                if (run) EndRun(run);
                SpikestripBuffBehaviours.buffBehaviours.Remove(pair);
                TestBodies.Remove(body);
            }
        }

        [Fact]
        public void VisualsPutTheRegisteredOverlayAndTemporaryEffectOnBodiesMeetingTheirCondition()
        {
            _ = TheGame.Started;
            // An overlay material with no shader; only its identity is checked.
            var material = new Material((Shader)null) { name = "TestOverlay" };
            var buff = RoR2Content.Buffs.Cloak;
            // The overlay shows while the condition holds, here while the body has the Cloak buff.
            SpikestripVisuals.RegisterOverlayMaterial(material, model => model.body.HasBuff(buff));
            var overlay = SpikestripVisuals.overlayMaterials.Last();
            var run = StartRun(expansion: true);
            // CombatBodyPrefab brings a character model, and a camera rig aimed at the body is set
            // up alongside it.
            var body = TestBodies.Spawn(TeamIndex.Monster, new Vector3(0f, 0f, 1000f), prefab: TestBodies.CombatBodyPrefab());
            var rig = new GameObject("TestCamera").AddComponent<CameraRigController>();
            rig.target = body.gameObject;
            try
            {
                var model = body.modelLocator.modelTransform.GetComponent<CharacterModel>();
                // Only the first activeOverlayCount entries of currentOverlays are in use.
                Material[] Overlays() => model.currentOverlays.Take(model.activeOverlayCount).ToArray();
                Engine.Step();
                Assert.DoesNotContain(material, Overlays());
                body.AddBuff(buff);
                Engine.Step();
                Assert.Contains(material, Overlays());

                // The void portal's fog shows on bodies carrying its DoT's buff, and plays out once the buff is gone.
                body.AddBuff(HuntressVoidPortal.voidPortalBuff);
                // Adding the DoT's buff starts a temporary effect at once, in its Enter state and
                // parented to the body's core.
                var reference = body.GetComponent<SpikestripVisuals.ActiveTempVFXReference>();
                var effect = reference.tempEffectInstance;
                Assert.Equal(TemporaryVisualEffect.VisualState.Enter, effect.visualState);
                Assert.Same(body.coreTransform, effect.parentTransform);
                // Once the buff is removed and a step passes, the effect is in Exit and the body's
                // reference component is gone; the effect object is destroyed here.
                body.RemoveBuff(HuntressVoidPortal.voidPortalBuff);
                Engine.Step();
                Assert.Equal(TemporaryVisualEffect.VisualState.Exit, effect.visualState);
                Assert.Null(body.GetComponent<SpikestripVisuals.ActiveTempVFXReference>());
                Object.Destroy(effect.gameObject);

                // Effects that start out of registration order are tracked once each, however often the buffs change.
                body.AddBuff(TalneLin.Content.Skills.DeepRot.scriptableObject.buffs[1]);
                body.AddBuff(HuntressVoidPortal.voidPortalBuff);
                body.AddBuff(HuntressVoidPortal.voidPortalBuff);
                Assert.Equal(2, body.GetComponents<SpikestripVisuals.ActiveTempVFXReference>().Length);
            }
            finally
            {
                EndRun(run);
                SpikestripVisuals.overlayMaterials.Remove(overlay);
                Object.Destroy(rig.gameObject);
                TestBodies.Remove(body);
            }
        }

        [Fact]
        public void ARegisteredDamageColourIsFoundOnlyWhileTheRunBehaviourLives()
        {
            _ = TheGame.Started;
            var color = new Color(0.1f, 0.2f, 0.3f, 1f);
            // The colour is registered outside any run and returns its new index.
            var index = SpikestripDamageColors.RegisterDamageColor(color);
            try
            {
                // With no run behaviour the new index resolves to white.
                Assert.Equal(Color.white, DamageColor.FindColor(index));
                var poison = DamageColor.FindColor(DamageColorIndex.Poison);
                var run = StartRun(expansion: true);
                try
                {
                    Assert.Equal(color, DamageColor.FindColor(index));
                    // In a run the new index gives the registered colour and built-in colours are
                    // unchanged; once the run ends it is white again.
                    Assert.Equal(poison, DamageColor.FindColor(DamageColorIndex.Poison));
                }
                finally { EndRun(run); }
                Assert.Equal(Color.white, DamageColor.FindColor(index));
            }
            finally
            {
                // Undoes the registration by dropping its index and trimming the last entry from
                // DamageColor.colors, on the basis that registration appended exactly one colour.
                SpikestripDamageColors.customColorIndices.Remove(index);
                Array.Resize(ref DamageColor.colors, DamageColor.colors.Length - 1);
            }
        }
    }
}

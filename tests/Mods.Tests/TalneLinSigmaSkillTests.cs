/*
 * Drives TalneLin content through the running game: the Sigma Construct monster and the Torpor,
 * Weave, Choke and Deeprot skills. Each test spawns its bodies at its own far-off coordinates
 * through TestBodies and advances the simulation with Engine.Step and Engine.Run. It then asserts
 * on entity states, buffs, skill stocks and health lost. Static helpers build the bodies: Sigma
 * pins the Hiding machine to TalneLin's Closed state, and Target builds one inactive template on
 * first use and reuses it. Each test removes its bodies in a finally block and puts back any
 * shared prefab or skill it swapped.
 */
using System.Collections.Generic;
using System.Linq;
using DralaTo;
using EntityStates;
using EntityStates.Commando.CommandoWeapon;
using EntityStates.Railgunner.Reload;
using EntityStates.Railgunner.Scope;
using R2API.Networking;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.ContentManagement;
using RoR2.HudOverlay;
using RoR2.Navigation;
using RoR2.Projectile;
using RoR2.UI;
using TalneLin.Components;
using TalneLin.Content.Monsters;
using TalneLin.Content.Monsters.States;
using TalneLin.Content.Skills;
using TalneLin.Content.Skills.States;
using TalneLin.Misc;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;
using Object = UnityEngine.Object;

namespace Mods.Tests
{
    /// <summary>TalneLin's Sigma Construct and skills, from the start, then driven through the game.</summary>
    public class TalneLinSigmaSkillTests
    {
        /// <summary>
        /// Finds a state machine on the body by its custom name. The names used here are Body,
        /// Weapon, Hiding, Scope and Reload.
        /// </summary>
        static EntityStateMachine Machine(CharacterBody body, string name) => EntityStateMachine.FindByCustomName(body.gameObject, name);
        /// <summary>
        /// Spawns a player-team survivor from its legacy prefab path; for example, RailgunnerBody
        /// loads prefabs/characterbodies/RailgunnerBody.
        /// </summary>
        static CharacterBody Survivor(string name, Vector3 at) =>
            TestBodies.Spawn(TeamIndex.Player, at, prefab: LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/" + name));
        static CharacterBody Sigma(Vector3 at)
        {
            // Crit chance is zeroed and the stats recalculated, so that damage assertions never
            // meet a random critical hit.
            var sigma = TestBodies.Spawn(TeamIndex.Monster, at, prefab: SigmaConstruct.instance.BodyPrefab);
            sigma.baseCrit = 0f;
            sigma.RecalculateStats();
            // ZenmeRex, when loaded, gives the body its own copies of these states: the tests drive TalneLin's.
            var hiding = Machine(sigma, "Hiding");
            // Both the main state type and the current state are set. The machine therefore starts
            // in Closed and also falls back to Closed whenever it returns to its main state.
            hiding.mainStateType = new SerializableEntityStateType(typeof(Closed));
            hiding.SetState(new Closed());
            return sigma;
        }

        /// <summary>
        /// Cached across tests. It is built once as a child of an inactive holder, so the
        /// template's own components never become active.
        /// </summary>
        static GameObject targetPrefab;
        /// <summary>A body that area searches find: its hurt box has a collider on the entity layer, and a rigidbody takes pushes.</summary>
        static CharacterBody Target(Vector3 at, TeamIndex team = TeamIndex.Monster)
        {
            // Unity's overloaded bool check is false both for null and for a destroyed object, so
            // the template is rebuilt if a previous run destroyed it.
            if (!targetPrefab)
            {
                var holder = new GameObject("TestTargetPrefabs");
                holder.SetActive(false);
                targetPrefab = new GameObject("TestTarget");
                targetPrefab.transform.SetParent(holder.transform);
                targetPrefab.AddComponent<NetworkIdentity>();
                targetPrefab.AddComponent<CharacterBody>();
                var health = targetPrefab.AddComponent<HealthComponent>();
                targetPrefab.AddComponent<TeamComponent>();
                targetPrefab.AddComponent<Rigidbody>().useGravity = false;
                // The hurt box sits on the entityPrecise layer with a 1 m sphere collider, so
                // physics overlaps and bullet traces can find it. isBullseye marks it as a
                // bullseye box for target searches.
                var box = new GameObject("HurtBox") { layer = LayerIndex.entityPrecise.intVal };
                box.transform.SetParent(targetPrefab.transform, false);
                box.AddComponent<SphereCollider>().radius = 1f;
                var hurtBox = box.AddComponent<HurtBox>();
                hurtBox.healthComponent = health;
                hurtBox.isBullseye = true;
            }
            // A 100000 health pool keeps targets alive through these tests' hits, so Lost keeps
            // counting instead of stopping at a death.
            return TestBodies.Spawn(team, at, prefab: targetPrefab, maxHealth: 100000f);
        }

        /// <summary>
        /// Damage taken so far. For example, a 100000 pool at 99988 health gives 12.
        /// </summary>
        static float Lost(CharacterBody body) => body.healthComponent.fullHealth - body.healthComponent.health;

        // ---- Sigma Construct ----

        [Fact]
        public void SigmaConstructIsAMonsterWithItsCardOnTheListedStagesAndAffixDisplays()
        {
            // Reading Started makes sure the game is running; the value itself is discarded.
            _ = TheGame.Started;
            var sigma = SigmaConstruct.instance;
            var pack = ContentManager.allLoadedContentPacks.Single(p => p.identifier == "com.elrizo.DralaTo").Pack;
            Assert.Contains(sigma.BodyPrefab, pack.bodyPrefabs);
            Assert.Contains(sigma.MasterPrefab, pack.masterPrefabs);
            Assert.Same(sigma.BodyPrefab, sigma.MasterPrefab.GetComponent<CharacterMaster>().bodyPrefab);
            Assert.Same(sigma.scriptableObject.CharacterSpawnCard, sigma.DirectorCard.spawnCard);
            Assert.Same(sigma.MasterPrefab, sigma.DirectorCard.spawnCard.prefab);
            // With a minimum of one stage completion, the card only becomes eligible after at
            // least one stage has been cleared.
            Assert.Equal(1, sigma.DirectorCard.minimumStageCompletions);
            Assert.Equal("Sigma Construct", Language.GetString("CHARACTER_SIGMACONSTRUCT_NAME"));
            Assert.Contains(typeof(SigmaBeam), pack.entityStateTypes);
            Assert.Contains(sigma.scriptableObject.Buffs[0], pack.buffDefs);

            // Each listed stage's Minibosses entry in the expansion helper's request table must
            // hold the card. Contains fails as soon as any one stage lacks it.
            foreach (var stage in new[] { "golemplains", "golemplains2", "sulfurpools", "arena", "skymeadow", "FBLScene", "forgottenhaven", "itskymeadow" })
                Assert.Contains(sigma.DirectorCard, SpikestripExpansionDirectorHelper.monsterRequestDictionary[stage]["Minibosses"]);

            var rules = sigma.BodyPrefab.GetComponent<ModelLocator>().modelTransform.GetComponent<CharacterModel>().itemDisplayRuleSet;
            Assert.Equal("idrsSigmaConstruct", rules.name);
            // The red affix puts the elite horn on each of the three muzzles, in exactly this
            // child order.
            var red = rules.FindDisplayRuleGroup(CommonDisplayReferences.AffixRed).rules;
            Assert.Equal(new[] { "Muzzle1", "Muzzle2", "Muzzle3" }, red.Select(r => r.childName));
            Assert.All(red, r => Assert.Same(LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/DisplayEliteHorn"), r.followerPrefab));
            // Each other affix is paired with the display prefab that every rule in its group must
            // use. An empty rule group would pass Assert.All trivially. The NotNull checks at
            // least make sure both references resolved.
            foreach (var (affix, display) in new[] { (CommonDisplayReferences.AffixBlue, CommonDisplayReferences.AffixBlueHornDisplay),
                (CommonDisplayReferences.AffixWhite, CommonDisplayReferences.AffixWhiteCrownDisplay), (CommonDisplayReferences.AffixPoison, CommonDisplayReferences.AffixPoisonCrownDisplay),
                (CommonDisplayReferences.AffixHaunted, CommonDisplayReferences.AffixHauntedCrownDisplay), (CommonDisplayReferences.AffixVoid, CommonDisplayReferences.AffixVoidDisplay),
                (CommonDisplayReferences.AffixEarth, CommonDisplayReferences.AffixEarthAntlersDisplay) })
            {
                Assert.NotNull(affix);
                Assert.NotNull(display);
                Assert.All(rules.FindDisplayRuleGroup(affix).rules, r => Assert.Same(display, r.followerPrefab));
            }
        }

        [Fact]
        public void ClosedGivesFourHundredArmorOutOfCombatAndOpensWhenHit()
        {
            _ = TheGame.Started;
            var sigma = Sigma(new Vector3(-7000, 0, -7000));
            var armorBuff = SigmaConstruct.instance.scriptableObject.Buffs[0];
            var shield = sigma.modelLocator.modelTransform.GetComponent<ChildLocator>().FindChild("Shield").gameObject;
            try
            {
                // Just spawned it is not yet out of combat: it opens at once.
                Engine.Step();
                // The Opened state carries no armor buff, so armor reads 0.
                Assert.IsType<Opened>(Machine(sigma, "Hiding").state);
                Assert.False(sigma.HasBuff(armorBuff));
                Assert.Equal(0f, sigma.armor);

                // After 7.1 s with no hits it has closed: the armor buff is on, armor reads 400,
                // and the Shield child is shown.
                Engine.Run(7.1f);
                Assert.IsType<Closed>(Machine(sigma, "Hiding").state);
                Assert.True(sigma.HasBuff(armorBuff));
                Assert.Equal(400f, sigma.armor);
                Assert.True(shield.activeSelf);

                // A 1-point hit puts it back in combat. Two steps are allowed for the Hiding
                // machine to leave Closed and for the stats to drop the buff's armor.
                sigma.healthComponent.TakeDamage(new DamageInfo { damage = 1f, position = sigma.corePosition });
                Engine.Step();
                Engine.Step();
                Assert.IsType<Opened>(Machine(sigma, "Hiding").state);
                Assert.False(sigma.HasBuff(armorBuff));
                Assert.Equal(0f, sigma.armor);
                Assert.False(shield.activeSelf);
            }
            finally { TestBodies.Remove(sigma); }
        }

        [Fact]
        public void BurrowMovesToTheGroundNodeNearestThirtyMetresAlongTheMoveInputAfterOneSecond()
        {
            _ = TheGame.Started;
            var at = new Vector3(-7000, 0, -8000);
            // Burrow picks its destination from the ground nodes of the scene's SceneInfo. The
            // test therefore builds a four-node graph around the spawn point.
            var scene = new GameObject("TestScene").AddComponent<SceneInfo>();
            scene.groundNodes = ScriptableObject.CreateInstance<NodeGraph>();
            // With the move input along +x, the point 30 m along it is at + (30,0,0). Its distance
            // to each node is 20 for (10,0,0), about 2.83 for (28,0,2), 20 for (50,0,0) and about
            // 42.4 for (0,0,30). So (28,0,2) is the node the test expects.
            scene.groundNodes.nodes = new[] { at + new Vector3(10, 0, 0), at + new Vector3(28, 0, 2), at + new Vector3(50, 0, 0), at + new Vector3(0, 0, 30) }
                .Select(p => new NodeGraph.Node { position = p }).ToArray();
            var sigma = Sigma(at);
            try
            {
                sigma.inputBank.moveVector = Vector3.right;
                Machine(sigma, "Body").SetNextState(new Burrow());
                Engine.Step();
                Assert.IsType<Burrow>(Machine(sigma, "Body").state);
                Assert.Contains(Object.FindObjectsOfType<EffectComponent>(), e => e.name == "SigmaConstructBurrowEffect(Clone)");

                // Half a second in, it has not moved yet. By 1.1 s it stands on the chosen node,
                // and the Body machine is back in GenericCharacterMain.
                Engine.Run(0.5f);
                Assert.Equal(at, sigma.transform.position);
                Engine.Run(0.6f);
                Assert.Equal(at + new Vector3(28, 0, 2), sigma.transform.position);
                Assert.IsType<GenericCharacterMain>(Machine(sigma, "Body").state);
            }
            finally
            {
                TestBodies.Remove(sigma);
                // Unity defers Destroy to the end of the frame, so a step follows to let the scene
                // object go before the next test runs.
                Object.Destroy(scene.gameObject);
                Engine.Step();
            }
        }

        [Fact]
        public void SigmaBeamOpensTheHidingMachineAndFiresThreeBeamsFromHalfASecondToFourAndAHalf()
        {
            _ = TheGame.Started;
            var sigma = Sigma(new Vector3(-7000, 0, -9000));
            // Each of the three targets is placed 15 m out along one muzzle's up axis. A fourth
            // target, aside, is placed 15 m above the body, and it must take no damage.
            var muzzles = new[] { "Muzzle1", "Muzzle2", "Muzzle3" }.Select(n => sigma.modelLocator.modelTransform.GetComponent<ChildLocator>().FindChild(n)).ToArray();
            var targets = muzzles.Select(m => Target(m.position + m.up * 15f, TeamIndex.Player)).ToArray();
            var aside = Target(sigma.transform.position + new Vector3(0, 15, 0), TeamIndex.Player);
            try
            {
                // The construct must be Closed first, so that the test can see SigmaBeam open it.
                Engine.Run(7.1f);
                Assert.IsType<Closed>(Machine(sigma, "Hiding").state);

                Machine(sigma, "Weapon").SetNextState(new SigmaBeam());
                Engine.Step();
                var beam = Assert.IsType<SigmaBeam>(Machine(sigma, "Weapon").state);
                Assert.IsType<Opened>(Machine(sigma, "Hiding").state);
                Assert.False(sigma.HasBuff(SigmaConstruct.instance.scriptableObject.Buffs[0]));
                // No damage lands in the first step: firing has not started yet.
                Assert.All(targets, t => Assert.Equal(0f, Lost(t)));

                // By 0.6 s all three laser effects exist.
                Engine.Run(0.6f);
                Assert.NotNull(beam.laserEffectInstance1);
                Assert.NotNull(beam.laserEffectInstance2);
                Assert.NotNull(beam.laserEffectInstance3);
                // In this further second each muzzle should land about ten shots. The 9 to 13
                // range allows for where the first shot and the step boundaries fall.
                Engine.Run(1f);
                // 0.6 x damage a shot, a shot every 0.1 s from each muzzle; the beam ends at 15 x 1.25 m.
                Assert.All(targets, t => Assert.InRange(Lost(t), 9 * 0.6f * sigma.damage, 13 * 0.6f * sigma.damage));
                Assert.Equal(0f, Lost(aside));
                // Hitting keeps it in combat, so it stays open.
                Assert.IsType<Opened>(Machine(sigma, "Hiding").state);
                // The laser line's second point is expected at (0, 18.75, 0), that is 15 × 1.25
                // along y, and Vector3Comparer allows an error below 1 mm.
                Assert.Equal(new Vector3(0, 15f * 1.25f, 0), beam.laserEffectInstance1.GetComponent<LineRenderer>().GetPosition(1), new Vector3Comparer());

                // At about 4.6 s in total the first laser effect has been destroyed, since Unity's
                // bool check reads false. Half a second more adds no damage, and the Weapon
                // machine is back in Idle.
                Engine.Run(3f);
                Assert.False(beam.laserEffectInstance1);
                float lost = Lost(targets[0]);
                Engine.Run(0.5f);
                Assert.Equal(lost, Lost(targets[0]));
                Assert.IsType<Idle>(Machine(sigma, "Weapon").state);
            }
            finally { TestBodies.Remove(targets.Append(aside).Append(sigma).ToArray()); }
        }

        /// <summary>
        /// Treats two vectors as equal when they are less than 1e-3 apart. Closeness is not
        /// transitive, so GetHashCode returns a constant: any two vectors called equal must then
        /// share a hash.
        /// </summary>
        sealed class Vector3Comparer : IEqualityComparer<Vector3>
        {
            public bool Equals(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-3f;
            public int GetHashCode(Vector3 v) => 0;
        }

        // ---- Torpor ----

        /// <summary>A Railgunner with Torpor in its secondary and two enemies in a row 10 and 20 m ahead.</summary>
        static (CharacterBody gunner, CharacterBody near, CharacterBody far) TorporSetup(Vector3 at)
        {
            // Zeroing crit keeps the pellet damage exact.
            var gunner = Survivor("RailgunnerBody", at);
            gunner.baseCrit = 0f;
            gunner.RecalculateStats();
            gunner.skillLocator.secondary.skillDef = Torpor.instance.SkillDef;
            gunner.inputBank.aimDirection = Vector3.forward;
            // Both targets sit at the gunner's core height, 10 and 20 m along +z, the aim
            // direction. A piercing pellet along the aim therefore passes through both.
            return (gunner, Target(gunner.corePosition + new Vector3(0, 0, 10)), Target(gunner.corePosition + new Vector3(0, 0, 20)));
        }

        /// <summary>Scopes in (holding the secondary) and fires once from the scope.</summary>
        static void ScopeAndFire(CharacterBody gunner)
        {
            // Holding the secondary for 0.2 s lets the wind-up reach the active scope. The primary
            // is then held for one step and released for one step.
            gunner.inputBank.skill2.PushState(true);
            Engine.Run(0.2f);
            gunner.inputBank.skill1.PushState(true);
            Engine.Step();
            gunner.inputBank.skill1.PushState(false);
            Engine.Step();
        }

        [Fact]
        public void TorporScopesFiresEightPiercingPelletsAndAPerfectReloadFiresAgain()
        {
            _ = TheGame.Started;
            var (gunner, near, far) = TorporSetup(new Vector3(-7000, 0, -10000));
            var secondary = gunner.skillLocator.secondary;
            try
            {
                // Two steps after the press, the Scope machine is winding up. After 0.2 s more it
                // is active: the primary has been swapped to the first misc skill, and the
                // 40-degree field of view, the override crosshair and the scope overlay are in
                // place.
                gunner.inputBank.skill2.PushState(true);
                Engine.Step();
                Engine.Step();
                Assert.IsType<WindUpScopeTorpor>(Machine(gunner, "Scope").state);
                Engine.Run(0.2f);
                var scope = Assert.IsType<ActiveScopeTorpor>(Machine(gunner, "Scope").state);
                Assert.Same(Torpor.scriptableObject.MiscSkillDefs[0], gunner.skillLocator.primary.skillDef);
                Assert.Equal(40f, scope.activeCameraParams.data.fov.value);
                Assert.Same(Torpor.overrideCrosshair, CrosshairUtils.GetOverride(gunner));
                Assert.Contains(HudOverlayManager.activeOverlays, o => o.owner == gunner.gameObject && o.creationParams.prefab == Torpor.scopeOverlayPrefab);

                gunner.inputBank.skill1.PushState(true);
                Engine.Step();
                gunner.inputBank.skill1.PushState(false);
                Engine.Step();
                // 8 pellets at 2x damage, through both enemies; the emptied primary hands the stock back and reloads.
                Assert.Equal(8 * 2f * gunner.damage, Lost(near), 3);
                Assert.Equal(8 * 2f * gunner.damage, Lost(far), 3);
                Assert.Equal(1, secondary.stock);
                var reload = Assert.IsType<ReloadingAgressive>(Machine(gunner, "Reload").state);
                Assert.Same(Torpor.scriptableObject.MiscSkillDefs[1], gunner.skillLocator.primary.skillDef);

                // Inside the boost window (0.635 to 0.765 s whatever its random start) a press fires again.
                while (reload.fixedAge < 0.7f) Engine.Step();
                gunner.inputBank.skill1.PushState(true);
                Engine.Step();
                gunner.inputBank.skill1.PushState(false);
                Engine.Step();
                Assert.Equal(16 * 2f * gunner.damage, Lost(near), 3);
                Assert.Equal(16 * 2f * gunner.damage, Lost(far), 3);
                Assert.Equal(1, secondary.stock);
                // A different ReloadingAgressive instance shows that the press in the boost window
                // fired and began a new reload.
                Assert.NotSame(reload, Machine(gunner, "Reload").state);
                Assert.IsType<ReloadingAgressive>(Machine(gunner, "Reload").state);
            }
            finally
            {
                // The secondary is released and 0.3 s run, so the scope can wind down before the
                // bodies are removed.
                gunner.inputBank.skill2.PushState(false);
                Engine.Run(0.3f);
                TestBodies.Remove(gunner, near, far);
            }
        }

        [Fact]
        public void AMissedOrSkippedReloadEmptiesBothStocks()
        {
            _ = TheGame.Started;
            var (gunner, near, far) = TorporSetup(new Vector3(-7000, 0, -11000));
            try
            {
                // Pressed too early: the bar shows the failure, both stocks go and nothing fires.
                ScopeAndFire(gunner);
                var reload = Assert.IsType<ReloadingAgressive>(Machine(gunner, "Reload").state);
                // Pressing 0.2 s into the reload comes before the boost window, so the press
                // counts as a miss.
                Engine.Run(0.2f);
                gunner.inputBank.skill1.PushState(true);
                Engine.Step();
                gunner.inputBank.skill1.PushState(false);
                Engine.Step();
                Assert.Equal(0, gunner.skillLocator.primary.stock);
                Assert.Equal(0, gunner.skillLocator.secondary.stock);
                // Assert.All passes on an empty list, so the NotEmpty check below makes sure at
                // least one bar was there to check.
                Assert.All(reload.reloadUiList, bar => Assert.True(bar.wasFailure));
                Assert.NotEmpty(reload.reloadUiList);
                // Only the first volley's 8 pellets have landed; the missed press fired nothing.
                Assert.Equal(8 * 2f * gunner.damage, Lost(near), 3);

                // Not pressed at all: the reload runs out and empties both too.
                gunner.skillLocator.secondary.stock = 1;
                gunner.inputBank.skill2.PushState(false);
                Engine.Run(1.2f);
                ScopeAndFire(gunner);
                Assert.IsType<ReloadingAgressive>(Machine(gunner, "Reload").state);
                // With no press, 1.1 s runs past the reload's end: the Reload machine falls to
                // Waiting and the secondary stock is empty again.
                Engine.Run(1.1f);
                Assert.IsType<Waiting>(Machine(gunner, "Reload").state);
                Assert.Equal(0, gunner.skillLocator.secondary.stock);
            }
            finally
            {
                gunner.inputBank.skill2.PushState(false);
                Engine.Run(0.3f);
                TestBodies.Remove(gunner, near, far);
            }
        }

        [Fact]
        public void UsingAnotherSkillTakesOneAndAHalfSecondsOffTorporsCooldownUnlessScoping()
        {
            _ = TheGame.Started;
            var gunner = Survivor("RailgunnerBody", new Vector3(-7000, 0, -12000));
            var secondary = gunner.skillLocator.secondary;
            try
            {
                secondary.skillDef = Torpor.instance.SkillDef;
                // Removing all stocks makes the secondary's recharge stopwatch run, so any bonus
                // to it shows up as extra growth.
                secondary.RemoveAllStocks();
                Engine.Step();
                float before = secondary.rechargeStopwatch;
                gunner.inputBank.skill3.PushState(true);
                Engine.Step();
                gunner.inputBank.skill3.PushState(false);
                Engine.Step();
                // Two steps pass between the reading and this check, so the stopwatch grows by 2 ×
                // fixedDeltaTime on its own, plus the 1.5 s bonus. With 0.02 s steps that would be
                // 1.54 in all.
                Assert.Equal(before + 1.5f + 2 * Time.fixedDeltaTime, secondary.rechargeStopwatch, 3);

                // With the secondary held down, another skill gives nothing back.
                Engine.Run(7f);
                // After 7 s the secondary is drained again and then held for a step before the
                // reading. The utility press therefore lands while the secondary is down.
                secondary.RemoveAllStocks();
                gunner.inputBank.skill2.PushState(true);
                Engine.Step();
                before = secondary.rechargeStopwatch;
                gunner.inputBank.skill3.PushState(true);
                Engine.Step();
                gunner.inputBank.skill3.PushState(false);
                Engine.Step();
                Assert.Equal(before + 2 * Time.fixedDeltaTime, secondary.rechargeStopwatch, 3);
            }
            finally
            {
                gunner.inputBank.skill2.PushState(false);
                TestBodies.Remove(gunner);
            }
        }

        // ---- Weave ----

        [Fact]
        public void WeaveAlternatesPistolsAndAHitBouncesToTheOtherMarkedEnemyThenMarksTheTarget()
        {
            _ = TheGame.Started;
            var at = new Vector3(-7000, 0, -13000);
            var commando = Survivor("CommandoBody", at);
            commando.baseCrit = 0f;
            commando.RecalculateStats();
            commando.skillLocator.primary.skillDef = Weave.instance.SkillDef;
            // Two targets stand side by side 6 m apart, both 10 m ahead of the commando.
            CharacterBody a = Target(at + new Vector3(0, 0, 10)), b = Target(at + new Vector3(6, 0, 10));
            var mark = Weave.scriptableObject.buffs[0];
            // The pistol muzzle-flash prefab is swapped for an inactive probe that has an
            // EffectComponent. Each shot then leaves a findable clone whose position shows which
            // side fired. The stock prefab is put back in finally.
            var holder = new GameObject("TestProbes");
            holder.SetActive(false);
            var probe = new GameObject("WeaveMuzzleProbe");
            probe.transform.SetParent(holder.transform);
            probe.AddComponent<EffectComponent>();
            var stockFlash = FirePistol2.muzzleEffectPrefab;
            FirePistol2.muzzleEffectPrefab = probe;
            // Gives the x coordinate of the i-th probe clone in the commando's local space. A
            // negative value is on its left and a positive value on its right.
            float Side(int i) => commando.transform.InverseTransformPoint(Object.FindObjectsOfType<EffectComponent>().Where(e => e.name == "WeaveMuzzleProbe(Clone)").ElementAt(i).transform.position).x;
            void Shoot(CharacterBody target)
            {
                commando.inputBank.aimDirection = target.corePosition - commando.corePosition;
                commando.inputBank.skill1.PushState(true);
                Engine.Step();
                commando.inputBank.skill1.PushState(false);
                // Running 0.3 s lets the shot, and any bounce orb it sends, land before the
                // assertions.
                Engine.Run(0.3f);
            }
            try
            {
                // The first shot deals half the commando's damage, marks a, and comes from the
                // left side.
                Shoot(a);
                Assert.Equal(0.5f * commando.damage, Lost(a), 3);
                Assert.True(a.HasBuff(mark));
                Assert.True(Side(0) < 0f);

                Shoot(b);
                Assert.True(Side(1) > 0f);
                Assert.Equal(0.5f * commando.damage, Lost(b), 3);
                // The WeaveOrb from b landed on a: another half of the damage.
                Assert.Equal(2 * 0.5f * commando.damage, Lost(a), 3);
                Assert.True(b.HasBuff(mark));
                Assert.Contains(Object.FindObjectsOfType<EffectComponent>(), e => e.name == "WeaveOrbEffect(Clone)");

                // After 4 s both marks have expired.
                Engine.Run(4f);
                Assert.False(a.HasBuff(mark));
                Assert.False(b.HasBuff(mark));
            }
            finally
            {
                FirePistol2.muzzleEffectPrefab = stockFlash;
                Object.Destroy(holder);
                TestBodies.Remove(commando, a, b);
            }
        }

        [Fact]
        public void TheBounceSkipsTheTargetItselfAndAlliesAndUsesTheServersDamage()
        {
            _ = TheGame.Started;
            var at = new Vector3(-7000, 0, -14000);
            var commando = Survivor("CommandoBody", at);
            CharacterBody a = Target(at + new Vector3(0, 0, 10)), ally = Target(at + new Vector3(3, 0, 0), TeamIndex.Player);
            var mark = Weave.scriptableObject.buffs[0];
            // The message carries a damage of 999. The loss the test expects below is based on the
            // commando's own damage instead.
            void Send(CharacterBody target) => new ApplyWeaveDebuffNetworkMessage { attacker = commando.gameObject, target = target.gameObject, damage = 999f }.Send(NetworkDestination.Server);
            try
            {
                // The ally also carries a mark, so a bounce that ignored teams could land on it.
                ally.AddTimedBuff(mark, 4f);
                // Sending a twice with no other enemy marked marks a, but no bounce lands on a
                // itself, so it loses nothing.
                Send(a);
                Send(a);
                Engine.Run(0.5f);
                Assert.True(a.HasBuff(mark));
                Assert.Equal(0f, Lost(a));
                Assert.Equal(0f, Lost(ally));

                // With a already marked, marking b bounces once to a. The bounce deals
                // FireWeave.damageCoefficientBounce times the commando's damage.
                var b = Target(at + new Vector3(-3, 0, 10));
                Send(b);
                Engine.Run(0.5f);
                Assert.Equal(FireWeave.damageCoefficientBounce * commando.damage, Lost(a), 3);
                Assert.Equal(0f, Lost(ally));
                TestBodies.Remove(b);
            }
            finally { TestBodies.Remove(commando, a, ally); }
        }

        // ---- Choke ----

        [Fact]
        public void ChokeFiresAZoneThatTicksChainsCrushesAndPullsThenGivesTheSecondaryBack()
        {
            _ = TheGame.Started;
            var at = new Vector3(-7000, 0, -15000);
            var mage = Survivor("MageBody", at);
            mage.baseCrit = 0f;
            mage.RecalculateStats();
            mage.skillLocator.utility.skillDef = MageChokeArea.instance.SkillDef;
            mage.inputBank.aimDirection = Vector3.forward;
            var stockSecondary = mage.skillLocator.secondary.skillDef;
            var so = MageChokeArea.scriptableObject;
            // m1 and m2 are 3 m apart, 15 m ahead. m3 is 10 m to the side. far is 40 m out, beyond
            // what the zone hits.
            CharacterBody m1 = Target(at + new Vector3(0, 0, 15)), m2 = Target(at + new Vector3(3, 0, 15)), m3 = Target(at + new Vector3(-10, 0, 15));
            var far = Target(at + new Vector3(0, 0, 40));
            try
            {
                // Held, it keeps charging; let go, it fires.
                mage.inputBank.skill3.PushState(true);
                Engine.Run(0.5f);
                Assert.IsType<Choke>(Machine(mage, "Weapon").state);
                mage.inputBank.skill3.PushState(false);
                Engine.Step();
                Assert.IsType<ChokeFire>(Machine(mage, "Weapon").state);
                // Firing gives the caster the first buff, which is used up later when it is pulled
                // in.
                Assert.True(mage.HasBuff(so.buffs[0]));
                Engine.Run(0.2f);
                var zone = Assert.Single(ChokeMainZone.instances, z => z.attackerBody == mage);
                // After firing, the secondary becomes the first misc skill with 4 stocks.
                Assert.Same(so.MiscSkillDefs[0], mage.skillLocator.secondary.skillDef);
                Assert.Equal(4, mage.skillLocator.secondary.stock);

                // Steps at most 100 times until the zone reports its server-side impact. The first
                // tick has fired by then.
                for (int i = 0; i < 100 && !zone.impactServer; i++) Engine.Step();
                Assert.True(zone.impactServer);
                Assert.Equal(1, zone.ticksFired);
                Engine.Run(0.5f);
                // 150% damage, 25% more for each character within 4 m (m1 and m2 are 3 m apart, each counts itself).
                float hit = 1.5f * mage.damage;
                // m1 and m2 each count two characters within 4 m, giving 1 + 2 × 0.25 = 1.5 × the
                // hit. m3 counts only itself: 1 + 0.25 = 1.25.
                Assert.Equal(hit * 1.5f, Lost(m1), 3);
                Assert.Equal(hit * 1.5f, Lost(m2), 3);
                Assert.Equal(hit * 1.25f, Lost(m3), 3);
                Assert.Equal(0f, Lost(far));
                // A positive dot product between m3's velocity and the direction to the zone shows
                // that m3 is pulled inward.
                Assert.True(Vector3.Dot(m3.rigidbody.velocity, zone.transform.position - m3.transform.position) > 0f);
                // The caster is pulled in once: its mark is used up.
                Assert.False(mage.HasBuff(so.buffs[0]));

                // The secondary fires a Void Bolt along the aim ray; it tags what is near its impact: that target is chained
                // from the zone on the next tick, once a stack.
                mage.transform.position = far.corePosition + new Vector3(-10, 0, 0);
                mage.inputBank.aimDirection = Vector3.right;
                mage.inputBank.skill2.PushState(true);
                Engine.Step();
                mage.inputBank.skill2.PushState(false);
                Assert.IsType<FireVoidBolt>(Machine(mage, "Weapon").state);
                // The Void Bolt has used one of the four stocks.
                Assert.Equal(3, mage.skillLocator.secondary.stock);
                Engine.Run(0.2f);
                // far carries one stack of the second buff and is listed among the zone's force
                // targets.
                Assert.Equal(1, far.GetBuffCount(so.buffs[1]));
                Assert.Contains(far.healthComponent, zone.forceTargets);
                float tagged = Lost(far);
                Engine.Run(0.8f);
                Assert.Equal(2, zone.ticksFired);
                // On the second tick far takes one chained hit at 1.25 ×, as the only character
                // near itself, and its stack is spent. A further second adds nothing, so a stack
                // buys a single chain.
                Assert.Equal(tagged + hit * 1.25f, Lost(far), 3);
                Assert.Equal(0, far.GetBuffCount(so.buffs[1]));
                Engine.Run(1f);
                Assert.Equal(tagged + hit * 1.25f, Lost(far), 3);

                // Ten ticks at attack speed 1, then the zone goes (the last tick's orbs land after it, on nothing) and the
                // return orb gives the secondary back.
                Engine.Run(8.5f);
                Assert.False(zone);
                Assert.DoesNotContain(zone, ChokeMainZone.instances);
                // m3 has lost nine hits at 1.25 × each, checked to two decimals.
                Assert.Equal(9 * hit * 1.25f, Lost(m3), 2);
                // The return orb has put the mage's original secondary back.
                Assert.Same(stockSecondary, mage.skillLocator.secondary.skillDef);
            }
            finally { TestBodies.Remove(mage, m1, m2, m3, far); }
        }

        [Fact]
        public void ZoneTargetsAreSortedNearestFirstWithoutDuplicates()
        {
            _ = TheGame.Started;
            var holder = new GameObject("TestSort");
            // The holder is inactive, so the ChokeMainZone added to it never runs. Only its sort
            // method is used.
            holder.SetActive(false);
            var zone = holder.AddComponent<ChokeMainZone>();
            // Each box is placed on the x axis at the given distance from the holder's origin,
            // where the zone also sits.
            HurtBox Box(float distance)
            {
                var box = new GameObject("Box" + distance).AddComponent<HurtBox>();
                box.transform.SetParent(holder.transform);
                box.transform.position = new Vector3(distance, 0, 0);
                return box;
            }
            try
            {
                // The input order 5, 2, 8, 1, 2, 3 should come out as 1, 2, 3, 5, 8, with the
                // repeated 2 kept once. The pair 5, 1 checks that a nearer box placed second still
                // moves to the front.
                HurtBox five = Box(5), two = Box(2), eight = Box(8), one = Box(1), three = Box(3);
                // A box closer than every one before it goes first; one between two others goes between them.
                Assert.Equal(new[] { one, two, three, five, eight }, zone.SortHurtBoxByDistance(new List<HurtBox> { five, two, eight, one, two, three }));
                Assert.Equal(new[] { one, five }, zone.SortHurtBoxByDistance(new List<HurtBox> { five, one }));
            }
            finally { Object.Destroy(holder); }
        }

        // ---- Deeprot ----

        static void Bite(CharacterBody croco, CharacterBody victim)
        {
            // Builds a 1-point hit that carries the damage type the croco's passive controller
            // reports. It applies the hit, then raises the on-hit event, so on-hit effects run as
            // they would for a real bite.
            var info = new DamageInfo
            {
                attacker = croco.gameObject, damage = 1f, procCoefficient = 1f, position = victim.corePosition,
                damageType = croco.GetComponent<CrocoDamageTypeController>().GetDamageType(),
            };
            victim.healthComponent.TakeDamage(info);
            GlobalEventManager.instance.OnHitEnemy(info, victim.gameObject);
            Assert.Equal(DamageType.Generic, info.damageType & (DamageType.WeakOnHit | DamageType.AOE));
        }

        [Fact]
        public void DeeprotHitsStackASlowingDebuffAndTheFifthStartsARotOfTwoAndAHalfPercentASecond()
        {
            _ = TheGame.Started;
            var at = new Vector3(-7000, 0, -16000);
            var croco = Survivor("CrocoBody", at);
            // Deeprot is put straight into the passive slot that the damage-type controller reads.
            croco.GetComponent<CrocoDamageTypeController>().passiveSkillSlot.skillDef = DeepRot.instance.SkillDef;
            var victim = Target(at + new Vector3(5, 0, 0));
            var so = DeepRot.scriptableObject;
            try
            {
                // After four hits the victim has four stacks of the slowing buff. Cooldown scale
                // is 1 + 4 × 0.3 = 2.2, attack speed is base × 0.6, and move speed is base / 1.4.
                for (int i = 0; i < 4; i++) Bite(croco, victim);
                Assert.Equal(4, victim.GetBuffCount(so.buffs[1]));
                Assert.Equal(1f + 4 * 0.3f, victim.cooldownScale, 3);
                Assert.Equal(victim.baseAttackSpeed * (1f - 4 * 0.1f), victim.attackSpeed, 3);
                Assert.Equal(victim.baseMoveSpeed / (1f + 4 * 0.1f), victim.moveSpeed, 3);
                Assert.False(victim.HasBuff(so.buffs[0]));
                Assert.Null(DotController.FindDotController(victim.gameObject));

                // The fifth hit starts the rot: a single 20 s damage-over-time stack. Its per-tick
                // damage is 2.5% of full combined health per second times the tick interval; for
                // example, a 100000 pool and a 1/3 s interval give about 833.3.
                Bite(croco, victim);
                Assert.True(victim.HasBuff(so.buffs[0]));
                var rot = Assert.Single(DotController.FindDotController(victim.gameObject).dotStackList);
                Assert.Equal(DeepRot.deepRotDOT, rot.dotIndex);
                Assert.Equal(20f, rot.totalDuration);
                float floor = victim.healthComponent.fullCombinedHealth / 100f * 2.5f * rot.dotDef.interval;
                Assert.Equal(floor, rot.damage, 3);
                float before = Lost(victim);
                // Three ticks land within 1.1 s, so the loss grows by three times the per-tick
                // damage.
                Engine.Run(1.1f);
                Assert.Equal(3 * floor, Lost(victim) - before, 1);

                // While it rots, hits only refresh the stacks.
                Bite(croco, victim);
                Assert.Equal(5, victim.GetBuffCount(so.buffs[1]));
                Assert.Single(DotController.FindDotController(victim.gameObject).dotStackList);
            }
            finally { TestBodies.Remove(croco, victim); }
        }

        [Fact]
        public void DeeprotOnlyTakesOverItsOwnPassiveAndTheRotTakesTheAttackersDamageWhenHigher()
        {
            _ = TheGame.Started;
            var at = new Vector3(-7000, 0, -17000);
            var croco = Survivor("CrocoBody", at);
            var controller = croco.GetComponent<CrocoDamageTypeController>();
            // Spawned without Target's 100000 pool, so its health is the TestBodies default.
            var victim = TestBodies.Spawn(TeamIndex.Monster, at + new Vector3(5, 0, 0));
            try
            {
                // The stock passive keeps its poison, and its hits stack nothing.
                Assert.Equal(DamageType.PoisonOnHit, controller.GetDamageType());
                Bite(croco, victim);
                Assert.Equal(0, victim.GetBuffCount(DeepRot.scriptableObject.buffs[1]));

                // Against a small health pool the attacker's damage is more than the floor.
                controller.passiveSkillSlot.skillDef = DeepRot.instance.SkillDef;
                for (int i = 0; i < 5; i++) Bite(croco, victim);
                var rot = Assert.Single(DotController.FindDotController(victim.gameObject).dotStackList, d => d.dotIndex == DeepRot.deepRotDOT);
                // Here the rot's per-tick damage is expected to be 0.6666 × croco's damage, which
                // is above the health-based floor for this victim.
                Assert.Equal(croco.damage * 0.6666f, rot.damage, 3);
            }
            finally { TestBodies.Remove(croco, victim); }
        }
    }
}

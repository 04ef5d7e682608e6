/*
 * These tests start the game once through TheGame.Started and check the side effects of
 * SyneRelPlugin.Awake, the Wrath artifact's meteor controller, the Sky Shard point helpers and the
 * Impulse Frost Shield's targeter, use and network messages. Every test shares that one started
 * game, including its static dictionaries, content lists, hooks and NetworkServer.active, so each
 * finally block puts back what its test changed. Each test places its bodies at its own x
 * coordinate. The game is advanced with Engine.Step and Engine.Run. Holder, Enemy, UseEquipment
 * and Ahead build the shield scenes: the holder stands at a point, and enemies are placed at a
 * distance and angle from it.
 */
using System;
using System.Linq;
using DralaTo;
using EntityStates;
using R2API.Networking;
using RoR2;
using RoR2.ContentManagement;
using RoR2.Navigation;
using RoR2.Projectile;
using TalneLin.Components;
using TalneLin.Content.Artifacts;
using TalneLin.Content.Equipment;
using TalneLin.Core;
using TalneLin.Misc;
using TalneLin.Networking;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Networking;
using Xunit;
using static TalneLin.Content.Equipment.ImpulseFrostShield;

namespace Mods.Tests
{
    /// <summary>TalneLin's start (SyneRelPlugin.Awake), the Wrath artifact and the Impulse Frost Shield, from the start.</summary>
    public class TalneLinTests
    {
        [Fact]
        public void AwakeRegistersMessagesEffectsAndTheSkyShardAndIndexesTheBundleBeforeDralaTo()
        {
            var game = TheGame.Started;
            // SyneRelPlugin must come earlier in the game's plugin list than DralaTo's Base
            // plugin.
            Assert.True(game.Plugins.FindIndex(p => p is SyneRelPlugin) < game.Plugins.FindIndex(p => p is Base));
            // Each of the four shield and weave message types must be registered with
            // NetworkingAPI by the time the game has started.
            Assert.All(new[] { typeof(IFSClientTargetRequestNetworkMessage), typeof(IFSTargetConfirmRequestNetworkMessage),
                typeof(IFSACtivateEquipmentNetworkMessage), typeof(ApplyWeaveDebuffNetworkMessage) }, t => Assert.True(NetworkingAPI.IsRegistered(t)));

            // Single throws unless exactly one loaded pack has this identifier; the plugin's
            // effects and projectile are looked for in that pack.
            var pack = ContentManager.allLoadedContentPacks.Single(p => p.identifier == "com.elrizo.DralaTo").Pack;
            Assert.Contains(pack.effectDefs, e => e.prefab == SyneRelPlugin.freezeEffectIFS);
            var impact = SyneRelPlugin.bundle.LoadAsset<GameObject>("SkyShardImpactEffect");
            Assert.Contains(pack.effectDefs, e => e.prefab == impact);
            Assert.Contains(SyneRelPlugin.skyShardProjectile, pack.projectilePrefabs);
            // Being in ClientScene.prefabs makes the projectile spawnable over the network, not
            // just listed in the content pack.
            Assert.Contains(SyneRelPlugin.skyShardProjectile, ClientScene.prefabs);

            // The game's cloud material, borrowed by the impact and the warning ghost; the bundle's materials have the game's shaders.
            var cloud = Addressables.LoadAssetAsync<GameObject>("e478bf9d9eb031246b7262dd8171c63e").WaitForCompletion()
                .transform.GetChild(4).GetChild(0).GetChild(2).GetChild(0).GetComponent<MeshRenderer>().sharedMaterial;
            // Assert.Same checks for the game's material object itself, not an equal copy. The
            // child indexes follow fixed hierarchy paths, so reordering the prefab's children
            // breaks this line.
            Assert.Same(cloud, impact.transform.GetChild(1).GetChild(1).GetComponent<MeshRenderer>().sharedMaterial);
            var ghost = SyneRelPlugin.bundle.LoadAsset<GameObject>("SkyShardWarningGhost");
            Assert.Same(cloud, ghost.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<MeshRenderer>().sharedMaterial);
            var glow = SyneRelPlugin.bundle.LoadAsset<Material>("matSkyShardGlow");
            // The glow material must use the game's shader loaded through Addressables, with the
            // three keywords below switched on.
            Assert.Same(Addressables.LoadAssetAsync<Shader>("bbffe49749c91724d819563daf91445d").WaitForCompletion(), glow.shader);
            Assert.True(glow.IsKeywordEnabled("USE_CLOUDS") && glow.IsKeywordEnabled("VERTEXCOLOR") && glow.IsKeywordEnabled("_EMISSION"));

            // Each kind of asset is indexed by its own name field (Name, EquipName, ItemName or
            // InteractableName), and the dictionary holds the very asset the bundle loads.
            Assert.All(SyneRelPlugin.bundle.LoadAllAssets<SSArtifactBaseSO>(), so => Assert.Same(so, SyneRelPlugin.artifactBaseScriptableObjects[so.Name]));
            Assert.All(SyneRelPlugin.bundle.LoadAllAssets<SSEquipBaseSO>(), so => Assert.Same(so, SyneRelPlugin.equipBaseScriptableObjects[so.EquipName]));
            Assert.All(SyneRelPlugin.bundle.LoadAllAssets<SSSkillBaseSO>(), so => Assert.Same(so, SyneRelPlugin.skillBaseScriptableObjects[so.Name]));
            Assert.All(SyneRelPlugin.bundle.LoadAllAssets<SSEnemyBaseSO>(), so => Assert.Same(so, SyneRelPlugin.enemyBaseScriptableObjects[so.Name]));
            Assert.All(SyneRelPlugin.bundle.LoadAllAssets<SSItemBaseSO>(), so => Assert.Same(so, SyneRelPlugin.itemBaseScriptableObjects[so.ItemName]));
            Assert.All(SyneRelPlugin.bundle.LoadAllAssets<SSInteractibleBaseSO>(), so => Assert.Same(so, SyneRelPlugin.interactibleBaseScriptableObjects[so.InteractableName]));
            Assert.All(SyneRelPlugin.bundle.LoadAllAssets<SSEliteBaseSO>(), so => Assert.Same(so, SyneRelPlugin.eliteBaseScriptableObjects[so.Name]));
            Assert.Equal("Impulse Frost Shield", SyneRelPlugin.equipBaseScriptableObjects["Impulse Frost Shield"].EquipName);
            Assert.True(SyneRelPlugin.artifactBaseScriptableObjects.ContainsKey("Wrath"));
        }

        /// <summary>A name indexed twice throws from Awake, which stops there: the categories after it stay unindexed.</summary>
        [Fact]
        public void ADuplicateNameStopsAwake()
        {
            _ = TheGame.Started;
            // The holder is inactive, so AddComponent does not run Awake; the test then calls
            // Awake itself and catches what it throws.
            var holder = new GameObject("TestSecondTalneLin");
            holder.SetActive(false);
            var plugin = holder.AddComponent<SyneRelPlugin>();
            // A snapshot of the elites, so the finally block can put back what the test clears.
            var elites = SyneRelPlugin.eliteBaseScriptableObjects.ToList();
            // Awake appends to these shared lists before it throws, so the counts mark where to
            // cut them back.
            int effects = SpikestripContentBase.effectDefContent.Count, projectiles = SpikestripContentBase.projectilePrefabContent.Count;
            // The other categories still hold the names from the first start. When Awake indexes
            // one of them again, Dictionary.Add throws on the repeated key.
            SyneRelPlugin.eliteBaseScriptableObjects.Clear();
            try
            {
                var error = Assert.Throws<ArgumentException>(plugin.Awake);
                Assert.Contains("same key", error.Message);
                // Elites are still empty, which shows Awake stopped in an earlier category before
                // it reached elites.
                Assert.Empty(SyneRelPlugin.eliteBaseScriptableObjects);
            }
            finally
            {
                foreach (var pair in elites) SyneRelPlugin.eliteBaseScriptableObjects[pair.Key] = pair.Value;
                SpikestripContentBase.effectDefContent.RemoveRange(effects, SpikestripContentBase.effectDefContent.Count - effects);
                SpikestripContentBase.projectilePrefabContent.RemoveRange(projectiles, SpikestripContentBase.projectilePrefabContent.Count - projectiles);
                UnityEngine.Object.Destroy(holder);
            }
        }

        /// <summary>
        /// Spawned projectiles are clones whose names carry a suffix, so they are matched by
        /// prefix.
        /// </summary>
        static GameObject[] SkyShards() =>
            UnityEngine.Object.FindObjectsOfType<ProjectileDamage>().Where(p => p.name.StartsWith("SkyShardProjectile")).Select(p => p.gameObject).ToArray();

        /// <summary>Enabling Wrath in a run: a populated stage gets the meteor controller, which every 10 s fires one Sky Shard at the
        /// ground node nearest a random point under each living player; disabling Wrath unhooks it.</summary>
        [Fact]
        public void WrathFiresASkyShardAtEachLivingPlayerEveryTenSeconds()
        {
            _ = TheGame.Started;
            var run = new GameObject("TestRun");
            // The expected shard damage of 300 below is checked with this difficulty coefficient.
            run.AddComponent<Run>().difficultyCoefficient = 2f;
            var artifacts = run.AddComponent<RunArtifactManager>();
            var a = TestBodies.Spawn(TeamIndex.Player, new Vector3(8000, 0, 0), player: true, maxHealth: 10000f);
            var b = TestBodies.Spawn(TeamIndex.Player, new Vector3(8100, 0, 0), player: true, maxHealth: 10000f);
            // This third player is destroyed before the controller starts, so only two shards
            // fire. The third node, at its position, is never chosen.
            var gone = TestBodies.Spawn(TeamIndex.Player, new Vector3(8200, 0, 0), player: true);
            var stage = new GameObject("TestStage").AddComponent<SceneInfo>();
            stage.groundNodes = ScriptableObject.CreateInstance<NodeGraph>();
            // A random point within 7 m of (8000,0,0) is always nearer (8003,0,2) than
            // (8098,0,-3), so each shard lands exactly on its player's node.
            stage.groundNodes.nodes = new[] { new Vector3(8003, 0, 2), new Vector3(8098, 0, -3), new Vector3(8200, 0, 0) }
                .Select(p => new NodeGraph.Node { position = p }).ToArray();
            GameObject director = null, second = null;
            UnityEngine.Object.Destroy(gone.gameObject);
            try
            {
                // The artifact is enabled before the SceneDirector is added, and one step lets the
                // director start and get the controller.
                artifacts.SetArtifactEnabledServer(Wrath.instance.artifactDef, true);
                director = new GameObject("TestSceneDirector");
                director.AddComponent<SceneDirector>();
                Engine.Step();
                Assert.NotNull(director.GetComponent<WrathMeteorController>());

                // At 9.9 s there are no shards; by 10.1 s there are two.
                Engine.Run(9.9f);
                Assert.Empty(SkyShards());
                Engine.Run(0.2f);
                var shards = SkyShards();
                Assert.Equal(2, shards.Length);
                Assert.All(shards, s => Assert.Equal(300f, s.GetComponent<ProjectileDamage>().damage));
                Assert.Contains(shards, s => s.transform.position == new Vector3(8003, 0, 2));
                Assert.Contains(shards, s => s.transform.position == new Vector3(8098, 0, -3));
                // At 19.8 s the first two shards are already gone, and at 20.0 s a second pair
                // appears.
                Engine.Run(9.7f);
                Assert.Empty(SkyShards());
                Engine.Run(0.2f);
                Assert.Equal(2, SkyShards().Length);

                // After Wrath is disabled, a new stage's director gets no controller, which shows
                // the hook is removed.
                artifacts.SetArtifactEnabledServer(Wrath.instance.artifactDef, false);
                second = new GameObject("TestSceneDirector2");
                second.AddComponent<SceneDirector>();
                Engine.Step();
                Assert.Null(second.GetComponent<WrathMeteorController>());
            }
            finally
            {
                // Disabled again here in case an assertion failed while Wrath was still on.
                artifacts.SetArtifactEnabledServer(Wrath.instance.artifactDef, false);
                foreach (var shard in SkyShards()) UnityEngine.Object.Destroy(shard);
                UnityEngine.Object.Destroy(director);
                UnityEngine.Object.Destroy(second);
                UnityEngine.Object.Destroy(stage.gameObject);
                UnityEngine.Object.Destroy(run);
                TestBodies.Remove(a, b, gone);
            }
        }

        /// <summary>The Sky Shard's point: a random point within 7 m of the player, dropped onto the world below it, or, when the ray
        /// (three times the 20 m height) meets nothing, the end of that ray; no node within 50 m leaves the point as it is.</summary>
        [Fact]
        public void ASkyShardPointDropsOntoTheWorldOrToTheEndOfItsRay()
        {
            _ = TheGame.Started;
            var ground = new GameObject("TestGround") { layer = LayerIndex.world.intVal };
            ground.transform.position = new Vector3(8500, -5, 0);
            // The only collider in the world layer is at x = 8500; nothing lies under x = 9500.
            ground.AddComponent<SphereCollider>().radius = 30f;
            var stage = new GameObject("TestStage").AddComponent<SceneInfo>();
            stage.groundNodes = ScriptableObject.CreateInstance<NodeGraph>();
            // The lone node lies 60 m below the ray's end at x = 9500, beyond GetNearestNode's 50
            // m limit.
            stage.groundNodes.nodes = new[] { new NodeGraph.Node { position = new Vector3(9500, -100, 0) } };
            try
            {
                // The arguments are the centre, a radius of 7 m and a height of 20 m.
                var onGround = PlasmaUtils.RandomTerrainPositionInCylinder(new Vector3(8500, 0, 0), 7, 20);
                Assert.Equal(-5f, onGround.y, 3);
                Assert.True(new Vector2(onGround.x - 8500, onGround.z).magnitude <= 7f);

                var missed = PlasmaUtils.RandomTerrainPositionInCylinder(new Vector3(9500, 0, 0), 7, 20);
                // The ray is three times the height long, so it ends at 20 - 3 × 20 = -40.
                Assert.Equal(-40f, missed.y, 3);
                // No node lies within 50 m, so the point comes back unchanged.
                Assert.Equal(missed, PlasmaUtils.GetNearestNode(missed, 50f));
            }
            finally
            {
                UnityEngine.Object.Destroy(ground);
                UnityEngine.Object.Destroy(stage.gameObject);
            }
        }

        /// <summary>
        /// Combat bodies carry the input bank and equipment slot that UseEquipment and the targeter
        /// need. Setting the shield as the equipment is what adds the targeter.
        /// </summary>
        static CharacterBody Holder(Vector3 position)
        {
            var holder = TestBodies.Spawn(TeamIndex.Player, position, prefab: TestBodies.CombatBodyPrefab());
            holder.inventory.SetEquipmentIndex(ImpulseFrostShield.instance.EquipmentDef.equipmentIndex);
            return holder;
        }

        static CharacterBody Enemy(Vector3 position, float outOfCombat = 5f)
        {
            var enemy = TestBodies.Spawn(TeamIndex.Monster, position, prefab: TestBodies.CombatBodyPrefab(), maxHealth: 1000f);
            // Stats are recalculated first, so that fullHealth reflects the 1000 max health before
            // health is filled to it.
            enemy.RecalculateStats();
            enemy.healthComponent.health = enemy.healthComponent.fullHealth;
            // The out-of-combat stopwatch decides target validity; the default of 5 s makes the
            // enemy invalid.
            enemy.outOfCombatStopwatch = outOfCombat;
            return enemy;
        }

        static void UseEquipment(CharacterBody body)
        {
            // The button is held for one step and then released, so each call makes one use.
            body.inputBank.activateEquipment.PushState(true);
            Engine.Step();
            body.inputBank.activateEquipment.PushState(false);
        }

        /// <summary>
        /// The angle is measured from +z toward +x, so degrees are off the holder's forward aim.
        /// For example, 100 m at 3 degrees gives about (5.23, 0, 99.86) from the holder.
        /// </summary>
        static Vector3 Ahead(Vector3 from, float distance, float degrees) =>
            from + new Vector3(Mathf.Sin(degrees * Mathf.Deg2Rad), 0, Mathf.Cos(degrees * Mathf.Deg2Rad)) * distance;

        /// <summary>Holding the shield adds the targeter; it picks the enemy nearest the aim within 10 degrees and 225 m, and its
        /// indicator is active while that enemy has been in combat within 0.75 s.</summary>
        [Fact]
        public void TheTargeterPicksTheEnemyNearestTheAimInItsCone()
        {
            _ = TheGame.Started;
            var at = new Vector3(8700, 0, 0);
            var holder = Holder(at);
            var far = Enemy(Ahead(at, 100, 3));
            var near = Enemy(Ahead(at, 50, 8));
            var wide = Enemy(Ahead(at, 20, 15));
            // The targeter picks far, at 3 degrees, over near, at 8 degrees and closer, so aim
            // angle wins over distance. Wide lies outside the 10-degree cone, and beyond lies past
            // 225 m.
            var beyond = Enemy(Ahead(at, 230, 0));
            try
            {
                var targeter = holder.GetComponent<ImpulseFrostTargeter>();
                Assert.NotNull(targeter);
                Engine.Step();
                Assert.Same(far.healthComponent, targeter.currentTarget.hurtBox.healthComponent);
                // Far starts 5 s out of combat, so the indicator shows the inactive crosshair.
                Assert.Same(SyneRelPlugin.crosshairIFSInactive, targeter.targetIndicator.visualizerPrefab);

                far.outOfCombatStopwatch = 0f;
                Engine.Step();
                Assert.True(targeter.targetIsValid);
                Assert.Same(SyneRelPlugin.crosshairIFSActive, targeter.targetIndicator.visualizerPrefab);

                holder.inventory.SetEquipmentIndex(EquipmentIndex.None);
                Engine.Step();
                // A destroyed component compares false, so removing the equipment removes the
                // targeter.
                Assert.False(targeter);
            }
            finally { TestBodies.Remove(holder, far, near, wide, beyond); }
        }

        /// <summary>Used on a target in combat within 0.75 s: its Body machine freezes for 4 s, its Weapon machine goes back to
        /// main, it takes a tenth of its full combined health as non-lethal damage, and the charge is spent.</summary>
        [Fact]
        public void UsingTheShieldOnAFightingEnemyFreezesItAndTakesATenthOfItsHealth()
        {
            _ = TheGame.Started;
            var at = new Vector3(8900, 0, 0);
            var holder = Holder(at);
            var enemy = Enemy(Ahead(at, 30, 0), outOfCombat: 0f);
            // An extra Weapon state machine in a firing state, so the test can see the shield
            // return it to Idle.
            var weapon = enemy.gameObject.AddComponent<EntityStateMachine>();
            weapon.customName = "Weapon";
            weapon.SetState(new EntityStates.Captain.Weapon.FireCaptainShotgun());
            DamageInfo dealt = null;
            // The hook records the damage info that reaches this enemy, then passes it on
            // unchanged.
            On.RoR2.HealthComponent.hook_TakeDamage record = (orig, self, info) => { if (self == enemy.healthComponent) dealt = info; orig(self, info); };
            On.RoR2.HealthComponent.TakeDamage += record;
            try
            {
                // One step first lets the targeter pick and validate the enemy before the use.
                Engine.Step();
                UseEquipment(holder);
                Engine.Step();

                var body = EntityStateMachine.FindByCustomName(enemy.gameObject, "Body");
                Assert.Equal(4f, Assert.IsType<FrozenState>(body.state).freezeDuration);
                Assert.IsType<Idle>(weapon.state);
                // A tenth of the 1000 full health is 100, leaving 900.
                Assert.Equal(100f, dealt.damage);
                Assert.Equal(DamageType.NonLethal, dealt.damageType);
                Assert.Equal(0f, dealt.procCoefficient);
                Assert.Equal(900f, enemy.healthComponent.health);
                Assert.Equal(0, holder.equipmentSlot.stock);
            }
            finally
            {
                // The hook is removed in finally, so it does not stay on TakeDamage for later
                // tests.
                On.RoR2.HealthComponent.TakeDamage -= record;
                TestBodies.Remove(holder, enemy);
            }
        }

        /// <summary>On a target out of combat the use fails: within 1.1 s (a validity that lagged) the charge is kept, later it is
        /// spent; with no target the charge is kept. Nothing is frozen.</summary>
        [Fact]
        public void UsingTheShieldOnAnInvalidTargetKeepsOrSpendsTheCharge()
        {
            _ = TheGame.Started;
            var at = new Vector3(9100, 0, 0);
            var holder = Holder(at);
            CharacterBody enemy = null;
            try
            {
                Engine.Step();
                UseEquipment(holder);
                // With no enemy there is no target, and the charge stays at 1.
                Assert.Equal(1, holder.equipmentSlot.stock);

                // At 1.0 s the enemy is past the 0.75 s validity but inside the 1.1 s grace, so
                // the charge is still kept.
                enemy = Enemy(Ahead(at, 30, 0), outOfCombat: 1.0f);
                Engine.Step();
                UseEquipment(holder);
                Assert.Equal(1, holder.equipmentSlot.stock);

                // At 2 s, past the grace, the failed use spends the charge and nothing is frozen
                // or damaged.
                enemy.outOfCombatStopwatch = 2f;
                Engine.Step();
                UseEquipment(holder);
                Assert.Equal(0, holder.equipmentSlot.stock);
                Assert.IsNotType<FrozenState>(EntityStateMachine.FindByCustomName(enemy.gameObject, "Body").state);
                Assert.Equal(enemy.healthComponent.fullHealth, enemy.healthComponent.health);
            }
            finally { TestBodies.Remove(holder, enemy); }
        }

        /// <summary>On a remote client the targeter asks the server whether its target is valid, and the server's answer reaches the
        /// client; the client's use goes to the server with that validity, which the server takes as given.</summary>
        [Fact]
        public void TheShieldsMessagesTravelFromClientToServerAndBack()
        {
            _ = TheGame.Started;
            var at = new Vector3(9300, 0, 0);
            var holder = Holder(at);
            var enemy = Enemy(Ahead(at, 30, 0), outOfCombat: 0f);
            // The earlier count is kept, so that only this test's messages are inspected.
            int sent = NetworkingAPI.sent.Count;
            try
            {
                var targeter = holder.GetComponent<ImpulseFrostTargeter>();
                // The valid flag is cleared so that only the server's answer can set it back.
                targeter.targetIsValid = false;
                // With the server inactive, the targeter takes the client path and sends its
                // request over the network.
                NetworkServer.active = false;
                Engine.Step();
                Assert.True(targeter.targetIsValid);
                Assert.Same(SyneRelPlugin.crosshairIFSActive, targeter.targetIndicator.visualizerPrefab);
                var travelled = NetworkingAPI.sent.Skip(sent).Select(m => (m.type, m.destination)).ToList();
                Assert.Equal((typeof(IFSClientTargetRequestNetworkMessage), NetworkDestination.Server), travelled[0]);
                Assert.Equal((typeof(IFSTargetConfirmRequestNetworkMessage), NetworkDestination.Clients), travelled[1]);

                // Past 1.1 s out of combat the server alone would refuse and spend the charge; the client's validity wins.
                enemy.outOfCombatStopwatch = 2f;
                // The use is sent while still acting as a client, and then the server is restored
                // so the next step processes it.
                UseEquipment(holder);
                NetworkServer.active = true;
                Assert.Contains(NetworkingAPI.sent.Skip(sent), m => m.type == typeof(IFSACtivateEquipmentNetworkMessage) && m.destination == NetworkDestination.Server);
                Engine.Step();
                Assert.IsType<FrozenState>(EntityStateMachine.FindByCustomName(enemy.gameObject, "Body").state);
                // The forced validity is cleared after the use.
                Assert.False(targeter.forceTargetIsValid);
                Assert.Equal(0, holder.equipmentSlot.stock);
            }
            finally
            {
                // The server is restored even when an assertion fails, because later tests run
                // with it on.
                NetworkServer.active = true;
                TestBodies.Remove(holder, enemy);
            }
        }
    }
}

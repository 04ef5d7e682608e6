/*
 * Checks, once the game has started, that the four elites, the Cloaked Shrine and the Sun Sword
 * are registered and wired together, and then plays each in a live scene. The scene tests spawn
 * bodies at their own far-off x coordinates so they do not reach each other. They advance time
 * with Engine.Step or Engine.Run between actions, and assert only after the step that lets each
 * reaction land. Every spawned body, instance and run object is removed or destroyed in a finally
 * block, so a failed assertion does not leave them in place for later tests.
 */
using System.Linq;
using DralaTo;
using DralaTo.Content;
using RoR2;
using TalneLin.Content.Elites;
using TalneLin.Content.Interactibles;
using TalneLin.Content.Items;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Mods.Tests
{
    /// <summary>The four elites (DralaTo's Warped and Plated, TalneLin's Cloaked and Raging), TalneLin's Cloaked Shrine and the Sun
    /// Sword, from the start.</summary>
    public class EliteShrineSwordTests
    {
        /// <summary>
        /// Spawns from the combat body prefab rather than TestBodies' default; the shrine test
        /// spawns its player body directly instead.
        /// </summary>
        static CharacterBody Spawn(TeamIndex team, Vector3 position) => TestBodies.Spawn(team, position, prefab: TestBodies.CombatBodyPrefab());

        [Fact]
        public void TheStartMakesEachEliteItsEliteDefAffixAndTierAndQueuesItsRamp()
        {
            var game = TheGame.Started;
            // The name in each tuple is used twice: to find the module's log line and to check the
            // translated modifier token.
            var elites = new (EliteDef def, BuffDef affix, EquipmentDef equipment, SpikestripEliteTier tier, string name)[]
            {
                (WarpedElite.instance.EliteDef, WarpedElite.instance.AffixBuff, WarpedElite.instance.EquipmentDef, WarpedElite.instance.Tier, "Warped"),
                (PlatedElite.instance.EliteDef, PlatedElite.instance.AffixBuff, PlatedElite.instance.EquipmentDef, PlatedElite.instance.Tier, "Plated"),
                (CloakedElite.instance.EliteDef, CloakedElite.instance.AffixBuff, CloakedElite.instance.EquipmentDef, CloakedElite.instance.Tier, "Cloaked"),
                (RagingElite.instance.EliteDef, RagingElite.instance.AffixBuff, RagingElite.instance.EquipmentDef, RagingElite.instance.Tier, "Raging"),
            };
            foreach (var (def, affix, equipment, tier, name) in elites)
            {
                Assert.Contains(game.Log, l => l.Contains("Initializing Elites Module: " + name));
                // Each lookup by the index stored on a def must return that same object, which
                // proves the def was added to its catalog.
                Assert.Same(def, EliteCatalog.GetEliteDef(def.eliteIndex));
                Assert.Same(affix, BuffCatalog.GetBuffDef(affix.buffIndex));
                Assert.Same(equipment, EquipmentCatalog.GetEquipmentDef(equipment.equipmentIndex));
                // The three links form a cycle (affix to elite, elite to equipment, equipment back
                // to affix), so any of them leads to the other two.
                Assert.Same(def, affix.eliteDef);
                Assert.Same(equipment, def.eliteEquipmentDef);
                Assert.Same(affix, equipment.passiveBuffDef);
                Assert.False(equipment.canDrop);
                // For example, Warped's token must read "Warped {0}", a format that puts the
                // elite's name in front of the body's name.
                Assert.Equal(name + " {0}", Language.GetString(def.modifierToken));
                // Queued for DralaTo's ramps; ZenmeRex, when loaded, hands the queue to R2API.
                Assert.True(SpikestripEliteRamps.eliteRamps.Any(r => r.eliteDef == def && r.rampTexture) || R2API.EliteRamp.ramps.ContainsKey(def));
            }
            // The order follows the tuple array: Warped, Plated and Cloaked are tier one, and
            // Raging alone is tier two.
            Assert.Equal(new[] { SpikestripEliteTier.TierOne, SpikestripEliteTier.TierOne, SpikestripEliteTier.TierOne, SpikestripEliteTier.TierTwo }, elites.Select(e => e.tier));
            // The colour is compared as Color32, so the scriptable object's float colour is
            // rounded to bytes before it is compared.
            Assert.Equal((Color32)CloakedElite.scriptableObject.eliteColor, CloakedElite.instance.EliteDef.color);
        }

        [Fact]
        public void ARagingEliteCarriesAWardThatEnragesItsTeamWhileItHasTheAffix()
        {
            var at = new Vector3(13000, 0, 0);
            // The run behaviour prefab is instantiated for this test only and destroyed in the
            // finally block.
            var runBehaviour = Object.Instantiate(Base.SpikestripContentExpansionDef.runBehaviorPrefab);
            var elite = Spawn(TeamIndex.Monster, at);
            // Ally at 10 units and farAlly at 30: the assertions below place the ward's reach
            // between the two.
            var ally = Spawn(TeamIndex.Monster, at + new Vector3(10, 0, 0));
            var farAlly = Spawn(TeamIndex.Monster, at + new Vector3(30, 0, 0));
            var enemy = Spawn(TeamIndex.Player, at + new Vector3(0, 0, 10));
            var rage = RagingElite.scriptableObject.MiscBuffs[0];
            try
            {
                elite.AddBuff(RagingElite.instance.AffixBuff);
                // One step lets the server behaviour appear after the affix buff is added; it is
                // read only after that.
                Engine.Step();
                var behaviour = elite.GetComponent<RagingElite.RageAffixBuffBehaviourServer>();
                var ward = behaviour.affixRageWard;
                // The ward is parented to the elite, so it follows the elite as it moves.
                Assert.Same(elite.transform, ward.transform.parent);
                Assert.Same(rage, ward.GetComponent<BuffWard>().buffDef);
                // A second step lets the ward hand out its buff.
                Engine.Step();
                Assert.True(elite.HasBuff(rage) && ally.HasBuff(rage));
                // The enemy is only 10 units away, yet it must not be enraged: the ward buffs the
                // elite's own team only.
                Assert.False(farAlly.HasBuff(rage) || enemy.HasBuff(rage));

                elite.RemoveBuff(RagingElite.instance.AffixBuff);
                // Two steps follow the removal: one lets the behaviour react, and the next lets
                // Unity's end-of-frame destruction finish, so both references then test false.
                Engine.Step();
                Engine.Step();
                Assert.False(behaviour);
                Assert.False(ward);
            }
            finally
            {
                Object.DestroyImmediate(runBehaviour);
                TestBodies.Remove(elite, ally, farAlly, enemy);
            }
        }

        [Fact]
        public void AUsedCloakedShrineDropsTheHiddenPickupThatGivesItsTakerOneTierOneItem()
        {
            _ = TheGame.Started;
            var shrine = CloakedShrine.instance;
            Assert.Same(CloakedShrine.scriptableObject.InteractableSpawnCard, shrine.InteractableSpawnCard);
            Assert.Same(shrine.InteractablePrefab, shrine.InteractableSpawnCard.prefab);
            Assert.Contains(SpikestripExpansionDirectorHelper.allStagesInteractableCards, r => r.directorCard == shrine.DirectorCard && r.categoryName == "Shrines");
            // A minimum of one completed stage keeps the shrine out of the first stage.
            Assert.Equal(1, shrine.DirectorCard.minimumStageCompletions);

            // The Run component supplies availableTier1DropList, which the taken item is checked
            // against.
            var run = new GameObject("TestRun").AddComponent<Run>();
            var at = new Vector3(15000, 0, 0);
            var instance = Object.Instantiate(shrine.InteractablePrefab, at, Quaternion.identity);
            // Moving the drop point 2 units up sets the height asserted for the pickup below, at.y
            // + 2 to three decimal places.
            instance.transform.Find("DropPoint").localPosition = new Vector3(0, 2, 0);
            var player = TestBodies.Spawn(TeamIndex.Player, at + new Vector3(0, 0, -30), player: true);
            try
            {
                Engine.Step();
                Assert.True(player.gameObject.AddComponent<Interactor>().PerformInteraction(instance));
                // Five seconds give the shrine time to spawn its pickup.
                Engine.Run(5f);
                // Single requires exactly one pickup of the hidden kind in the scene.
                var pickup = Object.FindObjectsOfType<GenericPickupController>().Single(p => p.pickupIndex == CloakedShrine.hiddenPickup.pickupIndex);
                Assert.Equal(at.y + 2, pickup.transform.position.y, 3);

                // Putting the player on the pickup lets the next step pick it up.
                player.transform.position = pickup.transform.position;
                Engine.Step();
                Assert.True(pickup.consumed);
                // Single requires that exactly one item kind of the whole catalog is now held.
                var taken = Assert.Single(ItemCatalog.itemDefs, d => player.inventory.GetItemCount(d) > 0);
                Assert.Equal(1, player.inventory.GetItemCount(taken));
                Assert.Contains(PickupCatalog.FindPickupIndex(taken.itemIndex), run.availableTier1DropList);
                // One more step lets the consumed pickup be destroyed.
                Engine.Step();
                Assert.False(pickup);
            }
            finally { Object.Destroy(instance); Object.Destroy(run.gameObject); TestBodies.Remove(player); }
        }

        [Fact]
        public void ASunSwordHoldersHitLaunchesTheSwordThatFliesForASecondThenBurnsItsTarget()
        {
            var at = new Vector3(16000, 0, 0);
            var attacker = Spawn(TeamIndex.Player, at);
            var victim = Spawn(TeamIndex.Monster, at + new Vector3(10, 0, 0));
            // A 100000 base health keeps the burn from killing the victim, so the damage can be
            // read as fullHealth minus health.
            victim.baseMaxHealth = 100000;
            victim.RecalculateStats();
            victim.healthComponent.health = victim.healthComponent.fullHealth;
            try
            {
                attacker.inventory.GiveItem(SunSword.instance.ItemDef);
                // With a proc coefficient of 0 the hit launches no sword.
                GlobalEventManager.instance.OnHitEnemy(new DamageInfo { attacker = attacker.gameObject, damage = 1, procCoefficient = 0 }, victim.gameObject);
                Assert.DoesNotContain(Object.FindObjectsOfType<EffectComponent>(), e => e.name == "SunSwordEffect(Clone)");
                GlobalEventManager.instance.OnHitEnemy(new DamageInfo { attacker = attacker.gameObject, damage = 1, procCoefficient = 1 }, victim.gameObject);
                // The sword's effect starts at the attacker's core position, and its data targets
                // the victim's main hurt box.
                var effect = Object.FindObjectsOfType<EffectComponent>().Single(e => e.name == "SunSwordEffect(Clone)" && e.transform.position == attacker.corePosition);
                Assert.Same(victim.mainHurtBox, effect.effectData.hurtBoxReference);
                // genericFloat is 1, which matches the one second of flight that the timings below
                // confirm.
                Assert.Equal(1f, effect.effectData.genericFloat);

                // At 0.9 s the victim has no DotController yet; by 1.1 s the burn has been
                // applied.
                Engine.Run(0.9f);
                Assert.Null(DotController.FindDotController(victim.gameObject));
                Engine.Run(0.2f);
                var stack = DotController.FindDotController(victim.gameObject).dotStackList.Single();
                Assert.Equal(DotController.DotIndex.StrongerBurn, stack.dotIndex);
                Assert.Same(attacker.gameObject, stack.attackerObject);
                // The burn lasts 1.5 s, so running 1.6 s more lets all of it tick.
                Assert.Equal(1.5f, stack.totalDuration);
                Engine.Run(1.6f);
                // The whole burn: the attacker's damage x 15 (sunSwordDamageMult), times the multiplier 15.
                Assert.Equal(attacker.damage * 15f * 15f, victim.healthComponent.fullHealth - victim.healthComponent.health, 1);

                // A sword whose target is gone on arrival burns nothing and raises no error.
                GlobalEventManager.instance.OnHitEnemy(new DamageInfo { attacker = attacker.gameObject, damage = 1, procCoefficient = 1 }, victim.gameObject);
                // The victim is removed while the sword is still in flight, so it finds no target
                // when it arrives.
                TestBodies.Remove(victim);
                Engine.Run(1.1f);
                // After 1.1 s, past the arrival, no log line may name SunSwordOrb.
                Assert.DoesNotContain(TheGame.Started.Log, l => l.Contains(nameof(TalneLin.Misc.SunSwordOrb)));
            }
            finally { TestBodies.Remove(attacker, victim); }
        }
    }
}

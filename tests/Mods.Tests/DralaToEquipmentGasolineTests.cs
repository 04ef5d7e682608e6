/*
 * Exercises DoubleItemsEquip and the four gasoline items by spawning bodies, driving them with
 * Engine.Step and Engine.Run, and then reading buffs, stats, states and UI. Each test puts its
 * bodies around its own x coordinate, thousands of metres from the other tests, so that the radius
 * and aim queries of one test cannot reach another test's bodies. Each test removes what it
 * spawned in a finally block. The kill helper seeds Random before the kill so that the item's 50%
 * on-kill roll falls on the side the test needs. The gasoline tests put the holder at the test's
 * origin, the kill 10 m along x, and the bodies to check at measured distances from that kill.
 */
using System.Linq;
using DralaTo;
using DralaTo.Content;
using EntityStates;
using RoR2;
using RoR2.UI;
using UnityEngine;
using Xunit;

namespace Mods.Tests
{
    /// <summary>DralaTo's equipment base with DoubleItemsEquip, and the gasoline base with its four items, from the start.</summary>
    public class DralaToEquipmentGasolineTests
    {
        /// <summary>
        /// Loaded by path on every access; the tests compare it by itemIndex, so each load stands
        /// for the same item.
        /// </summary>
        static ItemDef Medkit => LegacyResourcesAPI.Load<ItemDef>("ItemDefs/Medkit");

        /// <summary>
        /// Every body in these tests comes from the same combat prefab and differs only in team and
        /// position.
        /// </summary>
        static CharacterBody Spawn(TeamIndex team, Vector3 position) => TestBodies.Spawn(team, position, prefab: TestBodies.CombatBodyPrefab());

        /// <summary>Presses the equipment button for one frame.</summary>
        static void UseEquipment(CharacterBody body)
        {
            body.inputBank.activateEquipment.PushState(true);
            Engine.Step();
            body.inputBank.activateEquipment.PushState(false);
        }

        /// <summary>
        /// A player body holding one stack of the item; a later GiveItem adds a second stack, as
        /// the radius check does.
        /// </summary>
        static CharacterBody Holder(ItemDef gasoline, Vector3 position)
        {
            var holder = Spawn(TeamIndex.Player, position);
            holder.inventory.GiveItem(gasoline);
            return holder;
        }

        /// <summary>A monster at the position, killed by the killer; the next on-kill roll (0-100) falls below or above 50 as asked.</summary>
        static CharacterBody KillAt(CharacterBody killer, Vector3 position, bool rollBelowHalf = true)
        {
            var victim = Spawn(TeamIndex.Monster, position);
            // Tries seeds 0, 1, 2… until the first Random.Range(0, 100) draw lands on the wanted
            // side. It then resets to that seed, so the same value comes out again as the next
            // draw, which the kill's roll is meant to take.
            for (int seed = 0; ; seed++)
            {
                Random.InitState(seed);
                // The comparison binds before !=, so this reads (roll < 50) != rollBelowHalf and
                // skips a seed whose roll is on the wrong side.
                if (Random.Range(0f, 100f) < 50f != rollBelowHalf) continue;
                Random.InitState(seed);
                break;
            }
            // Passing the holder's object as the killer is what makes the kill count as the
            // holder's.
            victim.healthComponent.Suicide(killer.gameObject);
            return victim;
        }

        [Fact]
        public void DoubleItemsEquipDoublesTheItemsWhileItsBuffLastsThenRestoresThem()
        {
            var body = Spawn(TeamIndex.Player, new Vector3(3000, 0, 0));
            var inventory = body.inventory;
            var display = new GameObject("TestItemDisplay").AddComponent<ItemInventoryDisplay>();
            var copy = new GameObject("TestCopiedInventory").AddComponent<Inventory>();
            try
            {
                display.SetSubscribedInventory(inventory);
                inventory.GiveItem(Medkit, 3);
                inventory.GiveItem(RoR2Content.Items.BoostDamage, 2);
                inventory.SetEquipmentIndex(DoubleItemsEquip.instance.EquipmentDef.equipmentIndex);
                UseEquipment(body);

                // The use spends the charge and starts the module's cooldown.
                Assert.Equal(0, body.equipmentSlot.stock);
                Assert.Equal(DoubleItemsEquip.instance.Cooldown, body.equipmentSlot.cooldownTimer);
                Assert.Equal(1, body.GetBuffCount(DoubleItemsEquip.buff));
                // Medkit goes from 3 to 6 while BoostDamage stays at 2, so the doubling leaves
                // that item out.
                Assert.Equal(6, inventory.GetItemCount(Medkit));
                Assert.Equal(2, inventory.GetItemCount(RoR2Content.Items.BoostDamage));
                var icon = display.itemIcons.Single(i => i.itemIndex == Medkit.itemIndex);
                Assert.NotNull(icon.transform.Find("DoubledItemBackground(Clone)"));
                Assert.Contains("cIsUtility", icon.stackText.text);
                // The copy gets 3 Medkits, not 6, so copying takes the counts from before the
                // doubling.
                copy.CopyItemsFrom(inventory);
                Assert.Equal(3, copy.GetItemCount(Medkit));

                // The 0.1 s margin makes sure the run passes the buff's end.
                Engine.Run(DoubleItemsEquip.buffDuration + 0.1f);
                Assert.False(body.HasBuff(DoubleItemsEquip.buff));
                Assert.Equal(3, inventory.GetItemCount(Medkit));
                Assert.Null(icon.transform.Find("DoubledItemBackground(Clone)"));
            }
            finally
            {
                Object.Destroy(display.gameObject);
                Object.Destroy(copy.gameObject);
                TestBodies.Remove(body);
            }
        }

        /// <summary>The targeting behaviour keeps the enemy nearest the aim within the angle, never an ally, and points the indicator at it.</summary>
        [Fact]
        public void SingleTargetBehaviourKeepsTheEnemyInTheAimCone()
        {
            // Aiming along +x, the ally 15 m ahead sits at 0° but is an ally, and ahead at (30, 0,
            // 2) is about 3.8° off the aim. Aiming along +z, aside lies straight on the aim.
            // Aiming along −x, no body lies near the aim, so the target is cleared.
            var at = new Vector3(4000, 0, 0);
            var user = Spawn(TeamIndex.Player, at);
            var ally = Spawn(TeamIndex.Player, at + new Vector3(15, 0, 0));
            var ahead = Spawn(TeamIndex.Monster, at + new Vector3(30, 0, 2));
            var aside = Spawn(TeamIndex.Monster, at + new Vector3(0, 0, 30));
            try
            {
                var targeter = user.gameObject.AddComponent<SpikestripEquipBase<DoubleItemsEquip>.EquipmentSingleTargetBehaviour>();
                user.inputBank.aimDirection = Vector3.right;
                Engine.Step();
                // The target is held as a hurtbox, so the check goes through its healthComponent
                // to reach the body.
                Assert.Same(ahead.healthComponent, targeter.currentTarget.hurtBox.healthComponent);
                Assert.True(targeter.targetIndicator.active);
                Assert.Same(ahead.transform, targeter.targetIndicator.targetTransform);

                user.inputBank.aimDirection = Vector3.forward;
                Engine.Step();
                Assert.Same(aside.healthComponent, targeter.currentTarget.hurtBox.healthComponent);

                user.inputBank.aimDirection = Vector3.left;
                Engine.Step();
                Assert.Null(targeter.currentTarget.hurtBox);
                Assert.False(targeter.targetIndicator.active);
            }
            finally { TestBodies.Remove(user, ally, ahead, aside); }
        }

        [Fact]
        public void GasolineFreezeFreezesAndSlowsTheEnemiesAroundAKill()
        {
            var at = new Vector3(5000, 0, 0);
            var holder = Holder(GasolineFreeze.instance.ItemDef, at);
            var near = Spawn(TeamIndex.Monster, at + new Vector3(20, 0, 0));
            CharacterBody victim = null;
            try
            {
                victim = KillAt(holder, at + new Vector3(10, 0, 0));
                // The effect is picked out by its clone name and by sitting exactly at the
                // victim's core position.
                var effect = Object.FindObjectsOfType<EffectComponent>().Single(e => e.name == "freezeExplosionVFX(Clone)" && e.transform.position == victim.corePosition);
                Assert.Equal(Vector3.one * GasolineFreeze.instance.RadiusBase, effect.transform.localScale);
                Engine.Step();

                var frozen = Assert.IsType<FrozenState>(EntityStateMachine.FindByCustomName(near.gameObject, "Body").state);
                Assert.Equal(1.5f, frozen.freezeDuration);
                Assert.True(near.HasBuff(RoR2Content.Buffs.Slow80));
                // Health below full shows that the burst also dealt damage.
                Assert.True(near.healthComponent.health < near.healthComponent.fullHealth);
            }
            finally { TestBodies.Remove(holder, near, victim); }
        }

        [Fact]
        public void GasolineGupSlowsWeakensAndCoatsTheEnemiesAroundAKill()
        {
            var at = new Vector3(6000, 0, 0);
            var holder = Holder(GasolineGup.instance.ItemDef, at);
            var near = Spawn(TeamIndex.Monster, at + new Vector3(15, 0, 0));
            // The run behaviour object lives only for this test; DestroyImmediate in the finally
            // removes it at once.
            var runBehaviour = Object.Instantiate(Base.SpikestripContentExpansionDef.runBehaviorPrefab);
            var model = near.modelLocator.modelTransform.GetComponent<CharacterModel>();
            // Baselines taken before the kill, because the goo changes both.
            float speed = near.moveSpeed, armor = near.armor;
            CharacterBody victim = null;
            try
            {
                victim = KillAt(holder, at + new Vector3(10, 0, 0));
                Assert.True(near.HasBuff(GasolineGup.gooBuffDef));
                // Speed is divided by 1.5 and compared to 3 decimal places, e.g. 7 becomes about
                // 4.667, while armor drops by a flat 20.
                Assert.Equal(speed / 1.5f, near.moveSpeed, 3);
                Assert.Equal(armor - 20f, near.armor);
                Assert.Equal(-2f, near.cooldownReduction);
                // The overlay list is rebuilt only by UpdateOverlays, so it is called before each
                // overlay check.
                model.UpdateOverlays();
                Assert.Contains(GasolineGup.overlayMaterial, model.currentOverlays);

                Engine.Run(3.1f);
                Assert.False(near.HasBuff(GasolineGup.gooBuffDef));
                model.UpdateOverlays();
                Assert.DoesNotContain(GasolineGup.overlayMaterial, model.currentOverlays);
                // When the goo ends, its material leaves currentOverlays and shows up among the
                // temporary overlays.
                Assert.Contains(model.temporaryOverlays, o => o.originalMaterial == GasolineGup.overlayMaterial);
            }
            finally
            {
                Object.DestroyImmediate(runBehaviour);
                TestBodies.Remove(holder, near, victim);
            }
        }

        [Fact]
        public void GasolineHealRegeneratesTheAlliesAroundAKill()
        {
            var at = new Vector3(7000, 0, 0);
            var holder = Holder(GasolineHeal.instance.ItemDef, at);
            var ally = Spawn(TeamIndex.Player, at + new Vector3(20, 0, 0));
            CharacterBody victim = null;
            try
            {
                victim = KillAt(holder, at + new Vector3(10, 0, 0));
                Assert.True(ally.HasBuff(RoR2Content.Buffs.CrocoRegen));
                // The regen is timed at 0.5 s; running 0.52 s below passes just beyond it.
                Assert.Equal(0.5f, ally.timedBuffs.Single(t => t.buffIndex == RoR2Content.Buffs.CrocoRegen.buffIndex).totalDuration);
                // The ally starts unhurt, so health at full shows that the burst dealt it no
                // damage.
                Assert.Equal(ally.healthComponent.fullHealth, ally.healthComponent.health);
                Engine.Run(0.52f);
                Assert.False(ally.HasBuff(RoR2Content.Buffs.CrocoRegen));
            }
            finally { TestBodies.Remove(holder, ally, victim); }
        }

        [Fact]
        public void GasolinePressurePullsTheEnemiesAroundAKillTogether()
        {
            var at = new Vector3(8000, 0, 0);
            var holder = Holder(GasolinePressure.instance.ItemDef, at);
            var near = Spawn(TeamIndex.Monster, at + new Vector3(15, 0, 0));
            CharacterBody victim = null;
            try
            {
                victim = KillAt(holder, at + new Vector3(10, 0, 0));
                // The body at x+15 is pushed along −x, toward the kill at x+10.
                Assert.Equal(new Vector3(-30, 0, 0), near.characterMotor.velocity);
            }
            finally { TestBodies.Remove(holder, near, victim); }
        }

        /// <summary>The burst's rules: its chance, its radius growing per stack, and the team it is aimed at.</summary>
        [Fact]
        public void GasolineBurstFollowsItsChanceItsRadiusPerStackAndItsTeam()
        {
            var at = new Vector3(9000, 0, 0);
            var freezer = Holder(GasolineFreeze.instance.ItemDef, at);
            // The holders are 100 m apart on z so that each burst reaches only its own test
            // bodies.
            var gupper = Holder(GasolineGup.instance.ItemDef, at + new Vector3(0, 0, 100));
            var healer = Holder(GasolineHeal.instance.ItemDef, at + new Vector3(0, 0, 200));
            var victims = new System.Collections.Generic.List<CharacterBody>();
            var others = new System.Collections.Generic.List<CharacterBody>();
            // Every body made here is listed, so the finally removes it even if an assert fails
            // midway.
            CharacterBody Other(TeamIndex team, Vector3 position) { var b = Spawn(team, position); others.Add(b); return b; }
            try
            {
                // A roll above the 50% chance: no freeze.
                var unlucky = Other(TeamIndex.Monster, at + new Vector3(5, 0, 0));
                victims.Add(KillAt(freezer, at + new Vector3(10, 0, 0), rollBelowHalf: false));
                Assert.False(unlucky.HasBuff(RoR2Content.Buffs.Slow80));

                // Gup's radius is 9 m, and 12 m with a second stack; its allies are left alone.
                var gupAt = at + new Vector3(0, 0, 100);
                // It is 10.5 m from the kill at x+10: outside 9 m but inside 12 m. The ally at
                // x+12 is only 2 m away, so just its team keeps it clear.
                var far = Other(TeamIndex.Monster, gupAt + new Vector3(20.5f, 0, 0));
                var gupAlly = Other(TeamIndex.Player, gupAt + new Vector3(12, 0, 0));
                victims.Add(KillAt(gupper, gupAt + new Vector3(10, 0, 0)));
                Assert.False(far.HasBuff(GasolineGup.gooBuffDef));
                Assert.False(gupAlly.HasBuff(GasolineGup.gooBuffDef));
                gupper.inventory.GiveItem(GasolineGup.instance.ItemDef);
                // The second kill at the same spot, now with two stacks, is the one that reaches
                // the far body.
                victims.Add(KillAt(gupper, gupAt + new Vector3(10, 0, 0)));
                Assert.True(far.HasBuff(GasolineGup.gooBuffDef));

                // Heal's inverted filter: its allies are healed, enemies are not.
                var healAt = at + new Vector3(0, 0, 200);
                // 5 m from the kill, where the healer itself, 10 m away, is reached.
                var healEnemy = Other(TeamIndex.Monster, healAt + new Vector3(15, 0, 0));
                victims.Add(KillAt(healer, healAt + new Vector3(10, 0, 0)));
                Assert.True(healer.HasBuff(RoR2Content.Buffs.CrocoRegen));
                Assert.False(healEnemy.HasBuff(RoR2Content.Buffs.CrocoRegen));
                Assert.Equal(healEnemy.healthComponent.fullHealth, healEnemy.healthComponent.health);
            }
            finally
            {
                TestBodies.Remove(freezer, gupper, healer);
                TestBodies.Remove(victims.ToArray());
                TestBodies.Remove(others.ToArray());
            }
        }
    }
}

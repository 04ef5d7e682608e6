using System.Linq;
using RoR2;
using TalneLin.Components;
using TalneLin.Content.Skills;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;
using TalneLin.Content.Skills.States;
using RoR2.Projectile;
using Xunit.Abstractions;

namespace Mods.Tests
{
    public class Issue10Scratch
    {
        readonly ITestOutputHelper o;
        public Issue10Scratch(ITestOutputHelper o) { this.o = o; }
        static CharacterBody Survivor(string name, Vector3 at) => TestBodies.Spawn(TeamIndex.Player, at, prefab: LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/" + name));
        static EntityStateMachine Machine(CharacterBody body, string name) => EntityStateMachine.FindByCustomName(body.gameObject, name);
        static CharacterBody Target(Vector3 at)
        {
            var m = typeof(Issue8SigmaSkillsTests).GetMethod("Target", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            return (CharacterBody)m.Invoke(null, new object[] { at, TeamIndex.Monster });
        }
        static float Lost(CharacterBody body) => body.healthComponent.fullHealth - body.healthComponent.health;
        [Fact]
        public void Probe()
        {
            _ = TheGame.Started;
            var at = new Vector3(-7000, 0, -15000);
            var mage = TestBodies.Spawn(TeamIndex.Player, at, prefab: LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/MageBody"));
            mage.baseCrit = 0f; mage.RecalculateStats();
            mage.skillLocator.utility.skillDef = MageChokeArea.instance.SkillDef;
            mage.inputBank.aimDirection = Vector3.forward;
            CharacterBody m1 = Target(at + new Vector3(0, 0, 15)), m2 = Target(at + new Vector3(3, 0, 15)), m3 = Target(at + new Vector3(-10, 0, 15));
            mage.inputBank.skill3.PushState(true);
            Engine.Run(0.5f);
            mage.inputBank.skill3.PushState(false);
            Engine.Step();
            Engine.Run(0.2f);
            var zone = ChokeMainZone.instances.Single(z => z.attackerBody == mage);
            float last = 0;
            for (int i = 0; i < 600; i++) { Engine.Step(); if (Lost(m3) != last) { last = Lost(m3); o.WriteLine($"{i} ticks={(zone ? zone.ticksFired : -1)} lost={last} dmg={mage.damage} hp={m3.healthComponent.health} full={m3.healthComponent.fullHealth} maxhp={m3.maxHealth} regen={m3.regen} armor={m3.armor}"); } }
            TestBodies.Remove(mage, m1, m2, m3);
        }
        [Fact]
        public void Probe2()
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
                Assert.True(mage.HasBuff(so.buffs[0]));
                Engine.Run(0.2f);
                var zone = Assert.Single(ChokeMainZone.instances, z => z.attackerBody == mage);
                Assert.Same(so.MiscSkillDefs[0], mage.skillLocator.secondary.skillDef);
                Assert.Equal(4, mage.skillLocator.secondary.stock);

                for (int i = 0; i < 100 && !zone.impactServer; i++) Engine.Step();
                Assert.True(zone.impactServer);
                Assert.Equal(1, zone.ticksFired);
                Engine.Run(0.5f);
                // 150% damage, 25% more for each character within 4 m (m1 and m2 are 3 m apart, each counts itself).
                float hit = 1.5f * mage.damage; o.WriteLine($"dmg {mage.damage} lv {mage.level} lostm3 {Lost(m3)}");
                Assert.Equal(hit * 1.5f, Lost(m1), 3);
                Assert.Equal(hit * 1.5f, Lost(m2), 3);
                Assert.Equal(hit * 1.25f, Lost(m3), 3);
                Assert.Equal(0f, Lost(far));
                Assert.True(Vector3.Dot(m3.rigidbody.velocity, zone.transform.position - m3.transform.position) > 0f);
                // The caster is pulled in once: its mark is used up.
                Assert.False(mage.HasBuff(so.buffs[0]));

                // A Void Bolt tags what is near its impact: that target is chained from the zone on the next tick, once a stack.
                ProjectileManager.instance.FireProjectile(new FireProjectileInfo
                {
                    projectilePrefab = so.Projectiles[1], owner = mage.gameObject, position = far.corePosition + new Vector3(-2, 0, 0),
                    rotation = Quaternion.LookRotation(Vector3.right), damage = 2.2f * mage.damage,
                });
                Engine.Run(0.1f);
                Assert.Equal(1, far.GetBuffCount(so.buffs[1]));
                Assert.Contains(far.healthComponent, zone.forceTargets);
                float tagged = Lost(far);
                Engine.Run(0.8f);
                Assert.Equal(2, zone.ticksFired);
                Assert.Equal(tagged + hit * 1.25f, Lost(far), 3);
                Assert.Equal(0, far.GetBuffCount(so.buffs[1]));
                Engine.Run(1f);
                Assert.Equal(tagged + hit * 1.25f, Lost(far), 3);

                // Ten ticks at attack speed 1, then the zone goes (the last tick's orbs land after it, on nothing) and the
                // return orb gives the secondary back.
                o.WriteLine($"dmg {mage.damage} lv {mage.level} lostm3 {Lost(m3)}"); Engine.Run(8.5f); o.WriteLine($"dmg {mage.damage} lv {mage.level} lostm3 {Lost(m3)}");
                Assert.False(zone);
                Assert.DoesNotContain(zone, ChokeMainZone.instances);
                Assert.Equal(9 * hit * 1.25f, Lost(m3), 2);
                Assert.Same(stockSecondary, mage.skillLocator.secondary.skillDef);
            }
            finally { TestBodies.Remove(mage, m1, m2, m3, far); }
        }

    }
}

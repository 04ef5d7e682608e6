using System.Linq;
using RoR2;
using TalneLin.Components;
using TalneLin.Content.Skills;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;
using Xunit.Abstractions;

namespace Mods.Tests
{
    public class Issue10Scratch
    {
        readonly ITestOutputHelper o;
        public Issue10Scratch(ITestOutputHelper o) { this.o = o; }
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
    }
}

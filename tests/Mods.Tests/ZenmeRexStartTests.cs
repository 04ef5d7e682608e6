/*
 * Checks how the Main plugin starts up: it loads before Base and writes its own legacy config. It
 * keeps MMHOOK assemblies out of the content scan, logs when its Awake IL hook fails, and runs its
 * after-load changes on content Base has already Init'd. It also limits the smoothie's heal to
 * skills that spend stock. Most tests read the shared started game; one starts a fresh host with
 * its own config files written first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DralaTo;
using DralaTo.Content;
using EntityStates;
using Host;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using RoR2;
using RoR2.Skills;
using UnityEngine;
using Xunit;
using ZenmeRex;

namespace Mods.Tests
{
    /// <summary>ZenmeRex's start: its Awake before DralaTo's, its legacy switch on DralaTo's own content, the MMHOOK
    /// DLLs dropped from DralaTo's scan, AfterContentLoaded after Base.Awake, and the heal on skill use kept to stock skills.</summary>
    public class ZenmeRexStartTests
    {
        [Fact]
        public void ZenmeRexWakesFirstAndWritesItsLegacyConfig()
        {
            var game = TheGame.Started;
            // Main must be the first plugin in the list, and Base must come somewhere after it.
            Assert.IsType<Main>(game.Plugins[0]);
            Assert.True(game.Plugins.FindIndex(p => p is Base) > 0);
            var legacy = Path.Combine(game.GameDir, "BepInEx", "config", "Spikestrip 2.0 Legacy.cfg");
            Assert.Equal(legacy, Main.SpikestripContentLegacyConfig.ConfigFilePath);
            Assert.Contains("## Enable/Disable : Pewter Bracelet", File.ReadAllText(legacy));
        }

        /// <summary>From the start with one legacy entry on and one of GarviRio's items off in DralaTo's own config: only
        /// that DralaTo module is Init'd (the others' entries are written, off); TalneLin's and GarviRio's follow DralaTo's rule.</summary>
        [Fact]
        public void DralaTosOwnContentIsInitdOnlyWhenItsLegacyEntryIsOn()
        {
            string dir = null;
            // The callback writes both config files into the new game folder before the host
            // starts. The folder is kept so the legacy file can be read afterwards.
            var output = TheGame.RunHost(d =>
            {
                dir = d;
                TheGame.WriteConfig(d, "Spikestrip 2.0 Legacy.cfg", "[Legacy Items]\nEnable Pewter Bracelet = true\n");
                TheGame.WriteConfig(d, "Spikestrip 2.0.cfg", "[Items]\nEnable Talberias Wool = false\n");
            });
            // Only the legacy entry that is switched on leads to an Init. Content from the other
            // assemblies loads by its own config, so switching the wool off drops only that
            // module.
            Assert.Contains("Initializing Items Module: Pewter Bracelet", output);
            Assert.DoesNotContain("Initializing Items Module: Sunrise Smoothie", output);
            Assert.DoesNotContain("Initializing Monsters Module: Lively Pot", output);
            Assert.Contains("Initializing Items Module: Bloody Surgical Mask", output);
            Assert.Contains("Initializing Monsters Module: Sigma Construct", output);
            Assert.DoesNotContain("Initializing Items Module: Talberia's Wool", output);

            // Legacy entries for modules that were not Init'd are still written, set to false. The
            // wool from the main config does not appear in the legacy file.
            var legacy = File.ReadAllText(Path.Combine(dir, "BepInEx", "config", "Spikestrip 2.0 Legacy.cfg"));
            Assert.Contains("Enable Sunrise Smoothie = false", legacy);
            Assert.Contains("[Legacy Monsters]", legacy);
            Assert.DoesNotContain("Talberias Wool", legacy);
        }

        [Fact]
        public void TheMmhookDllsInThePluginFolderAreDroppedFromDralaTosScan()
        {
            var game = TheGame.Started;
            var mods = Path.Combine(game.GameDir, "BepInEx", "plugins", "Mods");
            // Both MMHOOK files are present, so their absence from the scan log shows they were
            // skipped and not simply missing.
            Assert.True(File.Exists(Path.Combine(mods, "MMHOOK_DralaTo.dll")) && File.Exists(Path.Combine(mods, "MMHOOK_TalneLin.dll")));
            Assert.Contains(game.Log, l => l.Contains("Scanning Assembly: DralaTo,"));
            Assert.Contains(game.Log, l => l.Contains("Scanning Assembly: GarviRio,"));
            Assert.DoesNotContain(game.Log, l => l.Contains("Scanning Assembly: MMHOOK"));
        }

        /// <summary>
        /// Holds nothing for the Awake manipulator to find. Returning 1 lets the test confirm the
        /// body was left unchanged.
        /// </summary>
        static int NoScanHere() => 1;

        [Fact]
        public void TheAwakeIlHookLogsItsFailureWhereTheScanIsNotFound()
        {
            var game = TheGame.Started;
            var plugin = game.Plugins.OfType<Main>().Single();
            // Binds the private Base_Awake manipulator to the plugin instance that is already
            // loaded.
            var manipulator = (ILContext.Manipulator)Delegate.CreateDelegate(typeof(ILContext.Manipulator), plugin,
                typeof(Main).GetMethod("Base_Awake", BindingFlags.NonPublic | BindingFlags.Instance));
            var target = typeof(ZenmeRexStartTests).GetMethod(nameof(NoScanHere), BindingFlags.NonPublic | BindingFlags.Static);
            // The shared log may already hold this line, so the test counts lines before and
            // checks for exactly one more.
            int before = game.Log.Count(l => l.Contains("CRITICAL! Awake IL failed!"));
            // Modify runs the manipulator on the target now; the matching Unmodify in finally
            // takes it off again.
            HookEndpointManager.Modify(target, manipulator);
            try
            {
                Assert.Equal(before + 1, game.Log.Count(l => l.Contains("CRITICAL! Awake IL failed!")));
                Assert.Equal(1, NoScanHere());
            }
            finally { HookEndpointManager.Unmodify(target, manipulator); }
        }

        /// <summary>AfterContentLoaded runs once Base.Awake has Init'd the content: ContentEnabled follows what was Init'd,
        /// and its changes are on the content that Init made.</summary>
        [Fact]
        public void AfterContentLoadedRunsOnTheContentThatDralaToInitd()
        {
            _ = TheGame.Started;
            // ContentEnabled is true for a module that was Init'd and false for the two that were
            // not.
            Assert.True(Main.ContentEnabled<Bracelet>());
            Assert.False(Main.ContentEnabled<Arson>());
            Assert.False(Main.ContentEnabled<NullifierCorpse>());
            // GetComponent returns the first state machine on the prefab, and its initial state
            // must have been switched to ClosedNew.
            var hiding = TalneLin.Content.Monsters.SigmaConstruct.instance.BodyPrefab.GetComponent<EntityStateMachine>();
            Assert.Equal(typeof(ClosedNew), hiding.initialStateType.stateType);
        }

        /// <summary>
        /// An empty state for the test skill to enter.
        /// </summary>
        class TestSkillState : EntityState { }

        /// <summary>A skill that needs and spends no stock (stock 0): the smoothie heals only when it spends stock.</summary>
        [Fact]
        public void TheSmoothieHealsOnlyForSkillsThatSpendStock()
        {
            _ = TheGame.Started;
            var owner = TestBodies.Spawn(TeamIndex.Player, new Vector3(-3000, 0, 3000));
            try
            {
                owner.inventory.GiveItem(HealOnSkillUse.instance.ItemDef);
                // A Weapon machine is added so that the skill def's machine name has something to
                // point at.
                owner.gameObject.AddComponent<EntityStateMachine>().customName = "Weapon";
                var def = ScriptableObject.CreateInstance<SkillDef>();
                def.activationStateMachineName = "Weapon";
                def.activationState = new SerializableEntityStateType(typeof(TestSkillState));
                def.baseRechargeInterval = 2f;
                // requiredStock 0 lets the skill fire with no stock at all.
                def.requiredStock = 0;
                def.interruptPriority = InterruptPriority.Any;
                var skill = owner.gameObject.AddComponent<GenericSkill>();
                skill.skillDef = def;
                // One step lets the newly added components set themselves up before the skill is
                // used.
                Engine.Step();

                // Before each use: resets stock and health and puts the machine back in Idle so
                // the skill can fire. Returns how much health was gained.
                float Use(int stockToConsume)
                {
                    def.stockToConsume = stockToConsume;
                    skill.stock = 0;
                    owner.healthComponent.health = 10f;
                    skill.stateMachine.SetState(new Idle());
                    Assert.True(skill.ExecuteIfReady());
                    return owner.healthComponent.health - 10f;
                }
                Assert.Equal(0f, Use(0));
                // Spending one stock heals 4 plus 1% of full health. Spending none heals nothing.
                Assert.Equal(4f + 0.01f * owner.healthComponent.fullHealth, Use(1), 3);
            }
            finally { TestBodies.Remove(owner); }
        }
    }
}

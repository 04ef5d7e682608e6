/*
 * Checks that the DralaTo plugin loads and registers its content in a running game. The first test
 * reads the shared game that TheGame.Started brings up and inspects the plugin's content pack, its
 * expansion and the expansion's run-behaviour prefab. The second test runs a separate host with an
 * extra test-content assembly and a config override. It then reads the order of the module
 * messages in that host's log output.
 */
using System.IO;
using System.Linq;
using DralaTo;
using RoR2;
using RoR2.ContentManagement;
using RoR2.ExpansionManagement;
using Host;
using Xunit;

namespace Mods.Tests
{
    public class LoaderTests
    {
        [Fact]
        public void StartLoadsDralaToWithItsExpansionAndRunBehaviour()
        {
            // Reading TheGame.Started makes sure a game is running. The config file check shows
            // that starting the plugin left its config file in the BepInEx config folder.
            var game = TheGame.Started;
            Assert.Contains(game.Plugins, p => p is Base);
            Assert.True(File.Exists(Path.Combine(game.GameDir, "BepInEx", "config", "Spikestrip 2.0.cfg")));

            // Single throws if no loaded pack has this identifier or if more than one does, so the
            // lookup also checks that exactly one such pack is registered.
            var pack = ContentManager.allLoadedContentPacks.Single(p => p.identifier == "com.elrizo.DralaTo").Pack;
            var expansion = Assert.Single(pack.expansionDefs);
            Assert.Same(Base.SpikestripContentExpansionDef, expansion);
            Assert.Equal("SPIKESTRIPCONTENT_EXPANSION_NAME", expansion.nameToken);
            Assert.Equal("Spikestrip 2.0", Language.GetString(expansion.nameToken));
            Assert.NotNull(expansion.iconSprite);
            // Assert.Same compares references. It checks that the expansion reuses the entitlement
            // object of the DLC1 expansion def rather than having its own.
            var dlc1 = LegacyResourcesAPI.Load<ExpansionDef>("ExpansionDefs/DLC1");
            Assert.Same(dlc1.requiredEntitlement, expansion.requiredEntitlement);

            var prefab = expansion.runBehaviorPrefab;
            Assert.Contains(prefab, pack.networkedObjectPrefabs);
            Assert.Same(expansion, prefab.GetComponent<ExpansionRequirementComponent>().requiredExpansion);
            Assert.Null(prefab.GetComponent<GlobalDeathRewards>());
            Assert.NotNull(prefab.GetComponent<SpikestripVisuals>());
            Assert.NotNull(prefab.GetComponent<SpikestripBuffBehaviours>());
            Assert.NotNull(prefab.GetComponent<SpikestripEliteRamps>());
            Assert.NotNull(prefab.GetComponent<SpikestripDamageColors>());
            Assert.NotNull(prefab.GetComponent<SpikestripExpansionDirectorHelper>());
        }

        /// <summary>The scan of the plugin folder, from the start: disabled, switched-off, dependent and cyclic modules.</summary>
        [Fact]
        public void LoadingRulesFromTheStart()
        {
            // RunHost is handed a callback that prepares the game directory before the host
            // starts. Here the callback copies in the TestContent assembly and writes a Test
            // section that turns off the module keyed SwitchedOff x.
            var output = TheGame.RunHost(dir =>
            {
                TheGame.AddPlugin(dir, Path.Combine(Game.PluginBuildDir, "..", "testcontent", "TestContent.dll"));
                TheGame.WriteConfig(dir, "Spikestrip 2.0.cfg", "[Test]\nEnable SwitchedOff x = false\n");
            });
            var lines = output.Split('\n').Select(l => l.Trim()).ToList();
            // Line gives the index of the first trimmed log line that ends with that module's init
            // message, or -1 if there is none. Comparing two indices therefore checks the load
            // order: Dependency must appear, and it must appear before Dependent.
            int Line(string module) => lines.FindIndex(l => l.EndsWith("Initializing Test Module: " + module));

            Assert.Contains("Scanning Assembly: TestContent", output);
            Assert.True(Line("Dependency") >= 0 && Line("Dependent") > Line("Dependency"));
            // A module is left out if it is disabled, depends on a disabled module, is switched
            // off in config, or sits in a dependency cycle. A left-out module logs no init line.
            // The cycle shows up only as the recursion message checked below.
            Assert.Equal(-1, Line("Disabled"));
            Assert.Equal(-1, Line("DependentOnDisabled"));
            Assert.Equal(-1, Line("Switched=Off [\"x\"]"));
            Assert.Equal(-1, Line("CycleA"));
            Assert.Equal(-1, Line("CycleB"));
            Assert.Contains("Infinite recursion while loading detected!", output);
            Assert.Contains("Content pack com.elrizo.DralaTo", output);
        }
    }
}

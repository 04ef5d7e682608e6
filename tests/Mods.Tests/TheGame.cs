using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mods.Tests
{
    /// <summary>The program, started once for this test process through the host, as it is started.</summary>
    public static class TheGame
    {
        static Game game;
        public static Game Started => game ??= Game.Start(NewGameDir(), null, SwitchOnDralaToContent);

        /// <summary>With ZenmeRex in the plugin folder, DralaTo's own content modules are Init'd only when their entry in
        /// its legacy config is on (default off): the tests switch every one of them on before the start, as a user would.</summary>
        public static void SwitchOnDralaToContent(string gameDir) => WriteConfig(gameDir, "Spikestrip 2.0 Legacy.cfg", string.Join("\n",
            "[Legacy Alternate Skills]", "Enable 「Network」 = true",
            "[Legacy Elites]", "Enable Plated = true", "Enable Warped = true",
            "[Legacy Equipment]", "Enable Quartz Rabbit = true",
            "[Legacy Interactables]", "Enable Lunar Vault = true", "Enable Shrine of Tribulation = true",
            "[Legacy Items]", "Enable Blood Orange = true", "Enable Box of Agony = true", "Enable Chilled CO2 = true",
            "Enable Coagulated Mixture = true", "Enable Essential Oils = true", "Enable Infinity Codex = true",
            "Enable Perma-Spike Factory = true", "Enable Pewter Bracelet = true", "Enable Pressurized Fluid = true",
            "Enable Smouldering Comet = true", "Enable Sunrise Smoothie = true",
            "[Legacy Monsters]", "Enable Lively Pot = true") + "\n");

        /// <summary>A test that names a plugin's types starts the game first; the plugin then comes from the game folder.</summary>
        [ModuleInitializer]
        internal static void ResolvePluginsFromTheGame() => AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
        {
            var name = new AssemblyName(args.Name).Name;
            if (!Directory.GetFiles(Game.PluginBuildDir, name + ".dll", SearchOption.AllDirectories).Any()) return null;
            _ = Started;
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
        };

        public static string NewGameDir() => Path.Combine(Path.GetTempPath(), "mods-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>Runs the host in its own process on a game folder that prepare may fill first; returns its output.</summary>
        public static string RunHost(Action<string> prepare)
        {
            var dir = NewGameDir();
            prepare(dir);
            var hostDll = Path.Combine(Game.PluginBuildDir, "..", "host", "Host.dll");
            var start = new ProcessStartInfo("dotnet", $"\"{hostDll}\" \"{dir}\"") { RedirectStandardOutput = true, RedirectStandardError = true };
            using var process = Process.Start(start);
            var output = process.StandardOutput.ReadToEndAsync();
            var error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            Assert.True(process.ExitCode == 0, error);
            return output.Result;
        }

        /// <summary>Drops a plugin DLL into the game folder's plugin folder before the start.</summary>
        public static void AddPlugin(string gameDir, string dll)
        {
            var mods = Path.Combine(gameDir, "BepInEx", "plugins", "Mods");
            Directory.CreateDirectory(mods);
            File.Copy(dll, Path.Combine(mods, Path.GetFileName(dll)));
        }

        public static void WriteConfig(string gameDir, string file, string text)
        {
            var config = Path.Combine(gameDir, "BepInEx", "config");
            Directory.CreateDirectory(config);
            File.WriteAllText(Path.Combine(config, file), text);
        }
    }
}

// The host's part, as the mod loader and the game do it: lays out a game folder, loads the plugins in the
// loader's order, runs each Awake, then the game's content loading, and prints what loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using RoR2;
using RoR2.ContentManagement;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Runs the whole load once and keeps what it produced: the absolute game folder, the plugins
    /// in wake order, and every log line from both the BepInEx and Unity logging paths.
    /// </summary>
    public class Game
    {
        /// <summary>
        /// Set by Start and never cleared, so a second Start in the same process throws even after
        /// the first has returned.
        /// </summary>
        static Game started;
        public string GameDir { get; private set; }
        public List<BaseUnityPlugin> Plugins { get; } = new List<BaseUnityPlugin>();
        public List<string> Log { get; } = new List<string>();

        /// <summary>
        /// Read from the AssemblyMetadata attribute keyed PluginBuildDir on the host assembly.
        /// First throws if that attribute is absent. LayOut treats each subfolder as one plugin's
        /// build output.
        /// </summary>
        public static string PluginBuildDir => typeof(Game).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "PluginBuildDir").Value;

        /// <summary>Starts the program once per process: the game's state is static, as in the game.</summary>
        public static Game Start(string gameDir, Action<string> output = null, Action<string> beforeLoad = null)
        {
            if (started != null) throw new InvalidOperationException("the game is already running");
            var game = started = new Game { GameDir = Path.GetFullPath(gameDir) };
            // Both handlers are attached before LayOut, so lines logged during layout, plugin
            // loading and content loading all reach Log and the output callback.
            BepInEx.Logging.Logger.LogEvent += (sender, e) => { game.Log.Add(e.ToString()); output?.Invoke(e.ToString()); };
            UnityEngine.Debug.onLog += line => { game.Log.Add(line); output?.Invoke(line); };
            game.LayOut();
            // Runs after the folder exists but before any plugin is constructed, so files the
            // caller places there, such as config files, are the ones the plugins read.
            beforeLoad?.Invoke(game.GameDir);
            game.LoadPlugins();
            RoR2Application.LoadGameContent(gameAssets);
            return game;
        }

        static AssetCatalog gameAssets;

        /// <summary>The game folder: BepInEx/config and BepInEx/plugins with each plugin's folder.</summary>
        void LayOut()
        {
            // This must come first, because ConfigPath and PluginPath are both derived from
            // GameRootPath.
            Paths.GameRootPath = GameDir;
            Directory.CreateDirectory(Paths.ConfigPath);
            foreach (var source in Directory.GetDirectories(PluginBuildDir))
            {
                // Each plugin keeps its build folder's name, so build/Foo/Foo.dll lands in
                // BepInEx/plugins/Foo/Foo.dll.
                var target = Path.Combine(Paths.PluginPath, Path.GetFileName(source));
                Directory.CreateDirectory(target);
                // Debug symbols and dependency manifests are skipped. Existing files are
                // overwritten, so a reused game folder picks up fresh builds.
                foreach (var file in Directory.GetFiles(source).Where(f => !f.EndsWith(".pdb") && !f.EndsWith(".deps.json")))
                    File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            gameAssets = AssetCatalog.Load(Path.Combine(AppContext.BaseDirectory, "GameAssets.txt"));
            AssetCatalog.AddGameAssets(gameAssets);
            UnityEngine.Networking.NetworkServer.active = true;
            UnityEngine.Networking.NetworkClient.active = true;
        }

        /// <summary>Finds every [BepInPlugin] class under the plugins folder and wakes them in the loader's order:
        /// by GUID, each after its dependencies; one whose hard dependency is missing is skipped.</summary>
        void LoadPlugins()
        {
            // Answers assembly requests from the already loaded assemblies by simple name alone,
            // ignoring version. It gives null when none matches.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == new AssemblyName(args.Name).Name);
            var found = new Dictionary<string, Type>();
            // Ordinal path order keeps loading stable across file systems. When two classes share
            // a GUID, the one from the later path overwrites the earlier in found.
            var assemblies = Directory.GetFiles(Paths.PluginPath, "*.dll", SearchOption.AllDirectories)
                .OrderBy(f => f, StringComparer.Ordinal).Select(Assembly.LoadFrom).ToList();
            foreach (var assembly in assemblies)
                foreach (var type in SafeTypes(assembly))
                    if (type.GetCustomAttribute<BepInPlugin>() is BepInPlugin meta && typeof(BaseUnityPlugin).IsAssignableFrom(type))
                        found[meta.GUID] = type;

            var order = new List<Type>();
            var visiting = new HashSet<string>();
            // Depth-first: a plugin joins order only after its dependencies, and the result tells
            // whether the GUID is present and loadable. A GUID already on the visiting path counts
            // as present, which ends cycles. With A needing B and B needing A, visiting A visits
            // B, B sees A as present and is added first, then A.
            bool Visit(string guid)
            {
                if (!found.TryGetValue(guid, out var type)) return false;
                if (order.Contains(type)) return true;
                if (!visiting.Add(guid)) return true;
                foreach (var dep in type.GetCustomAttributes<BepInDependency>())
                {
                    bool present = Visit(dep.DependencyGUID);
                    // A missing soft dependency is ignored. A missing hard one removes the plugin
                    // from found, so plugins needing it fail in turn: if C needs A and A needs an
                    // absent X, both are skipped.
                    if (!present && dep.Flags.HasFlag(BepInDependency.DependencyFlags.HardDependency))
                    {
                        UnityEngine.Debug.LogError($"Skipping {guid}: missing hard dependency {dep.DependencyGUID}");
                        found.Remove(guid);
                        return false;
                    }
                }
                order.Add(type);
                return true;
            }
            // The keys are copied because Visit removes skipped plugins from found, and changing a
            // dictionary while enumerating it throws.
            foreach (var guid in found.Keys.OrderBy(g => g, StringComparer.Ordinal).ToList()) Visit(guid);

            var manager = new GameObject("BepInEx_Manager");
            foreach (var type in order)
            {
                var guid = type.GetCustomAttribute<BepInPlugin>().GUID;
                UnityEngine.Debug.Log("Loading plugin " + guid);
                var plugin = (BaseUnityPlugin)manager.AddComponent(type);
                // Filled as each plugin is added, so a plugin can look up the ones woken before
                // it.
                BepInEx.Bootstrap.Chainloader.PluginInfos[guid] = plugin.Info;
                Plugins.Add(plugin);
            }
        }

        static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            // When some types fail to load, the ones that did load are still searched. The failed
            // ones come back as null and are dropped.
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        /// <summary>The content packs the game loaded, each with the number of entries of every kind it holds.</summary>
        public static IEnumerable<string> ContentSummary() =>
            ContentManager.allLoadedContentPacks.Select(p => p.identifier + ": " + string.Join(", ",
                typeof(ContentPack).GetFields().Where(f => f.FieldType.IsGenericType)
                    .Select(f => (f.Name, Count: (int)f.FieldType.GetProperty("Count").GetValue(f.GetValue(p.Pack))))
                    .Where(c => c.Count > 0).Select(c => c.Name + " " + c.Count)));
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            // Without an argument, each run gets a new empty folder under the temp path, named
            // with a GUID without hyphens.
            var gameDir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
            var game = Game.Start(gameDir, System.Console.WriteLine);
            System.Console.WriteLine("Plugins loaded, in order: " + string.Join(", ", game.Plugins.Select(p => p.Info.Metadata.GUID)));
            // Each line names a pack and its non-empty generic fields with their counts, as in "X:
            // fieldA 3, fieldB 1". A pack whose fields are all empty ends in a colon.
            foreach (var line in Game.ContentSummary()) System.Console.WriteLine("Content pack " + line);
            return 0;
        }
    }
}

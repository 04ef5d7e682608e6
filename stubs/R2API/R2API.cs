// Stand-in for R2API, the modding API plugin: each called member does its work for real. Content added
// through it reaches the game through its own content pack provider; network messages are delivered in
// process through NetworkWriter and NetworkReader.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.ContentManagement;
using UnityEngine;
using UnityEngine.Networking;

namespace R2API
{
    [BepInPlugin(PluginGUID, "R2API", "5.0.0")]
    public class R2API : BaseUnityPlugin
    {
        public const string PluginGUID = "com.bepis.r2api";
        public void Awake() => R2APIContentPackProvider.Init();
    }

    /// <summary>R2API's own content pack: what the APIs below were handed.</summary>
    public class R2APIContentPackProvider : IContentPackProvider
    {
        public static readonly ContentPack pack = new ContentPack();
        static bool initialized;
        public string identifier => R2API.PluginGUID;
        internal static void Init()
        {
            if (initialized) return;
            initialized = true;
            ContentManager.collectContentPackProviders += add => add(new R2APIContentPackProvider());
        }
        public IEnumerator LoadStaticContentAsync(LoadStaticContentAsyncArgs args) { args.ReportProgress(1f); yield break; }
        public IEnumerator GenerateContentPackAsync(GetContentPackAsyncArgs args) { ContentPack.Copy(pack, args.output); args.ReportProgress(1f); yield break; }
        public IEnumerator FinalizeAsync(FinalizeAsyncArgs args) { args.ReportProgress(1f); yield break; }
    }

    public static class LanguageAPI
    {
        static readonly HashSet<string> overlaid = new HashSet<string>();
        public static void Add(string key, string value)
        {
            if (!overlaid.Contains(key)) Language.strings[key] = value;
        }
        /// <summary>An overlay wins over every plain Add of the same token.</summary>
        public static void AddOverlay(string key, string value)
        {
            overlaid.Add(key);
            Language.strings[key] = value;
        }
    }

    public static class PrefabAPI
    {
        static GameObject holder;
        /// <summary>Copies a prefab under an inactive holder, so the copy stays a prefab (no Awake).</summary>
        public static GameObject InstantiateClone(this GameObject g, string nameToSet, bool registerNetwork = true, bool networkPrefab = true)
        {
            if (!holder) { holder = new GameObject("PrefabAPIHolder"); holder.SetActive(false); }
            var clone = UnityEngine.Object.Instantiate(g, holder.transform);
            clone.name = nameToSet;
            if (registerNetwork && networkPrefab) RegisterNetworkPrefab(clone);
            return clone;
        }
        public static void RegisterNetworkPrefab(GameObject prefab)
        {
            if (!prefab.GetComponent<NetworkIdentity>()) prefab.AddComponent<NetworkIdentity>();
            if (!pack.networkedObjectPrefabs.Contains(prefab)) pack.networkedObjectPrefabs.Add(new[] { prefab });
        }
        static ContentPack pack => R2APIContentPackProvider.pack;
    }

    public class ItemDisplayRuleDict
    {
        public readonly Dictionary<string, ItemDisplayRule[]> Dictionary = new Dictionary<string, ItemDisplayRule[]>();
        public ItemDisplayRule[] DefaultRules { get; }
        public ItemDisplayRuleDict(params ItemDisplayRule[] defaultRules) { DefaultRules = defaultRules ?? new ItemDisplayRule[0]; }
        public void Add(string bodyPrefabName, params ItemDisplayRule[] rules) => Dictionary[bodyPrefabName] = Dictionary.TryGetValue(bodyPrefabName, out var old) ? old.Concat(rules).ToArray() : rules;
    }

    public class CustomItem
    {
        public ItemDef ItemDef;
        public ItemDisplayRuleDict ItemDisplayRules;
        public CustomItem(ItemDef itemDef, ItemDisplayRuleDict itemDisplayRules) { ItemDef = itemDef; ItemDisplayRules = itemDisplayRules; }
    }

    public class CustomEquipment
    {
        public EquipmentDef EquipmentDef;
        public ItemDisplayRuleDict ItemDisplayRules;
        public CustomEquipment(EquipmentDef equipmentDef, ItemDisplayRuleDict itemDisplayRules) { EquipmentDef = equipmentDef; ItemDisplayRules = itemDisplayRules; }
    }

    public static class ItemAPI
    {
        public static readonly Dictionary<ItemDef, ItemDisplayRuleDict> itemDisplayRules = new Dictionary<ItemDef, ItemDisplayRuleDict>();
        public static readonly Dictionary<EquipmentDef, ItemDisplayRuleDict> equipmentDisplayRules = new Dictionary<EquipmentDef, ItemDisplayRuleDict>();
        /// <summary>Queues the item for R2API's content pack; false when it has no name or token.</summary>
        public static bool Add(CustomItem item)
        {
            if (!item.ItemDef || string.IsNullOrEmpty(item.ItemDef.name) || string.IsNullOrEmpty(item.ItemDef.nameToken)) return false;
            R2APIContentPackProvider.pack.itemDefs.Add(new[] { item.ItemDef });
            itemDisplayRules[item.ItemDef] = item.ItemDisplayRules;
            return true;
        }
        public static bool Add(CustomEquipment item)
        {
            if (!item.EquipmentDef || string.IsNullOrEmpty(item.EquipmentDef.name) || string.IsNullOrEmpty(item.EquipmentDef.nameToken)) return false;
            R2APIContentPackProvider.pack.equipmentDefs.Add(new[] { item.EquipmentDef });
            equipmentDisplayRules[item.EquipmentDef] = item.ItemDisplayRules;
            return true;
        }
    }

    /// <summary>Hands the calling assembly's [ConCommand] methods to the game's console once it exists.</summary>
    public static class CommandHelper
    {
        static readonly List<Assembly> pending = new List<Assembly>();
        static bool hooked;
        public static void AddToConsoleWhenReady()
        {
            var assembly = Assembly.GetCallingAssembly();
            if (RoR2.Console.instance) { RoR2.Console.instance.RegisterCommands(assembly); return; }
            pending.Add(assembly);
            if (hooked) return;
            hooked = true;
            On.RoR2.Console.Awake += (orig, self) =>
            {
                orig(self);
                foreach (var a in pending) self.RegisterCommands(a);
                pending.Clear();
            };
        }
    }
}

namespace R2API.Utils
{
    /// <summary>
    /// In R2API this attribute names the submodules to load, and an API whose submodule is not
    /// named is unavailable; in this stub the attribute only keeps the names, and every API here
    /// works whether named or not.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public class R2APISubmoduleDependency : Attribute
    {
        public string[] SubmoduleNames { get; }
        public R2APISubmoduleDependency(params string[] submoduleName) { SubmoduleNames = submoduleName; }
    }
}

namespace R2API.Networking
{
    public enum NetworkDestination : byte { Clients = 1, Server = 2 }

    public static class NetworkingAPI
    {
        static readonly Dictionary<int, Type> messageTypes = new Dictionary<int, Type>();
        /// <summary>Every message sent so far, as the type and the bytes that travelled.</summary>
        public static readonly List<(Type type, NetworkDestination destination, byte[] bytes)> sent = new List<(Type, NetworkDestination, byte[])>();
        static int Hash(Type t) => t.FullName.GetHashCode();
        public static bool RegisterMessageType<TMessage>() where TMessage : INetMessage, new()
        {
            int hash = Hash(typeof(TMessage));
            if (messageTypes.ContainsKey(hash)) return false;
            messageTypes[hash] = typeof(TMessage);
            return true;
        }
        public static bool IsRegistered(Type type) => messageTypes.ContainsKey(Hash(type));

        static bool? remoteClient;

        /// <summary>Serializes the message and delivers it in this process, which is both server and client (the host).
        /// A test plays a remote client by clearing NetworkServer.active: what that client sends to the server is received
        /// with NetworkServer.active set (the server's side), and what the server sends on to the clients is received with
        /// it cleared (that client's side).</summary>
        public static void Send(this INetMessage message, NetworkDestination destination)
        {
            var writer = new NetworkWriter();
            int hash = Hash(message.GetType());
            if (!messageTypes.ContainsKey(hash)) throw new InvalidOperationException(message.GetType().FullName + " is not registered");
            writer.Write(hash);
            message.Serialize(writer);
            var bytes = writer.ToArray();
            sent.Add((message.GetType(), destination, bytes));
            bool outermost = remoteClient == null, serverActive = NetworkServer.active;
            if (outermost) remoteClient = !serverActive;
            try
            {
                if (remoteClient.Value) NetworkServer.active = destination == NetworkDestination.Server;
                var reader = new NetworkReader(bytes);
                var received = (INetMessage)Activator.CreateInstance(messageTypes[reader.ReadInt32()]);
                received.Deserialize(reader);
                received.OnReceived();
            }
            finally
            {
                NetworkServer.active = serverActive;
                if (outermost) remoteClient = null;
            }
        }
    }
}

namespace R2API.Networking.Interfaces
{
    public interface ISerializableObject
    {
        void Serialize(NetworkWriter writer);
        void Deserialize(NetworkReader reader);
    }
    public interface INetMessage : ISerializableObject
    {
        void OnReceived();
    }
}

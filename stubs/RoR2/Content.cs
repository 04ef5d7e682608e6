// Stand-in for the game's content definitions, content packs, ContentManager and catalogs. The host calls
// ContentManager.LoadContent() as the game's start-up does: providers are collected and run, the packs
// are merged, catalogs get their indices, and [SystemInitializer] methods run in dependency order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RoR2.ContentManagement;
using RoR2.ExpansionManagement;
using RoR2.EntitlementManagement;
using RoR2.Skills;
using UnityEngine;

namespace RoR2
{
    public enum ItemIndex { None = -1 }
    public enum EquipmentIndex { None = -1 }
    public enum BuffIndex { None = -1 }
    public enum EliteIndex { None = -1 }
    public enum ArtifactIndex { None = -1 }
    public enum BodyIndex { None = -1 }
    public enum SceneIndex { Invalid = -1 }
    public enum UnlockableIndex { None = -1 }
    public enum ItemTier { Tier1, Tier2, Tier3, Lunar, Boss, NoTier, VoidTier1, VoidTier2, VoidTier3, VoidBoss, AssignedAtRuntime }
    public enum ItemTag { Any, Damage, Healing, Utility, OnKillEffect, EquipmentRelated, SprintRelated, AIBlacklist, Scrap, WorldUnique, BrotherBlacklist, CannotSteal, CannotCopy, CannotDuplicate, HoldoutZoneRelated, InteractableRelated, ObliterationRelated, OnStageBeginEffect, LowHealth, Count }
    public enum ColorCatalogIndex { None, Tier1Item, Tier2Item, Tier3Item, LunarItem, Equipment, BossItem, VoidItem, Tier1ItemDark, Tier2ItemDark, Tier3ItemDark, LunarItemDark, BossItemDark, VoidItemDark }
    public enum SceneType { Invalid = -1, Menu, Stage, Cutscene, Intermission, TimedIntermission, UntimedStage }

    public class ItemTierDef : ScriptableObject
    {
        public ItemTier tier;
        public ColorCatalogIndex colorIndex;
        public ColorCatalogIndex darkColorIndex;
        public bool isDroppable = true;
    }

    public class ItemDef : ScriptableObject
    {
        public ItemIndex itemIndex { get; set; } = ItemIndex.None;
        public ItemTier deprecatedTier;
        public ItemTierDef _itemTierDef;
        public ItemTier tier { get => _itemTierDef ? _itemTierDef.tier : deprecatedTier; set => deprecatedTier = value; }
        public string nameToken, pickupToken, descriptionToken, loreToken;
        public UnlockableDef unlockableDef;
        public GameObject pickupModelPrefab;
        public Sprite pickupIconSprite;
        public bool hidden;
        public bool canRemove = true;
        public ItemTag[] tags = new ItemTag[0];
        public ExpansionDef requiredExpansion;
        public bool ContainsTag(ItemTag tag) => tags != null && tags.Contains(tag);
        [Serializable] public struct Pair { public ItemDef itemDef1; public ItemDef itemDef2; }
    }

    public class EquipmentDef : ScriptableObject
    {
        public EquipmentIndex equipmentIndex { get; set; } = EquipmentIndex.None;
        public string nameToken, pickupToken, descriptionToken, loreToken;
        public GameObject pickupModelPrefab;
        public Sprite pickupIconSprite;
        public float cooldown;
        public bool canDrop = true, appearsInSinglePlayer = true, appearsInMultiPlayer = true, isLunar, isBoss;
        public ColorCatalogIndex colorIndex = ColorCatalogIndex.Equipment;
        public BuffDef passiveBuffDef;
        public ExpansionDef requiredExpansion;
    }

    public class BuffDef : ScriptableObject
    {
        public BuffIndex buffIndex { get; set; } = BuffIndex.None;
        public Sprite iconSprite;
        public Color buffColor = Color.white;
        public bool canStack;
        public bool isDebuff;
        public bool isCooldown;
        public bool isHidden;
        public EliteDef eliteDef;
        public NetworkSoundEventDef startSfx;
        public bool isElite => eliteDef;
    }

    public class EliteDef : ScriptableObject
    {
        public EliteIndex eliteIndex { get; set; } = EliteIndex.None;
        public string modifierToken;
        public EquipmentDef eliteEquipmentDef;
        public Color32 color;
        public int shaderEliteRampIndex = -1;
        public float healthBoostCoefficient = 1f, damageBoostCoefficient = 1f;
    }

    public class ArtifactDef : ScriptableObject
    {
        public ArtifactIndex artifactIndex { get; set; } = ArtifactIndex.None;
        public string cachedName, nameToken, descriptionToken;
        public Sprite smallIconSelectedSprite, smallIconDeselectedSprite;
        public UnlockableDef unlockableDef;
        public GameObject pickupModelPrefab;
        public ExpansionDef requiredExpansion;
    }

    public class UnlockableDef : ScriptableObject
    {
        public UnlockableIndex index { get; set; } = UnlockableIndex.None;
        public string cachedName, nameToken;
        public Sprite achievementIcon;
        public GameObject displayModelPrefab;
        public bool hidden;
        public Func<string> getHowToUnlockString = () => "";
        public Func<string> getUnlockedString = () => "";
    }

    public class NetworkSoundEventDef : ScriptableObject { public string eventName; }
    public class GameEndingDef : ScriptableObject { public string cachedName; }
    public class MusicTrackDef : ScriptableObject { }
    public class SurfaceDef : ScriptableObject { }
    public class SurvivorDef : ScriptableObject { }
    public class MiscPickupDef : ScriptableObject { }
    public class EntityStateConfiguration : ScriptableObject { }
    public class ItemRelationshipType : ScriptableObject { }
    public class ItemRelationshipProvider : ScriptableObject
    {
        public ItemRelationshipType relationshipType;
        public ItemDef.Pair[] relationships = new ItemDef.Pair[0];
    }

    public class SceneDef : ScriptableObject
    {
        public SceneIndex sceneDefIndex { get; set; } = SceneIndex.Invalid;
        public string cachedName;
        public string baseSceneNameOverride;
        public SceneType sceneType = SceneType.Stage;
        public string baseSceneName => string.IsNullOrEmpty(baseSceneNameOverride) ? cachedName : baseSceneNameOverride;
    }

    public class EffectDef
    {
        public GameObject prefab;
        public EffectIndex index { get; set; } = EffectIndex.Invalid;
        public EffectDef() { }
        public EffectDef(GameObject prefab) { this.prefab = prefab; }
    }
    public enum EffectIndex { Invalid = -1 }

    /// <summary>Loads the game's own assets by their resources path (answered from the game's asset file).</summary>
    public static class LegacyResourcesAPI
    {
        public static T Load<T>(string path) where T : UnityEngine.Object => Resources.Load<T>(path);
    }

    /// <summary>Marks a static method that runs once the catalogs are ready, after the types it names.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SystemInitializerAttribute : Attribute
    {
        public Type[] dependencies;
        public SystemInitializerAttribute(params Type[] dependencies) { this.dependencies = dependencies ?? new Type[0]; }

        public static bool hasExecuted { get; private set; }

        /// <summary>Runs every [SystemInitializer] method of the loaded assemblies, each after the initializers of the types it depends on.</summary>
        public static void Execute()
        {
            var gameAssembly = typeof(SystemInitializerAttribute).Assembly;
            var methods = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a == gameAssembly || a.GetReferencedAssemblies().Any(n => n.Name == gameAssembly.GetName().Name))
                .SelectMany(SafeTypes)
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Select(m => (method: m, attr: m.GetCustomAttribute<SystemInitializerAttribute>()))
                .Where(p => p.attr != null).ToList();
            var done = new HashSet<Type>();
            while (methods.Count > 0)
            {
                var ready = methods.Where(p => p.attr.dependencies.All(d => done.Contains(d) || !methods.Any(o => o.method.DeclaringType == d && o.method != p.method))).ToList();
                if (ready.Count == 0) throw new InvalidOperationException("SystemInitializer dependency cycle");
                foreach (var p in ready)
                {
                    methods.Remove(p);
                    p.method.Invoke(null, null);
                    if (!methods.Any(o => o.method.DeclaringType == p.method.DeclaringType)) done.Add(p.method.DeclaringType);
                }
            }
            hasExecuted = true;
        }

        internal static IEnumerable<Type> SafeTypes(Assembly asm)
        {
            try { return asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }

    public static class ItemCatalog
    {
        public static ItemDef[] itemDefs = new ItemDef[0];
        public static int itemCount => itemDefs.Length;
        public static ItemDef GetItemDef(ItemIndex index) => index >= 0 && (int)index < itemDefs.Length ? itemDefs[(int)index] : null;
        public static ItemIndex FindItemIndex(string name) => itemDefs.FirstOrDefault(d => d.name == name)?.itemIndex ?? ItemIndex.None;
        public static Dictionary<ItemRelationshipType, ItemDef.Pair[]> itemRelationships = new Dictionary<ItemRelationshipType, ItemDef.Pair[]>();
        internal static void Set(IEnumerable<ItemDef> defs)
        {
            itemDefs = defs.ToArray();
            for (int i = 0; i < itemDefs.Length; i++) itemDefs[i].itemIndex = (ItemIndex)i;
        }
    }

    public static class EquipmentCatalog
    {
        public static EquipmentDef[] equipmentDefs = new EquipmentDef[0];
        public static EquipmentDef GetEquipmentDef(EquipmentIndex index) => index >= 0 && (int)index < equipmentDefs.Length ? equipmentDefs[(int)index] : null;
        internal static void Set(IEnumerable<EquipmentDef> defs)
        {
            equipmentDefs = defs.ToArray();
            for (int i = 0; i < equipmentDefs.Length; i++) equipmentDefs[i].equipmentIndex = (EquipmentIndex)i;
        }
    }

    public static class BuffCatalog
    {
        public static BuffDef[] buffDefs = new BuffDef[0];
        public static int buffCount => buffDefs.Length;
        public static BuffDef GetBuffDef(BuffIndex index) => index >= 0 && (int)index < buffDefs.Length ? buffDefs[(int)index] : null;
        internal static void Set(IEnumerable<BuffDef> defs)
        {
            buffDefs = defs.ToArray();
            for (int i = 0; i < buffDefs.Length; i++) buffDefs[i].buffIndex = (BuffIndex)i;
        }
    }

    public static class EliteCatalog
    {
        public static EliteDef[] eliteDefs = new EliteDef[0];
        public static EliteDef GetEliteDef(EliteIndex index) => index >= 0 && (int)index < eliteDefs.Length ? eliteDefs[(int)index] : null;
        internal static void Set(IEnumerable<EliteDef> defs)
        {
            eliteDefs = defs.ToArray();
            for (int i = 0; i < eliteDefs.Length; i++) eliteDefs[i].eliteIndex = (EliteIndex)i;
        }
    }

    public static class ArtifactCatalog
    {
        public static ArtifactDef[] artifactDefs = new ArtifactDef[0];
        internal static void Set(IEnumerable<ArtifactDef> defs)
        {
            artifactDefs = defs.ToArray();
            for (int i = 0; i < artifactDefs.Length; i++) artifactDefs[i].artifactIndex = (ArtifactIndex)i;
        }
    }

    public static class SceneCatalog
    {
        public static SceneDef[] allSceneDefs = new SceneDef[0];
        public static int sceneDefCount => allSceneDefs.Length;
        /// <summary>
        /// Nothing in this stub changes this value when a scene loads, so it stays as a caller last
        /// set it. The game's catalog updates it itself as the active scene changes.
        /// </summary>
        public static SceneDef mostRecentSceneDef { get; set; }
        public static SceneDef FindSceneDef(string name) => allSceneDefs.FirstOrDefault(s => s.cachedName == name);
        internal static void Set(IEnumerable<SceneDef> defs)
        {
            allSceneDefs = defs.ToArray();
            for (int i = 0; i < allSceneDefs.Length; i++) allSceneDefs[i].sceneDefIndex = (SceneIndex)i;
        }
    }

    public static class EffectCatalog
    {
        public static EffectDef[] entries = new EffectDef[0];
        internal static void Set(IEnumerable<EffectDef> defs)
        {
            entries = defs.ToArray();
            for (int i = 0; i < entries.Length; i++) entries[i].index = (EffectIndex)i;
        }
    }

    public static class UnlockableCatalog
    {
        public static UnlockableDef[] indexToDefTable = new UnlockableDef[0];
        public static readonly Dictionary<UnlockableDef, ExpansionDef> expansionMapping = new Dictionary<UnlockableDef, ExpansionDef>();
        public static UnlockableDef GetUnlockableDef(string name) => indexToDefTable.FirstOrDefault(u => u.cachedName == name);
        /// <summary>Numbers the unlockables; runs when the catalog is built.</summary>
        public static void GenerateUnlockableMetaData(UnlockableDef[] unlockableDefs)
        {
            indexToDefTable = unlockableDefs;
            for (int i = 0; i < unlockableDefs.Length; i++) unlockableDefs[i].index = (UnlockableIndex)i;
        }
        public static bool TryAddExpansionMapping(UnlockableDef unlockableDef, ExpansionDef expansionDef)
        {
            if (!unlockableDef || expansionMapping.ContainsKey(unlockableDef)) return false;
            expansionMapping[unlockableDef] = expansionDef;
            return true;
        }
    }

    public static class BodyCatalog
    {
        public static GameObject[] bodyPrefabs = new GameObject[0];
        static GenericSkill[][] skillSlots = new GenericSkill[0][];
        public static BodyIndex FindBodyIndex(GameObject prefab) => prefab ? (BodyIndex)Array.IndexOf(bodyPrefabs, prefab) : BodyIndex.None;
        public static GenericSkill[] GetBodyPrefabSkillSlots(BodyIndex index) => index >= 0 && (int)index < skillSlots.Length ? skillSlots[(int)index] : new GenericSkill[0];
        internal static List<GameObject> pending = new List<GameObject>();
        /// <summary>Indexes the body prefabs of the content packs; the catalog's start-up step.</summary>
        public static void Init()
        {
            bodyPrefabs = pending.ToArray();
            skillSlots = bodyPrefabs.Select(p => p.GetComponents<GenericSkill>()).ToArray();
            for (int i = 0; i < bodyPrefabs.Length; i++)
            {
                var body = bodyPrefabs[i].GetComponent<CharacterBody>();
                if (body) body.bodyIndex = (BodyIndex)i;
            }
        }
    }

    public static class MasterCatalog
    {
        public static GameObject[] masterPrefabs = new GameObject[0];
    }

    public static class ViewablesCatalog
    {
        public class Node
        {
            public readonly string name;
            public readonly bool isFolder;
            public Node parent;
            public Node(string name, bool isFolder, Node parent = null) { this.name = name; this.isFolder = isFolder; this.parent = parent; }
        }
    }
}

namespace RoR2.ContentManagement
{
    public class NamedAssetCollection<TAsset> : IEnumerable<TAsset>
    {
        readonly List<TAsset> assets = new List<TAsset>();
        public int Count => assets.Count;
        public void Add(TAsset[] newAssets) => assets.AddRange(newAssets);
        public void CopyFrom(NamedAssetCollection<TAsset> other) { assets.Clear(); assets.AddRange(other.assets); }
        public bool Contains(TAsset asset) => assets.Contains(asset);
        public IEnumerator<TAsset> GetEnumerator() => assets.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => assets.GetEnumerator();
    }

    public class ContentPack
    {
        public string identifier;
        public NamedAssetCollection<GameObject> bodyPrefabs = new NamedAssetCollection<GameObject>();
        public NamedAssetCollection<GameObject> masterPrefabs = new NamedAssetCollection<GameObject>();
        public NamedAssetCollection<GameObject> projectilePrefabs = new NamedAssetCollection<GameObject>();
        public NamedAssetCollection<GameObject> gameModePrefabs = new NamedAssetCollection<GameObject>();
        public NamedAssetCollection<GameObject> networkedObjectPrefabs = new NamedAssetCollection<GameObject>();
        public NamedAssetCollection<SkillDef> skillDefs = new NamedAssetCollection<SkillDef>();
        public NamedAssetCollection<SkillFamily> skillFamilies = new NamedAssetCollection<SkillFamily>();
        public NamedAssetCollection<SceneDef> sceneDefs = new NamedAssetCollection<SceneDef>();
        public NamedAssetCollection<ItemDef> itemDefs = new NamedAssetCollection<ItemDef>();
        public NamedAssetCollection<ItemTierDef> itemTierDefs = new NamedAssetCollection<ItemTierDef>();
        public NamedAssetCollection<ItemRelationshipProvider> itemRelationshipProviders = new NamedAssetCollection<ItemRelationshipProvider>();
        public NamedAssetCollection<ItemRelationshipType> itemRelationshipTypes = new NamedAssetCollection<ItemRelationshipType>();
        public NamedAssetCollection<EquipmentDef> equipmentDefs = new NamedAssetCollection<EquipmentDef>();
        public NamedAssetCollection<BuffDef> buffDefs = new NamedAssetCollection<BuffDef>();
        public NamedAssetCollection<EliteDef> eliteDefs = new NamedAssetCollection<EliteDef>();
        public NamedAssetCollection<UnlockableDef> unlockableDefs = new NamedAssetCollection<UnlockableDef>();
        public NamedAssetCollection<SurvivorDef> survivorDefs = new NamedAssetCollection<SurvivorDef>();
        public NamedAssetCollection<ArtifactDef> artifactDefs = new NamedAssetCollection<ArtifactDef>();
        public NamedAssetCollection<EffectDef> effectDefs = new NamedAssetCollection<EffectDef>();
        public NamedAssetCollection<SurfaceDef> surfaceDefs = new NamedAssetCollection<SurfaceDef>();
        public NamedAssetCollection<NetworkSoundEventDef> networkSoundEventDefs = new NamedAssetCollection<NetworkSoundEventDef>();
        public NamedAssetCollection<MusicTrackDef> musicTrackDefs = new NamedAssetCollection<MusicTrackDef>();
        public NamedAssetCollection<GameEndingDef> gameEndingDefs = new NamedAssetCollection<GameEndingDef>();
        public NamedAssetCollection<EntityStateConfiguration> entityStateConfigurations = new NamedAssetCollection<EntityStateConfiguration>();
        public NamedAssetCollection<ExpansionDef> expansionDefs = new NamedAssetCollection<ExpansionDef>();
        public NamedAssetCollection<EntitlementDef> entitlementDefs = new NamedAssetCollection<EntitlementDef>();
        public NamedAssetCollection<MiscPickupDef> miscPickupDefs = new NamedAssetCollection<MiscPickupDef>();
        public NamedAssetCollection<Type> entityStateTypes = new NamedAssetCollection<Type>();

        /// <summary>Copies every collection of src into dest.</summary>
        public static void Copy(ContentPack src, ContentPack dest)
        {
            dest.identifier = src.identifier;
            foreach (var f in typeof(ContentPack).GetFields().Where(f => f.FieldType.IsGenericType))
            {
                var from = f.GetValue(src);
                f.FieldType.GetMethod("CopyFrom").Invoke(f.GetValue(dest), new[] { from });
            }
        }
    }

    public class ReadOnlyContentPack
    {
        readonly ContentPack pack;
        public ReadOnlyContentPack(ContentPack pack) { this.pack = pack; }
        public string identifier => pack.identifier;
        public ContentPack Pack => pack;
    }

    public interface IContentPackProvider
    {
        string identifier { get; }
        IEnumerator LoadStaticContentAsync(LoadStaticContentAsyncArgs args);
        IEnumerator GenerateContentPackAsync(GetContentPackAsyncArgs args);
        IEnumerator FinalizeAsync(FinalizeAsyncArgs args);
    }

    public class ProgressArgs
    {
        public float progress { get; private set; }
        public void ReportProgress(float value) => progress = value;
    }
    public class LoadStaticContentAsyncArgs : ProgressArgs { }
    public class GetContentPackAsyncArgs : ProgressArgs { public ContentPack output { get; } = new ContentPack(); }
    public class FinalizeAsyncArgs : ProgressArgs { public ReadOnlyContentPack[] finalContentPacks { get; internal set; } = new ReadOnlyContentPack[0]; }

    public static class ContentManager
    {
        public delegate void AddContentPackProviderDelegate(IContentPackProvider contentPackProvider);
        public delegate void CollectContentPackProvidersDelegate(AddContentPackProviderDelegate addContentPackProvider);
        public static event CollectContentPackProvidersDelegate collectContentPackProviders;
        public static event Action onContentPacksAssigned;

        public static ReadOnlyContentPack[] allLoadedContentPacks { get; private set; } = new ReadOnlyContentPack[0];
        public static Type[] entityStateTypes => allLoadedContentPacks.SelectMany(p => p.Pack.entityStateTypes).ToArray();

        /// <summary>The game's content loading: the base game's own pack first, then every provider in order.</summary>
        public static void LoadContent(ContentPack basePack)
        {
            var providers = new List<IContentPackProvider>();
            collectContentPackProviders?.Invoke(providers.Add);
            var packs = new List<ContentPack> { basePack };
            foreach (var provider in providers) Drain(provider.LoadStaticContentAsync(new LoadStaticContentAsyncArgs()));
            foreach (var provider in providers)
            {
                var args = new GetContentPackAsyncArgs();
                Drain(provider.GenerateContentPackAsync(args));
                args.output.identifier = provider.identifier;
                packs.Add(args.output);
            }
            allLoadedContentPacks = packs.Select(p => new ReadOnlyContentPack(p)).ToArray();
            var all = packs;
            ItemCatalog.Set(all.SelectMany(p => p.itemDefs));
            EquipmentCatalog.Set(all.SelectMany(p => p.equipmentDefs));
            BuffCatalog.Set(all.SelectMany(p => p.buffDefs));
            EliteCatalog.Set(all.SelectMany(p => p.eliteDefs));
            ArtifactCatalog.Set(all.SelectMany(p => p.artifactDefs));
            SceneCatalog.Set(all.SelectMany(p => p.sceneDefs));
            EffectCatalog.Set(all.SelectMany(p => p.effectDefs));
            MasterCatalog.masterPrefabs = all.SelectMany(p => p.masterPrefabs).ToArray();
            BodyCatalog.pending = all.SelectMany(p => p.bodyPrefabs).ToList();
            BodyCatalog.Init();
            UnlockableCatalog.GenerateUnlockableMetaData(all.SelectMany(p => p.unlockableDefs).ToArray());
            foreach (var pack in all)
                foreach (var provider in pack.itemRelationshipProviders)
                    ItemCatalog.itemRelationships[provider.relationshipType] = (ItemCatalog.itemRelationships.TryGetValue(provider.relationshipType, out var pairs) ? pairs : new ItemDef.Pair[0]).Concat(provider.relationships).ToArray();
            foreach (var provider in providers) Drain(provider.FinalizeAsync(new FinalizeAsyncArgs { finalContentPacks = allLoadedContentPacks }));
            onContentPacksAssigned?.Invoke();
        }

        /// <summary>
        /// Runs each coroutine to its end at once, stepping into nested IEnumerators. Anything else
        /// it yields, such as an AsyncOperation, is passed over without waiting. The game's
        /// ContentManager instead spreads these loading steps over frames as coroutines and reports
        /// their progress as it goes.
        /// </summary>
        static void Drain(IEnumerator routine)
        {
            while (routine.MoveNext())
                if (routine.Current is IEnumerator inner) Drain(inner);
        }
    }
}

namespace RoR2.ExpansionManagement
{
    public class ExpansionDef : ScriptableObject
    {
        public string nameToken, descriptionToken;
        public Sprite iconSprite, disabledIconSprite;
        public EntitlementDef requiredEntitlement;
        public GameObject runBehaviorPrefab;
        public RuleChoiceDef enabledChoice { get; set; } = new RuleChoiceDef();
    }

    /// <summary>Keeps its object (and the helpers on it) working only in runs where the expansion is on.</summary>
    public class ExpansionRequirementComponent : MonoBehaviour
    {
        public ExpansionDef requiredExpansion;
    }
}

namespace RoR2.EntitlementManagement
{
    public class EntitlementDef : ScriptableObject { public string nameToken; }

    public interface IUserEntitlementTracker<TUser> { }

    /// <summary>Nobody owns anything: a platform store stand-in answers unowned, and only a test's own call grants.</summary>
    public class LocalUserEntitlementTracker : IUserEntitlementTracker<LocalUser>
    {
        public readonly HashSet<EntitlementDef> granted = new HashSet<EntitlementDef>();
        public bool UserHasEntitlement(LocalUser user, EntitlementDef entitlementDef) => entitlementDef && granted.Contains(entitlementDef);
    }

    public static class EntitlementManager
    {
        public static LocalUserEntitlementTracker localUserEntitlementTracker { get; } = new LocalUserEntitlementTracker();
    }
}

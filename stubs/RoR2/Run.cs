// Stand-in for the game's run, rules, stages and director: a Run with its rule book and artifacts, the stage's
// ClassicStageInfo with its card selections, the scene director, console commands and language tokens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RoR2.ExpansionManagement;
using RoR2.Navigation;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public class RuleChoiceDef { }

    public class RuleBook
    {
        public readonly HashSet<RuleChoiceDef> activeChoices = new HashSet<RuleChoiceDef>();
        public bool IsChoiceActive(RuleChoiceDef choiceDef) => choiceDef != null && activeChoices.Contains(choiceDef);
    }

    public class Run : NetworkBehaviour
    {
        public static Run instance { get; set; }
        public static event Action<Run> onRunStartGlobal;
        public static event Action<Run> onRunDestroyGlobal;
        public static event Action<Run, RunReport> onClientGameOverGlobal;
        public static event Action<Run, RunReport> onServerGameOver;
        public RuleBook ruleBook { get; } = new RuleBook();
        public int stageClearCount;
        public float difficultyCoefficient = 1f;
        public float teamlessDamageCoefficient => difficultyCoefficient;
        /// <summary>
        /// Fixed seed in this stub, so every run draws the same treasure sequence, unlike the game,
        /// which seeds this generator from the run's own seed.
        /// </summary>
        public Xoroshiro128Plus treasureRng = new Xoroshiro128Plus(2);
        /// <summary>The tier-1 items that can drop in this run: not hidden, and of no expansion or an enabled one.</summary>
        public List<PickupIndex> availableTier1DropList = new List<PickupIndex>();
        public bool IsExpansionEnabled(ExpansionDef expansionDef) => expansionDef && ruleBook.IsChoiceActive(expansionDef.enabledChoice);
        public void Awake() { instance = this; }
        /// <summary>The run behaviour objects of the expansions enabled in this run; they live as long as the run.</summary>
        public readonly List<GameObject> expansionRunBehaviors = new List<GameObject>();
        public void Start()
        {
            availableTier1DropList.AddRange(ItemCatalog.itemDefs.Where(d => d.tier == ItemTier.Tier1 && !d.hidden && (!d.requiredExpansion || IsExpansionEnabled(d.requiredExpansion)))
                .Select(d => PickupCatalog.FindPickupIndex(d.itemIndex)).Where(p => p != PickupIndex.none));
            foreach (var expansion in ContentManagement.ContentManager.allLoadedContentPacks.SelectMany(p => p.Pack.expansionDefs).Distinct())
            {
                if (!IsExpansionEnabled(expansion) || !expansion.runBehaviorPrefab) continue;
                var runBehavior = Instantiate(expansion.runBehaviorPrefab);
                NetworkServer.Spawn(runBehavior);
                expansionRunBehaviors.Add(runBehavior);
            }
            onRunStartGlobal?.Invoke(this);
        }
        public void OnDestroy()
        {
            if (instance == this) instance = null;
            foreach (var runBehavior in expansionRunBehaviors) if (runBehavior) Destroy(runBehavior);
            onRunDestroyGlobal?.Invoke(this);
        }
        public void EndGame(GameEndingDef ending)
        {
            var report = new RunReport { gameEnding = ending };
            onServerGameOver?.Invoke(this, report);
            onClientGameOverGlobal?.Invoke(this, report);
        }
    }

    public class RunReport { public GameEndingDef gameEnding; }

    public class InfiniteTowerRun : Run
    {
        public static event Action<InfiniteTowerWaveController> onAllEnemiesDefeatedServer;
        public int waveIndex;
    }
    public class InfiniteTowerWaveController : NetworkBehaviour { }

    public class Xoroshiro128Plus
    {
        System.Random rng;
        /// <summary>
        /// Wraps System.Random seeded with the seed cut to an int, so the numbers differ from the
        /// xoroshiro128+ algorithm the game's class implements, even for the same seed.
        /// </summary>
        public Xoroshiro128Plus(ulong seed) { rng = new System.Random((int)seed); }
        public float nextNormalizedFloat => (float)rng.NextDouble();
        public float RangeFloat(float min, float max) => min + (float)rng.NextDouble() * (max - min);
        public T NextElementUniform<T>(T[] array) => array[rng.Next(array.Length)];
        public T NextElementUniform<T>(List<T> list) => list[rng.Next(list.Count)];
    }

    public class RunArtifactManager : NetworkBehaviour
    {
        public delegate void ArtifactStateChangeDelegate([JetBrains.Annotations.NotNull] RunArtifactManager runArtifactManager, [JetBrains.Annotations.NotNull] ArtifactDef artifactDef);
        public static event ArtifactStateChangeDelegate onArtifactEnabledGlobal;
        public static event ArtifactStateChangeDelegate onArtifactDisabledGlobal;
        public static RunArtifactManager instance { get; set; }
        readonly HashSet<ArtifactDef> enabledArtifacts = new HashSet<ArtifactDef>();
        public void Awake() { instance = this; }
        public void OnDestroy() { if (instance == this) instance = null; }
        public bool IsArtifactEnabled(ArtifactDef artifactDef) => artifactDef && enabledArtifacts.Contains(artifactDef);
        /// <summary>Switches an artifact for this run and tells the global listeners.</summary>
        public void SetArtifactEnabledServer(ArtifactDef artifactDef, bool newEnabled)
        {
            if (newEnabled ? !enabledArtifacts.Add(artifactDef) : !enabledArtifacts.Remove(artifactDef)) return;
            (newEnabled ? onArtifactEnabledGlobal : onArtifactDisabledGlobal)?.Invoke(this, artifactDef);
        }
    }

    public class PreGameController : NetworkBehaviour
    {
        public static PreGameController instance { get; set; }
        public static event Action<PreGameController, RuleBook> onPreGameControllerSetRuleBookGlobal;
        public RuleBook readOnlyRuleBook { get; private set; } = new RuleBook();
    }

    public partial class SpawnCard : ScriptableObject
    {
        public GameObject prefab;
        public bool sendOverNetwork;
        public HullClassification hullSize;
        public MapNodeGroup.GraphType nodeGraphType;
        public NodeFlags requiredFlags, forbiddenFlags;
        public int directorCreditCost;
        public bool occupyPosition;
        public EliteRules eliteRules;
        public enum EliteRules { Default, ArtifactOnly, Lunar }
    }
    public enum HullClassification { Human, Golem, BeetleQueen, Count }

    public class InteractableSpawnCard : SpawnCard
    {
        public bool slightlyRandomizeOrientation, orientToFloor, skipSpawnWhenSacrificeArtifactEnabled;
        public int maxSpawnsPerStage = -1;
    }
    public class CharacterSpawnCard : SpawnCard
    {
        public bool noElites, forbiddenAsBoss;
        public ItemCountPair[] itemsToGrant = new ItemCountPair[0];
        public EquipmentDef[] equipmentToGrant = new EquipmentDef[0];
    }
    [Serializable] public struct ItemCountPair { public ItemDef itemDef; public int count; }

    [Serializable]
    public class DirectorCard
    {
        public SpawnCard spawnCard;
        public int selectionWeight = 1;
        public DirectorCore.MonsterSpawnDistance spawnDistance;
        public bool preventOverhead;
        public int minimumStageCompletions;
        public bool IsAvailable() => spawnCard && (Run.instance ? Run.instance.stageClearCount >= minimumStageCompletions : true);
    }

    public class DirectorCardCategorySelection : ScriptableObject
    {
        [Serializable]
        public struct Category
        {
            public string name;
            public DirectorCard[] cards;
            public float selectionWeight;
        }
        public Category[] categories = new Category[0];
        public int AddCategory(string name, float selectionWeight)
        {
            var c = new Category { name = name, cards = new DirectorCard[0], selectionWeight = selectionWeight };
            HG.ArrayUtils.ArrayAppend(ref categories, ref c);
            return categories.Length - 1;
        }
    }

    public class DccsPool : ScriptableObject
    {
        [Serializable] public class PoolEntry { public DirectorCardCategorySelection dccs; }
        [Serializable] public class ConditionalPoolEntry : PoolEntry { }
        [Serializable]
        public class Category
        {
            public string name;
            public PoolEntry[] alwaysIncluded = new PoolEntry[0];
            public ConditionalPoolEntry[] includedIfConditionsMet = new ConditionalPoolEntry[0];
            public PoolEntry[] includedIfNoConditionsMet = new PoolEntry[0];
        }
        public Category[] poolCategories = new Category[0];
    }

    public class ClassicStageInfo : MonoBehaviour
    {
        public static ClassicStageInfo instance { get; private set; }
        public DccsPool interactableDccsPool;
        public DccsPool monsterDccsPool;
        public DirectorCardCategorySelection interactableCategories;
        public DirectorCardCategorySelection monsterCategories;
        public int sceneDirectorInteractibleCredits = 200;
        public int sceneDirectorMonsterCredits = 20;
        public DirectorCardCategorySelection modifiableMonsterCategories { get; private set; }
        public bool cardsRebuilt { get; private set; }
        public void Awake() { instance = this; }
        /// <summary>Picks the stage's card selections: its own, or the first entry of each pool.</summary>
        public void RebuildCards()
        {
            if (!interactableCategories && interactableDccsPool) interactableCategories = FirstOf(interactableDccsPool);
            // Takes the first entry of the first pool category and ignores all conditions, unlike
            // the game, which chooses among the pool's entries by weight and by whether their
            // expansion conditions are met.
            modifiableMonsterCategories = monsterCategories ? monsterCategories : monsterDccsPool ? FirstOf(monsterDccsPool) : null;
            cardsRebuilt = true;
        }
        static DirectorCardCategorySelection FirstOf(DccsPool pool) =>
            pool.poolCategories.SelectMany(c => c.alwaysIncluded.Concat(c.includedIfConditionsMet).Concat(c.includedIfNoConditionsMet)).FirstOrDefault()?.dccs;
        public void Start() { if (!cardsRebuilt) RebuildCards(); }
    }

    public class SceneDirector : MonoBehaviour
    {
        public static event Action<SceneDirector> onPrePopulateSceneServer;
        public static event Action<SceneDirector> onPostPopulateSceneServer;
        public static event Action<SceneDirector, DirectorCardCategorySelection> onGenerateInteractableCardSelection;
        public int interactableCredit;
        public int monsterCredit;
        /// <summary>
        /// Fixed seed in this stub, so every stage draws the same sequence, unlike the game, which
        /// seeds the scene director's generator from the run.
        /// </summary>
        public Xoroshiro128Plus rng = new Xoroshiro128Plus(7);
        public readonly List<GameObject> spawnedInteractables = new List<GameObject>();
        /// <summary>Populates the stage: after the listeners that run first, the interactable credit is spent on
        /// the stage's interactable cards (drawn by category and card weight among the affordable ones, each card
        /// at most its spawn card's limit), placed at random by the director core; then the listeners that run after.</summary>
        public void PopulateScene()
        {
            var stageInfo = ClassicStageInfo.instance;
            if (stageInfo && !stageInfo.cardsRebuilt) stageInfo.RebuildCards();
            onPrePopulateSceneServer?.Invoke(this);
            var dccs = stageInfo ? stageInfo.interactableCategories : null;
            if (dccs)
            {
                onGenerateInteractableCardSelection?.Invoke(this, dccs);
                var counts = new Dictionary<SpawnCard, int>();
                while (interactableCredit > 0)
                {
                    var choices = dccs.categories.SelectMany(c => (c.cards ?? new DirectorCard[0]).Select(card => (card, weight: c.selectionWeight * card.selectionWeight)))
                        .Where(p => p.weight > 0 && p.card.IsAvailable() && p.card.spawnCard.directorCreditCost <= interactableCredit)
                        .Where(p => !(p.card.spawnCard is InteractableSpawnCard isc) || isc.maxSpawnsPerStage < 0 || (counts.TryGetValue(isc, out var n) ? n : 0) < isc.maxSpawnsPerStage)
                        .ToList();
                    if (choices.Count == 0) break;
                    float roll = rng.nextNormalizedFloat * choices.Sum(p => p.weight);
                    var chosen = choices[choices.Count - 1].card;
                    foreach (var p in choices) { if (roll < p.weight) { chosen = p.card; break; } roll -= p.weight; }
                    interactableCredit -= Math.Max(1, chosen.spawnCard.directorCreditCost);
                    counts[chosen.spawnCard] = (counts.TryGetValue(chosen.spawnCard, out var c0) ? c0 : 0) + 1;
                    var spawned = DirectorCore.instance.TrySpawnObject(new DirectorSpawnRequest(chosen.spawnCard, new DirectorPlacementRule { placementMode = DirectorPlacementRule.PlacementMode.Random, position = transform.position }, rng));
                    if (spawned) spawnedInteractables.Add(spawned);
                }
            }
            // Only interactable credit is spent here; the monster credit set in Start is never
            // used, unlike the game's scene director, which also spends monster credit on the
            // stage's first spawns.
            onPostPopulateSceneServer?.Invoke(this);
        }
        public void Start()
        {
            var stageInfo = ClassicStageInfo.instance;
            if (stageInfo) { interactableCredit = stageInfo.sceneDirectorInteractibleCredits; monsterCredit = stageInfo.sceneDirectorMonsterCredits; }
            if (NetworkServer.active) PopulateScene();
        }
    }

    public partial struct PickupIndex : IEquatable<PickupIndex>
    {
        public readonly int value;
        public PickupIndex(int value) { this.value = value; }
        public static readonly PickupIndex none = new PickupIndex(-1);
        public bool Equals(PickupIndex other) => value == other.value;
        public override bool Equals(object o) => o is PickupIndex p && Equals(p);
        public override int GetHashCode() => value;
        public static bool operator ==(PickupIndex a, PickupIndex b) => a.value == b.value;
        public static bool operator !=(PickupIndex a, PickupIndex b) => a.value != b.value;
    }

    public class CharacterMasterNotificationQueue : MonoBehaviour
    {
        public static readonly List<(CharacterMaster master, PickupIndex pickup)> shown = new List<(CharacterMaster, PickupIndex)>();
        /// <summary>
        /// Only records the pair in a static list and shows nothing, unlike the game, which queues
        /// a notification for the player's display.
        /// </summary>
        public static void PushPickupNotification(CharacterMaster characterMaster, PickupIndex pickupIndex) => shown.Add((characterMaster, pickupIndex));
        public enum TransformationType { Default, ContagiousVoid, CloverVoid, LunarSun, RegeneratingScrapRegen, SaleStarRegen }
        public static readonly List<(CharacterMaster master, ItemIndex oldIndex, ItemIndex newIndex, TransformationType type)> transformations = new List<(CharacterMaster, ItemIndex, ItemIndex, TransformationType)>();
        /// <summary>Tells the player that one item turned into another.</summary>
        public static void PushItemTransformNotification(CharacterMaster characterMaster, ItemIndex oldIndex, ItemIndex newIndex, TransformationType transformationType) =>
            transformations.Add((characterMaster, oldIndex, newIndex, transformationType));
    }

    [Flags] public enum ConVarFlags { None = 0, ExecuteOnServer = 1, SenderMustBeServer = 2, Cheat = 4, Engine = 8, Archive = 16 }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class ConCommandAttribute : Attribute
    {
        public string commandName;
        public ConVarFlags flags;
        public string helpText = "";
    }

    public struct ConCommandArgs { }

    /// <summary>The game's console: commands come from [ConCommand] methods of the assemblies handed to it.</summary>
    public class Console : MonoBehaviour
    {
        public static Console instance { get; private set; }
        public readonly Dictionary<string, Action<ConCommandArgs>> concommandCatalog = new Dictionary<string, Action<ConCommandArgs>>();
        public void Awake() { instance = this; }
        public void RegisterCommands(Assembly assembly)
        {
            foreach (var type in SystemInitializerAttribute.SafeTypes(assembly))
                foreach (var m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    foreach (var attr in m.GetCustomAttributes<ConCommandAttribute>())
                        concommandCatalog[attr.commandName.ToLowerInvariant()] = (Action<ConCommandArgs>)Delegate.CreateDelegate(typeof(Action<ConCommandArgs>), m);
        }
    }

    /// <summary>Language tokens: the game's own strings plus what mods add at run time.</summary>
    public class Language
    {
        public static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        public static string GetString(string token) => token != null && strings.TryGetValue(token, out var s) ? s : token;
        public static string GetStringFormatted(string token, params object[] args) => string.Format(GetString(token), args);
    }
}

namespace RoR2.Navigation
{
    public class MapNodeGroup : MonoBehaviour
    {
        public enum GraphType { Ground, Air, Rail }
    }
    [Flags] public enum NodeFlags : byte { None = 0, NoCeiling = 1, TeleporterOK = 2, NoCharacterSpawn = 4, NoChestSpawn = 8, NoShrineSpawn = 16 }
}

// The mods name this namespace in using directives only.
namespace RoR2.ConVar { public abstract class BaseConVar { } }

namespace HG
{
    public static class ArrayUtils
    {
        public static void ArrayAppend<T>(ref T[] array, in T value)
        {
            Array.Resize(ref array, (array?.Length ?? 0) + 1);
            array[array.Length - 1] = value;
        }
        public static void ArrayRemoveAtAndResize<T>(ref T[] array, int position, int count = 1)
        {
            var list = array.ToList();
            list.RemoveRange(position, count);
            array = list.ToArray();
        }
    }
}

// Stand-in for the game's world: the stage, its node graphs, the director core that places spawn cards,
// the combat director and its elite tiers, the teleporter, the music controller and the sound loops.
using System;
using System.Collections.Generic;
using System.Linq;
using RoR2.Navigation;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public class Stage : NetworkBehaviour
    {
        public static Stage instance { get; private set; }
        public static event Action<Stage> onServerStageBegin;
        public SceneDef sceneDef;
        public float entryDifficultyCoefficient = 1f;
        public void Awake()
        {
            instance = this;
            if (Run.instance) entryDifficultyCoefficient = Run.instance.difficultyCoefficient;
            if (!sceneDef) sceneDef = SceneCatalog.mostRecentSceneDef;
        }
        /// <summary>The stage begins: the server's listeners run.</summary>
        public void Start() { if (NetworkServer.active) onServerStageBegin?.Invoke(this); }
        public void OnDestroy() { if (instance == this) instance = null; }
    }

    public class SceneInfo : MonoBehaviour
    {
        public static SceneInfo instance { get; private set; }
        public NodeGraph groundNodes;
        public NodeGraph airNodes;
        public NodeGraph GetNodeGraph(MapNodeGroup.GraphType type) => type == MapNodeGroup.GraphType.Air ? airNodes : groundNodes;
        public void Awake() { instance = this; }
        public void OnDestroy() { if (instance == this) instance = null; }
    }

    public partial class SpawnCard
    {
        public struct SpawnResult
        {
            public GameObject spawnedInstance;
            public DirectorSpawnRequest spawnRequest;
            public Vector3 position;
            public Quaternion rotation;
            public bool success;
        }
    }

    public class DirectorPlacementRule
    {
        public enum PlacementMode { Direct, Approximate, ApproximateSimple, NearestNode, Random }
        public PlacementMode placementMode;
        public Transform spawnOnTarget;
        public Vector3 position;
        public float minDistance, maxDistance;
        public Vector3 targetPosition => spawnOnTarget ? spawnOnTarget.position : position;
    }

    public class DirectorSpawnRequest
    {
        public SpawnCard spawnCard;
        public DirectorPlacementRule placementRule;
        public Xoroshiro128Plus rng;
        public GameObject summonerBodyObject;
        public TeamIndex? teamIndexOverride;
        public Action<SpawnCard.SpawnResult> onSpawnedServer;
        public DirectorSpawnRequest(SpawnCard spawnCard, DirectorPlacementRule placementRule, Xoroshiro128Plus rng)
        {
            this.spawnCard = spawnCard;
            this.placementRule = placementRule;
            this.rng = rng;
        }
    }

    /// <summary>Places spawn cards in the world: a position from the placement rule (the stage's ground nodes
    /// when there are some), then the card's object; a character card makes a master and its body, on the
    /// summoner's team and with the summoner as its AI's leader.</summary>
    public class DirectorCore : MonoBehaviour
    {
        public enum MonsterSpawnDistance { Standard, Close, Far }
        static DirectorCore current;
        /// <summary>The stage's director core; one is made when the stage has none yet.</summary>
        public static DirectorCore instance
        {
            // Unlike the game's director core, whose instance is simply the one the scene
            // registered and can be null, this stub creates a new DirectorCore object whenever
            // none is current, so callers always get one.
            get { if (!current) current = new GameObject("DirectorCore").AddComponent<DirectorCore>(); return current; }
            private set => current = value;
        }
        public static readonly List<SpawnCard.SpawnResult> spawnHistory = new List<SpawnCard.SpawnResult>();
        public void Awake() { current = this; }
        public void OnDestroy() { if (current == this) current = null; }

        public GameObject TrySpawnObject(DirectorSpawnRequest request)
        {
            var card = request?.spawnCard;
            if (!card || !card.prefab || request.placementRule == null) return null;
            var rng = request.rng ?? new Xoroshiro128Plus(0);
            var position = FindPosition(request.placementRule, card, rng);
            var rotation = Quaternion.Euler(0f, rng.RangeFloat(0f, 360f), 0f);
            var result = new SpawnCard.SpawnResult { spawnRequest = request, position = position, rotation = rotation };
            if (card is CharacterSpawnCard csc)
            {
                var masterObject = Instantiate(card.prefab, position, rotation);
                var master = masterObject.GetComponent<CharacterMaster>();
                var summoner = request.summonerBodyObject ? request.summonerBodyObject.GetComponent<TeamComponent>() : null;
                if (master)
                {
                    master.teamIndex = request.teamIndexOverride ?? (summoner ? summoner.teamIndex : TeamIndex.Monster);
                    NetworkServer.Spawn(masterObject);
                    if (master.inventory)
                    {
                        foreach (var pair in csc.itemsToGrant) if (pair.itemDef) master.inventory.GiveItem(pair.itemDef, pair.count);
                        var equipment = csc.equipmentToGrant.FirstOrDefault(e => e);
                        if (equipment) master.inventory.currentEquipmentIndex = equipment.equipmentIndex;
                    }
                    if (master.bodyPrefab) master.SpawnBody(position, rotation);
                    var ai = masterObject.GetComponent<CharacterAI.BaseAI>();
                    if (ai && ai.leader != null && request.summonerBodyObject) ai.leader.gameObject = request.summonerBodyObject;
                }
                result.spawnedInstance = masterObject;
            }
            else
            {
                var go = Instantiate(card.prefab, position, rotation);
                if (card.sendOverNetwork) NetworkServer.Spawn(go);
                result.spawnedInstance = go;
            }
            result.success = result.spawnedInstance;
            spawnHistory.Add(result);
            request.onSpawnedServer?.Invoke(result);
            return result.spawnedInstance;
        }

        /// <summary>Nodes between the rule's distances (the nearest for NearestNode, a random one otherwise);
        /// without such a node, a point at the rule's distance around the target.</summary>
        static Vector3 FindPosition(DirectorPlacementRule rule, SpawnCard card, Xoroshiro128Plus rng)
        {
            var target = rule.targetPosition;
            if (rule.placementMode == DirectorPlacementRule.PlacementMode.Direct) return target;
            var graph = SceneInfo.instance ? SceneInfo.instance.GetNodeGraph(card.nodeGraphType) : null;
            if (graph && graph.nodes.Length > 0)
            {
                float max = rule.maxDistance > 0 ? rule.maxDistance : float.PositiveInfinity;
                var inRange = Enumerable.Range(0, graph.nodes.Length)
                    .Where(i => (graph.nodes[i].flags & card.forbiddenFlags) == 0 && (graph.nodes[i].flags & card.requiredFlags) == card.requiredFlags)
                    .Select(i => (i, d: rule.placementMode == DirectorPlacementRule.PlacementMode.Random ? 0f : Vector3.Distance(graph.nodes[i].position, target)))
                    .Where(p => p.d >= rule.minDistance && p.d <= max).ToList();
                if (inRange.Count > 0)
                {
                    var pick = rule.placementMode == DirectorPlacementRule.PlacementMode.NearestNode ? inRange.OrderBy(p => p.d).First() : rng.NextElementUniform(inRange);
                    return graph.nodes[pick.i].position;
                }
            }
            // When no node fits the rule, this stub still places the object on a circle of the
            // rule's minimum distance around the target, so spawning never fails for lack of a
            // position; the game's director core instead gives up and returns null.
            float angle = rng.RangeFloat(0f, 360f) * Mathf.Deg2Rad;
            float distance = Mathf.Max(rule.minDistance, 0f);
            return target + new Vector3(Mathf.Cos(angle), 0f, Mathf.Sin(angle)) * distance;
        }
    }

    /// <summary>Spends monster credit on its current card: each time the spawn timer runs out it places one
    /// monster of that card near itself, on the monster team.</summary>
    public class CombatDirector : MonoBehaviour
    {
        public class EliteTierDef
        {
            public EliteDef[] eliteTypes = new EliteDef[0];
            public float costMultiplier = 1f;
            public Func<SpawnCard.EliteRules, bool> isAvailable = rules => true;
            public bool canSelectWithoutAvailableEliteDef;
        }

        public static EliteTierDef[] eliteTiers = new EliteTierDef[0];
        public static float baseEliteCostMultiplier = 6f;

        /// <summary>Builds the elite tiers from the game's elite definitions: none, the first tier, its
        /// cheaper honor version, the second tier and the lunar one.</summary>
        [SystemInitializer(typeof(EliteCatalog))]
        public static void Init()
        {
            EliteDef[] Elites(params string[] names) => names.Select(n => EliteCatalog.eliteDefs.FirstOrDefault(e => e && (e.name == n || e.name == "ed" + n || e.name == "Elite" + n))).Where(e => e).ToArray();
            eliteTiers = new[]
            {
                new EliteTierDef { costMultiplier = 1f, canSelectWithoutAvailableEliteDef = true },
                new EliteTierDef { costMultiplier = baseEliteCostMultiplier, eliteTypes = Elites("Fire", "Ice", "Lightning", "Earth") },
                new EliteTierDef { costMultiplier = Mathf.LerpUnclamped(1f, baseEliteCostMultiplier, 0.5f), eliteTypes = Elites("FireHonor", "IceHonor", "LightningHonor", "EarthHonor") },
                new EliteTierDef { costMultiplier = baseEliteCostMultiplier * 6f, eliteTypes = Elites("Poison", "Haunted") },
                new EliteTierDef { costMultiplier = baseEliteCostMultiplier, eliteTypes = Elites("Lunar"), isAvailable = rules => rules == SpawnCard.EliteRules.Lunar },
            };
        }

        public float monsterCredit;
        public float monsterSpawnTimer;
        public float minSeriesSpawnInterval = 0.1f, maxSeriesSpawnInterval = 1f;
        public TeamIndex teamIndex = TeamIndex.Monster;
        public DirectorCard currentMonsterCard { get; private set; }
        public Xoroshiro128Plus rng = new Xoroshiro128Plus(3);
        public readonly List<GameObject> spawnedMasters = new List<GameObject>();

        public void OverrideCurrentMonsterCard(DirectorCard overrideMonsterCard) => currentMonsterCard = overrideMonsterCard;

        public void FixedUpdate()
        {
            // Monster credit is never added here: it only goes down as cards are bought, so
            // spawning stops once the credit set from outside runs out. The game's combat director
            // keeps earning credit over time and picks its own cards and elite tiers, and none of
            // that happens in this stub.
            if (!NetworkServer.active || currentMonsterCard == null || !currentMonsterCard.spawnCard) return;
            monsterSpawnTimer -= Time.fixedDeltaTime;
            if (monsterSpawnTimer > 0f) return;
            int cost = currentMonsterCard.spawnCard.directorCreditCost;
            if (monsterCredit < cost) return;
            // Placement is always around the director's own transform within 40 units, and the
            // card's team is forced to the director's team; no player target is chosen, unlike in
            // the game.
            var request = new DirectorSpawnRequest(currentMonsterCard.spawnCard, new DirectorPlacementRule
            {
                placementMode = DirectorPlacementRule.PlacementMode.Approximate,
                spawnOnTarget = transform,
                minDistance = 0f,
                maxDistance = 40f,
            }, rng) { teamIndexOverride = teamIndex };
            var spawned = DirectorCore.instance.TrySpawnObject(request);
            if (spawned) { spawnedMasters.Add(spawned); monsterCredit -= cost; }
            monsterSpawnTimer = rng.RangeFloat(minSeriesSpawnInterval, maxSeriesSpawnInterval);
        }
    }

    public class TeleporterInteraction : NetworkBehaviour
    {
        public enum ActivationState { Idle, IdleToCharging, Charging, Charged, Finished }
        public static TeleporterInteraction instance { get; private set; }
        public ActivationState activationState;
        public bool isCharging => activationState == ActivationState.Charging;
        public void Awake() { instance = this; }
        public void OnDestroy() { if (instance == this) instance = null; }
    }

    /// <summary>Feeds the music's parameters from the local player's body each frame; nothing is played.</summary>
    public class MusicController : MonoBehaviour
    {
        /// <summary>
        /// An RtpcSetter in this stub only holds its name and last value. The game's setter also
        /// passes changed values to its sound engine, so music parameters set here have no audible
        /// effect.
        /// </summary>
        public class RtpcSetter
        {
            public readonly string name;
            public float value;
            public RtpcSetter(string name) { this.name = name; }
        }
        public static MusicController instance { get; private set; }
        public GameObject target;
        public readonly RtpcSetter rtpcPlayerHealthValue = new RtpcSetter("playerHealth");
        public readonly RtpcSetter rtpcTeleporterProximityValue = new RtpcSetter("teleporterProximity");
        public readonly RtpcSetter rtpcTeleporterDirectionValue = new RtpcSetter("teleporterDirection");
        public readonly RtpcSetter rtpcTeleporterPlayerStatus = new RtpcSetter("teleporterPlayerStatus");
        public void Awake() { instance = this; }
        public void OnDestroy() { if (instance == this) instance = null; }

        /// <summary>
        /// The target is looked up only while it is missing: it becomes the body of the first
        /// player master that has one, and it stays until that object is destroyed.
        /// </summary>
        public void Update()
        {
            if (!target)
            {
                var master = PlayerCharacterMasterController.instances.Select(p => p ? p.master : null).FirstOrDefault(m => m && m.hasBody);
                target = master ? master.GetBodyObject() : null;
            }
            RecalculateHealth(target);
            var body = target ? target.GetComponent<CharacterBody>() : null;
            UpdateTeleporterParameters(TeleporterInteraction.instance, target ? target.transform : null, body);
        }

        /// <summary>The player-health parameter: the target's combined health in percent.</summary>
        public void RecalculateHealth(GameObject playerObject)
        {
            var health = playerObject ? playerObject.GetComponent<HealthComponent>() : null;
            rtpcPlayerHealthValue.value = health ? health.combinedHealthFraction * 100f : 100f;
        }

        /// <summary>Teleporter parameters: distance to it, and the player's status (100 while it charges).</summary>
        public void UpdateTeleporterParameters(TeleporterInteraction teleporter, Transform cameraTransform, CharacterBody targetBody)
        {
            if (teleporter && cameraTransform)
            {
                var toTeleporter = teleporter.transform.position - cameraTransform.position;
                rtpcTeleporterProximityValue.value = Mathf.Clamp(toTeleporter.magnitude, 20f, 250f);
                rtpcTeleporterDirectionValue.value = Vector3.SignedAngle(cameraTransform.forward, toTeleporter, Vector3.up);
            }
            rtpcTeleporterPlayerStatus.value = teleporter && teleporter.isCharging && targetBody ? 100f : 0f;
        }
    }
}

namespace RoR2.Navigation
{
    /// <summary>A stage's node graph: positions with flags, searched for the closest node.</summary>
    public class NodeGraph : ScriptableObject
    {
        [Serializable]
        public struct Node
        {
            public Vector3 position;
            public NodeFlags flags;
            public HullMask forbiddenHulls;
        }
        [Serializable]
        public struct NodeIndex : IEquatable<NodeIndex>
        {
            public int nodeIndex;
            public NodeIndex(int nodeIndex) { this.nodeIndex = nodeIndex; }
            public static readonly NodeIndex invalid = new NodeIndex(-1);
            public bool Equals(NodeIndex other) => nodeIndex == other.nodeIndex;
            public override bool Equals(object o) => o is NodeIndex n && Equals(n);
            public override int GetHashCode() => nodeIndex;
            public static bool operator ==(NodeIndex a, NodeIndex b) => a.nodeIndex == b.nodeIndex;
            public static bool operator !=(NodeIndex a, NodeIndex b) => a.nodeIndex != b.nodeIndex;
        }
        public Node[] nodes = new Node[0];

        public NodeIndex FindClosestNode(Vector3 position, HullClassification hullClassification, float maxDistance = float.PositiveInfinity)
        {
            var mask = (HullMask)(1 << (int)hullClassification);
            int best = -1;
            float bestDistance = maxDistance;
            for (int i = 0; i < nodes.Length; i++)
            {
                if ((nodes[i].forbiddenHulls & mask) != 0) continue;
                float d = Vector3.Distance(nodes[i].position, position);
                if (d <= bestDistance) { best = i; bestDistance = d; }
            }
            return new NodeIndex(best);
        }
        public bool GetNodePosition(NodeIndex nodeIndex, out Vector3 position)
        {
            bool valid = nodeIndex.nodeIndex >= 0 && nodeIndex.nodeIndex < nodes.Length;
            position = valid ? nodes[nodeIndex.nodeIndex].position : Vector3.zero;
            return valid;
        }
    }
    [Flags] public enum HullMask { None = 0, Human = 1, Golem = 2, BeetleQueen = 4 }
}

namespace RoR2.Audio
{
    public class LoopSoundDef : ScriptableObject { public string startSoundName, stopSoundName; }

    /// <summary>Looping sounds: each running loop is kept until it is stopped or its object is gone.</summary>
    public static class LoopSoundManager
    {
        public struct SoundLoopPtr
        {
            internal int id;
            public bool isValid => id != 0 && playing.ContainsKey(id);
        }
        static int nextId = 1;
        static readonly Dictionary<int, (GameObject owner, LoopSoundDef def)> playing = new Dictionary<int, (GameObject, LoopSoundDef)>();
        public static SoundLoopPtr PlaySoundLoopLocal(GameObject gameObject, LoopSoundDef loopSoundDef)
        {
            if (!gameObject || !loopSoundDef) return default;
            int id = nextId++;
            playing[id] = (gameObject, loopSoundDef);
            Util.PlaySound(loopSoundDef.startSoundName, gameObject);
            return new SoundLoopPtr { id = id };
        }
        public static void StopSoundLoopLocal(SoundLoopPtr ptr)
        {
            if (!playing.TryGetValue(ptr.id, out var loop)) return;
            playing.Remove(ptr.id);
            if (loop.owner) Util.PlaySound(loop.def.stopSoundName, loop.owner);
        }
    }
}

// The mods name these namespaces in using directives only.
namespace RoR2.Networking { public class NetworkManagerSystem : MonoBehaviour { } }
namespace RoR2.Stats { public class StatDef { } }
namespace RoR2.Mecanim { public class AnimatorParameterSetter : MonoBehaviour { } }

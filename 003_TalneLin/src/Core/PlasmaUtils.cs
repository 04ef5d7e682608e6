/*
 * Static helpers for the mod: PlasmaUtils picks a ground point inside a cylinder by raycasting
 * down, snaps a position to the nearest navigation node of the current scene, and registers
 * prefabs with Unity networking, hashing an asset id when a prefab has none. PlasmaLog writes to
 * Unity's log with a fixed prefix, and its debugAll flag gates messages marked allLogOnly and the
 * LogSequence output.
 */
using HG;
using RoR2;
using RoR2.Navigation;
using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.Networking;
using static R2API.Networking.NetworkingAPI;
using System.Linq;
using System.Text;
using System.Reflection;

namespace TalneLin.Core
{
    public static class PlasmaUtils
    {
        /// <summary>
        /// Returns the world-layer hit under a random spot of a vertical cylinder around position;
        /// if the ray misses, it returns the ray's end point instead.
        /// </summary>
        public static Vector3 RandomTerrainPositionInCylinder(Vector3 position, float radius, float topOfCylinderHeight)
        {
            // The radius is drawn uniformly, so picked points fall near the axis more densely than
            // near the rim.
            float randomRadius = UnityEngine.Random.Range(0, radius);
            float randomTheta = UnityEngine.Random.Range(0, 2 * Mathf.PI);

            Vector3 uncheckedPoint = new Vector3(position.x + Mathf.Sin(randomTheta) * randomRadius, position.y + topOfCylinderHeight, position.z + Mathf.Cos(randomTheta) * randomRadius);

            Ray ray = new Ray(uncheckedPoint, Vector3.down);
            RaycastHit hit = new RaycastHit();
            // The ray starts at the cylinder top and is three heights long, ignoring triggers;
            // with a height of 10 it runs from position.y + 10 down to position.y - 20.
            if (Physics.Raycast(ray, out hit, topOfCylinderHeight * 3f, LayerIndex.world.mask, QueryTriggerInteraction.Ignore))
            {
                return hit.point;
            }
            // On a miss this is that end point, position.y - 20 for a height of 10, which need not
            // lie on terrain.
            return uncheckedPoint + Vector3.down * topOfCylinderHeight * 3f;
        }

        /// <summary>
        /// Searches the ground graph, or the air graph when useAirNodes is set, for the closest
        /// node fitting hullSize within maxDist; with no SceneInfo or no node found it returns
        /// position unchanged.
        /// </summary>
        public static Vector3 GetNearestNode(Vector3 position, float maxDist = float.PositiveInfinity, HullClassification hullSize = HullClassification.Human, bool useAirNodes = false)
        {
            Vector3 result = position;
            bool foundNode = false;

            if (!SceneInfo.instance)
            {
                PlasmaLog.LogWarn("GetNearestNode: SceneInfo.instance is null!", false);
                return result;
            }

            NodeGraph nodeGraph = useAirNodes ? SceneInfo.instance.airNodes : SceneInfo.instance.groundNodes;
            
            NodeGraph.NodeIndex nodeIndex = nodeGraph.FindClosestNode(position, hullSize, maxDist);
            if (nodeIndex != NodeGraph.NodeIndex.invalid)
            {
                nodeGraph.GetNodePosition(nodeIndex, out result);
                foundNode = true;
            }

            return foundNode ? result : position;
        }

        public static void RegisterNetworkPrefabs(GameObject[] gameObjects)
        {
            foreach (GameObject gameObject in gameObjects)
            {
                RegisterNetworkPrefab(gameObject);
            }
        }


        public static void RegisterNetworkPrefab(GameObject gameObject)
        {
            NetworkIdentity networkIdentity = gameObject.GetComponent<NetworkIdentity>();
            if (!networkIdentity)
            {
                PlasmaLog.LogWarn("RegisterNetworkPrefab: Adding NetworkID to prefab " + gameObject.name + ", as it has none.", false);
                networkIdentity = gameObject.AddComponent<NetworkIdentity>();
            }

            if (networkIdentity)
            {
                if (networkIdentity.assetId.IsValid())
                {
                    ClientScene.RegisterPrefab(gameObject);
                    return;
                }

                // StackFrame(2) skips this method and its direct caller, so the hash input is the
                // prefab name plus the declaring type and name of the method two calls up.
                MethodBase method = new StackFrame(2).GetMethod();
                // The id depends only on these strings, so the same prefab name and call site give
                // the same id in each process running this code.
                ClientScene.RegisterPrefab(gameObject, NetworkHash128.Parse(PrefabAPIMakeHash(gameObject.name + method.DeclaringType.AssemblyQualifiedName + method.Name)));
            }
        }

        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes of s as lowercase hex, two digits per byte (0x0A
        /// becomes "0a"), so 16 bytes give the 32 characters NetworkHash128.Parse reads.
        /// </summary>
        public static string PrefabAPIMakeHash(string s)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            StringBuilder sb = new StringBuilder();
            foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(s)))
            {
                sb.Append(b.ToString("x2"));
            }
            md5.Dispose();
            return sb.ToString();
        }
    }

    public static class PlasmaLog
    {
        public static bool debugAll = false;
        static string[] sequence = new string[] { "Memories broken", "The truth goes unspoken", "I've even forgotten my NAAAAAME!", "I don't know the season", "Or what is the reson", "I'm standing here holding my BLAAAAADE!", "A desolate place! (place!)", "Without any trace! (trace!)", "It's only the cold wind I feel", "It's me that I spite", "As I stand up and fight", "The only thing I know for real...", "THERE WILL BE", "BLOOD! (BLOOD!)", "SHED! (SHED!)", "THE MAN IN THE MIRROR NODS HIS HEAD!", "THE ONLY ONE!", "LEFT!", "WILL RIDE UPON THE DRAGON'S BACK!", "Because the mountains don't give back what they taaake", "OH NO, THERE WILL BE", "BLOOD! (BLOOD!)", "SHED! (SHED!)", "IT'S THE ONLY THING I'VE EVER KNOOOOWN!", "Losing my identityyy", "Wondering, have I gone insane?", "To find the truth in fronta meee", "I must climb this mountain range", "Looking downward from this deadly height", "And never realizing why I fiiiiight!"};
        static int sequenceCount = 0;
        /// <summary>
        /// With allLogOnly true the message is written only while debugAll is set; the default
        /// false always writes. LogWarn and LogError follow the same rule.
        /// </summary>
        public static void Log(string output, bool allLogOnly = false)
        {
            if (!allLogOnly || debugAll)
                UnityEngine.Debug.Log("[SSCPPlugin.SyneRel]: " + output);
        }
        public static void LogWarn(string output, bool allLogOnly = false)
        {
            if (!allLogOnly || debugAll)
                UnityEngine.Debug.LogWarning("[SSCPPlugin.SyneRel]: " + output);
        }
        public static void LogError(string output, bool allLogOnly = false)
        {
            if (!allLogOnly || debugAll)
                UnityEngine.Debug.LogError("[SSCPPlugin.SyneRel]: " + output);
        }
        /// <summary>
        /// Prints one entry per call while debugAll is set, then advances the index and wraps it to
        /// 0 after the last entry.
        /// </summary>
        public static void LogSequence()
        {
            if (debugAll)
            {
                UnityEngine.Debug.LogWarning("[SSCPPlugin.SyneRel]: " + sequence[sequenceCount]);
                ++sequenceCount;
                if (sequenceCount >= sequence.Length)
                    sequenceCount = 0;
            }
        }
    }
}

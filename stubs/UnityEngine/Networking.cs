// Stand-in for Unity's networking layer (UnityEngine.Networking): one process is both server and client.
// NetworkServer.Spawn hands out net ids that Util-style lookups find again; NetworkWriter and NetworkReader
// really serialize to bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine.Networking
{
    public struct NetworkInstanceId : IEquatable<NetworkInstanceId>
    {
        public uint Value { get; }
        public NetworkInstanceId(uint value) { Value = value; }
        public bool IsEmpty() => Value == 0;
        public bool Equals(NetworkInstanceId other) => Value == other.Value;
        public override bool Equals(object o) => o is NetworkInstanceId n && Equals(n);
        public override int GetHashCode() => (int)Value;
        public override string ToString() => Value.ToString();
    }

    /// <summary>
    /// Parse ignores its text and always gives the default hash, and IsValid always returns true,
    /// unlike UNet, where Parse reads the hex text and an all-zero hash is not valid.
    /// </summary>
    public struct NetworkHash128 { public static NetworkHash128 Parse(string text) => default; public bool IsValid() => true; }

    public static class NetworkServer
    {
        public static bool active { get; set; }
        static uint nextId = 1;
        internal static readonly Dictionary<NetworkInstanceId, GameObject> objects = new Dictionary<NetworkInstanceId, GameObject>();

        /// <summary>Gives the object (and its NetworkIdentity) a net id that FindLocalObject answers.</summary>
        public static void Spawn(GameObject obj)
        {
            var identity = obj.GetComponent<NetworkIdentity>() ?? obj.AddComponent<NetworkIdentity>();
            if (identity.netId.IsEmpty()) identity.netId = new NetworkInstanceId(nextId++);
            objects[identity.netId] = obj;
        }
        public static GameObject FindLocalObject(NetworkInstanceId id) => objects.TryGetValue(id, out var go) && go ? go : null;
    }

    public static class ClientScene
    {
        public static readonly List<GameObject> prefabs = new List<GameObject>();
        public static void RegisterPrefab(GameObject prefab) { if (prefab && !prefabs.Contains(prefab)) prefabs.Add(prefab); }
        /// <summary>
        /// The asset id is ignored and the prefab is only added to the list, unlike UNet, which
        /// registers it under that id.
        /// </summary>
        public static void RegisterPrefab(GameObject prefab, NetworkHash128 newAssetId) => RegisterPrefab(prefab);
    }

    public class NetworkClient
    {
        public static bool active { get; set; }
    }

    public class NetworkIdentity : Behaviour
    {
        public NetworkInstanceId netId { get; internal set; }
        public NetworkHash128 assetId { get; set; }
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Always true in this stub, unlike UNet, where it depends on which side owns the object.
        /// </summary>
        public bool hasAuthority => true;
    }

    public class NetworkWriter
    {
        readonly MemoryStream stream = new MemoryStream();
        readonly BinaryWriter w;
        public NetworkWriter() { w = new BinaryWriter(stream, Encoding.UTF8); }
        public byte[] ToArray() { w.Flush(); return stream.ToArray(); }
        public void Write(bool v) => w.Write(v);
        public void Write(int v) => w.Write(v);
        public void Write(float v) => w.Write(v);
        public void Write(NetworkInstanceId id) => w.Write(id.Value);
        public void Write(GameObject go) => Write(go ? go.GetComponent<NetworkIdentity>()?.netId ?? default : default);
        public void Write(NetworkIdentity id) => Write(id ? id.netId : default);
    }

    public class NetworkReader
    {
        readonly BinaryReader r;
        public NetworkReader(byte[] buffer) { r = new BinaryReader(new MemoryStream(buffer), Encoding.UTF8); }
        public bool ReadBoolean() => r.ReadBoolean();
        public int ReadInt32() => r.ReadInt32();
        public float ReadSingle() => r.ReadSingle();
        public NetworkInstanceId ReadNetworkId() => new NetworkInstanceId(r.ReadUInt32());
        public GameObject ReadGameObject() => NetworkServer.FindLocalObject(ReadNetworkId());
        public NetworkIdentity ReadNetworkIdentity() => ReadGameObject()?.GetComponent<NetworkIdentity>();
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SyncVarAttribute : Attribute { }
}

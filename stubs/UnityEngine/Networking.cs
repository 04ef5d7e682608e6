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
        public static NetworkInstanceId Invalid => new NetworkInstanceId(uint.MaxValue);
        public bool IsEmpty() => Value == 0;
        public bool Equals(NetworkInstanceId other) => Value == other.Value;
        public override bool Equals(object o) => o is NetworkInstanceId n && Equals(n);
        public override int GetHashCode() => (int)Value;
        public static bool operator ==(NetworkInstanceId a, NetworkInstanceId b) => a.Value == b.Value;
        public static bool operator !=(NetworkInstanceId a, NetworkInstanceId b) => a.Value != b.Value;
        public override string ToString() => Value.ToString();
    }

    public struct NetworkHash128 { public static NetworkHash128 Parse(string text) => default; public bool IsValid() => true; }

    public static class NetworkServer
    {
        public static bool active { get; set; }
        public static bool dontListen { get; set; }
        static uint nextId = 1;
        internal static readonly Dictionary<NetworkInstanceId, GameObject> objects = new Dictionary<NetworkInstanceId, GameObject>();
        public static readonly List<NetworkConnection> connections = new List<NetworkConnection>();

        /// <summary>Gives the object (and its NetworkIdentity) a net id that FindLocalObject answers.</summary>
        public static void Spawn(GameObject obj)
        {
            var identity = obj.GetComponent<NetworkIdentity>() ?? obj.AddComponent<NetworkIdentity>();
            if (identity.netId.IsEmpty()) identity.netId = new NetworkInstanceId(nextId++);
            objects[identity.netId] = obj;
        }
        public static bool SpawnWithClientAuthority(GameObject obj, NetworkConnection conn) { Spawn(obj); return true; }
        public static bool SpawnWithClientAuthority(GameObject obj, GameObject player) { Spawn(obj); return true; }
        public static void Destroy(GameObject obj) { if (obj) { objects.Remove(obj.GetComponent<NetworkIdentity>()?.netId ?? default); Object.Destroy(obj); } }
        public static void UnSpawn(GameObject obj) { }
        public static GameObject FindLocalObject(NetworkInstanceId id) => objects.TryGetValue(id, out var go) && go ? go : null;
        public static void SendToAll(short msgType, MessageBase msg) { }
    }

    public static class ClientScene
    {
        public static GameObject FindLocalObject(NetworkInstanceId id) => NetworkServer.FindLocalObject(id);
        public static Dictionary<NetworkInstanceId, NetworkIdentity> objects
        {
            get { var d = new Dictionary<NetworkInstanceId, NetworkIdentity>(); foreach (var p in NetworkServer.objects) if (p.Value) d[p.Key] = p.Value.GetComponent<NetworkIdentity>(); return d; }
        }
        public static bool ready => true;
        public static readonly List<GameObject> prefabs = new List<GameObject>();
        public static void RegisterPrefab(GameObject prefab) { if (prefab && !prefabs.Contains(prefab)) prefabs.Add(prefab); }
        public static void RegisterPrefab(GameObject prefab, NetworkHash128 newAssetId) => RegisterPrefab(prefab);
    }

    public class NetworkClient
    {
        public static bool active { get; set; }
        public NetworkConnection connection { get; set; }
    }

    public class NetworkConnection
    {
        public int connectionId { get; set; }
        public string address { get; set; } = "localhost";
        public bool isReady { get; set; } = true;
        public virtual void Send(short msgType, MessageBase msg) { }
    }

    public class NetworkIdentity : Behaviour
    {
        public NetworkInstanceId netId { get; internal set; }
        public bool isServer => NetworkServer.active;
        public bool isClient => true;
        public bool hasAuthority => true;
        public bool isLocalPlayer { get; set; }
        public bool localPlayerAuthority { get; set; }
        public bool serverOnly { get; set; }
        public NetworkConnection clientAuthorityOwner { get; set; }
        public NetworkConnection connectionToClient { get; set; }
        public NetworkHash128 assetId { get; set; }
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        public bool isServer => NetworkServer.active;
        public bool isClient => true;
        public bool hasAuthority => true;
        public bool isLocalPlayer => GetComponent<NetworkIdentity>()?.isLocalPlayer ?? false;
        public bool localPlayerAuthority => true;
        public NetworkInstanceId netId => GetComponent<NetworkIdentity>()?.netId ?? default;
        public NetworkIdentity netIdentity => GetComponent<NetworkIdentity>();
        public NetworkConnection connectionToClient => null;
        public NetworkConnection connectionToServer => null;
        public uint syncVarDirtyBits { get; private set; }
        public void SetDirtyBit(uint bits) => syncVarDirtyBits |= bits;
        public void ClearAllDirtyBits() => syncVarDirtyBits = 0;
        public virtual bool OnSerialize(NetworkWriter writer, bool initialState) => false;
        public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }
        public virtual void OnStartServer() { }
        public virtual void OnStartClient() { }
        public virtual void OnStartAuthority() { }
        public virtual void OnStopAuthority() { }
        public virtual void OnNetworkDestroy() { }
        public virtual int GetNetworkChannel() => 0;
        public virtual float GetNetworkSendInterval() => 0.1f;
        protected void SetSyncVar<T>(T value, ref T field, uint dirtyBit) { field = value; SetDirtyBit(dirtyBit); }
    }

    public abstract class MessageBase
    {
        public virtual void Serialize(NetworkWriter writer) { }
        public virtual void Deserialize(NetworkReader reader) { }
    }

    public class NetworkWriter
    {
        readonly MemoryStream stream = new MemoryStream();
        readonly BinaryWriter w;
        public NetworkWriter() { w = new BinaryWriter(stream, Encoding.UTF8); }
        public short Position => (short)stream.Position;
        public byte[] ToArray() { w.Flush(); return stream.ToArray(); }
        public byte[] AsArray() => ToArray();
        public void StartMessage(short msgType) => w.Write(msgType);
        public void FinishMessage() { }
        public void Write(byte v) => w.Write(v);
        public void Write(sbyte v) => w.Write(v);
        public void Write(bool v) => w.Write(v);
        public void Write(short v) => w.Write(v);
        public void Write(ushort v) => w.Write(v);
        public void Write(int v) => w.Write(v);
        public void Write(uint v) => w.Write(v);
        public void Write(long v) => w.Write(v);
        public void Write(ulong v) => w.Write(v);
        public void Write(float v) => w.Write(v);
        public void Write(double v) => w.Write(v);
        public void Write(char v) => w.Write(v);
        public void Write(string v) { w.Write(v != null); if (v != null) w.Write(v); }
        public void Write(byte[] buffer, int count) { w.Write(count); w.Write(buffer, 0, count); }
        public void WriteBytesFull(byte[] buffer) { w.Write(buffer?.Length ?? 0); if (buffer != null) w.Write(buffer); }
        public void WritePackedUInt32(uint v) => w.Write(v);
        public void WritePackedUInt64(ulong v) => w.Write(v);
        public void Write(Vector2 v) { w.Write(v.x); w.Write(v.y); }
        public void Write(Vector3 v) { w.Write(v.x); w.Write(v.y); w.Write(v.z); }
        public void Write(Vector4 v) { w.Write(v.x); w.Write(v.y); w.Write(v.z); w.Write(v.w); }
        public void Write(Quaternion q) { w.Write(q.x); w.Write(q.y); w.Write(q.z); w.Write(q.w); }
        public void Write(Color c) { w.Write(c.r); w.Write(c.g); w.Write(c.b); w.Write(c.a); }
        public void Write(Color32 c) { w.Write(c.r); w.Write(c.g); w.Write(c.b); w.Write(c.a); }
        public void Write(NetworkInstanceId id) => w.Write(id.Value);
        public void Write(NetworkHash128 h) { }
        public void Write(GameObject go) => Write(go ? go.GetComponent<NetworkIdentity>()?.netId ?? default : default);
        public void Write(NetworkIdentity id) => Write(id ? id.netId : default);
        public void Write(Transform t) => Write(t ? t.gameObject : null);
        public void Write(MessageBase msg) => msg.Serialize(this);
    }

    public class NetworkReader
    {
        readonly BinaryReader r;
        public NetworkReader(byte[] buffer) { r = new BinaryReader(new MemoryStream(buffer), Encoding.UTF8); }
        public NetworkReader(NetworkWriter writer) : this(writer.ToArray()) { }
        public uint Position => (uint)r.BaseStream.Position;
        public int Length => (int)r.BaseStream.Length;
        public byte ReadByte() => r.ReadByte();
        public sbyte ReadSByte() => r.ReadSByte();
        public bool ReadBoolean() => r.ReadBoolean();
        public short ReadInt16() => r.ReadInt16();
        public ushort ReadUInt16() => r.ReadUInt16();
        public int ReadInt32() => r.ReadInt32();
        public uint ReadUInt32() => r.ReadUInt32();
        public long ReadInt64() => r.ReadInt64();
        public ulong ReadUInt64() => r.ReadUInt64();
        public float ReadSingle() => r.ReadSingle();
        public double ReadDouble() => r.ReadDouble();
        public char ReadChar() => r.ReadChar();
        public string ReadString() => r.ReadBoolean() ? r.ReadString() : null;
        public byte[] ReadBytesAndSize() => r.ReadBytes(r.ReadInt32());
        public byte[] ReadBytes(int count) => r.ReadBytes(count);
        public uint ReadPackedUInt32() => r.ReadUInt32();
        public ulong ReadPackedUInt64() => r.ReadUInt64();
        public Vector2 ReadVector2() => new Vector2(r.ReadSingle(), r.ReadSingle());
        public Vector3 ReadVector3() => new Vector3(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
        public Vector4 ReadVector4() => new Vector4(r.ReadSingle(), r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
        public Quaternion ReadQuaternion() => new Quaternion(r.ReadSingle(), r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
        public Color ReadColor() => new Color(r.ReadSingle(), r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
        public Color32 ReadColor32() => new Color32(r.ReadByte(), r.ReadByte(), r.ReadByte(), r.ReadByte());
        public NetworkInstanceId ReadNetworkId() => new NetworkInstanceId(r.ReadUInt32());
        public NetworkHash128 ReadNetworkHash128() => default;
        public GameObject ReadGameObject() => NetworkServer.FindLocalObject(ReadNetworkId());
        public NetworkIdentity ReadNetworkIdentity() => ReadGameObject()?.GetComponent<NetworkIdentity>();
        public Transform ReadTransform() => ReadGameObject()?.transform;
        public T ReadMessage<T>() where T : MessageBase, new() { var m = new T(); m.Deserialize(this); return m; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SyncVarAttribute : Attribute { public string hook; }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ServerAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ServerCallbackAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ClientAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ClientCallbackAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class CommandAttribute : Attribute { public int channel; }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ClientRpcAttribute : Attribute { public int channel; }
    [AttributeUsage(AttributeTargets.Method)] public sealed class TargetRpcAttribute : Attribute { public int channel; }
    [AttributeUsage(AttributeTargets.Class)] public sealed class NetworkSettingsAttribute : Attribute { public int channel; public float sendInterval; }
    public class SyncListStruct<T> : List<T> where T : struct { }
    public class SyncListInt : List<int> { }
    public class SyncListFloat : List<float> { }
    public enum QosType { Reliable, Unreliable, ReliableSequenced, UnreliableSequenced, AllCostDelivery }
    public class NetworkTransform : NetworkBehaviour { }
}

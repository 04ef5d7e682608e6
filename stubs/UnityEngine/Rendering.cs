// Stand-in for Unity's rendering and media types: renderers, materials (their properties and keywords are
// kept), shaders, textures, sprites, meshes, animators and particles. Nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        public static int PropertyToID(string name) { if (!ids.TryGetValue(name, out var id)) ids[name] = id = ids.Count + 1; return id; }
        internal static string IdToName(int id) => ids.FirstOrDefault(p => p.Value == id).Key ?? id.ToString();
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        readonly HashSet<string> keywords = new HashSet<string>();
        public Shader shader { get; set; }
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { CopyPropertiesFromMaterial(source); shader = source.shader; name = source.name; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void CopyPropertiesFromMaterial(Material m)
        {
            foreach (var p in m.properties) properties[p.Key] = p.Value;
            foreach (var k in m.keywords) keywords.Add(k);
        }
        public void EnableKeyword(string k) => keywords.Add(k);
        public void DisableKeyword(string k) => keywords.Remove(k);
        public bool IsKeywordEnabled(string k) => keywords.Contains(k);
        T Get<T>(string name, T fallback) => properties.TryGetValue(name, out var v) && v is T t ? t : fallback;
        public void SetFloat(string name, float v) => properties[name] = v;
        public void SetColor(string name, Color v) => properties[name] = v;
        public Color GetColor(string name) => Get(name, Color.white);
        public void SetVector(string name, Vector4 v) => properties[name] = v;
        public void SetTexture(string name, Texture v) => properties[name] = v;
        public Texture GetTexture(string name) => Get<Texture>(name, null);
    }

    public class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetFloat(int id, float v) => values[Shader.IdToName(id)] = v;
        public void SetTexture(int id, Texture v) => values[Shader.IdToName(id)] = v;
        internal void CopyTo(MaterialPropertyBlock other) { other.values.Clear(); foreach (var p in values) other.values[p.Key] = p.Value; }
    }

    public class Texture : Object
    {
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
    }
    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        internal Texture2D() : this(1, 1) { }
    }
    public class RenderTexture : Texture { }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
    }

    public sealed class Mesh : Object { }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        Material[] instanced;
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Here visible just means enabled; in Unity, isVisible is true only while some camera
        /// renders the renderer.
        /// </summary>
        public bool isVisible => enabled;
        public Material sharedMaterial { get => shared.FirstOrDefault(); set { shared = new[] { value }; instanced = null; } }
        public Material[] sharedMaterials { get => shared; set { shared = value ?? new Material[0]; instanced = null; } }
        /// <summary>The first access makes this renderer's own copies of its materials, as in Unity.</summary>
        public Material material { get => materials.FirstOrDefault(); set => sharedMaterial = value; }
        public Material[] materials
        {
            get
            {
                if (instanced == null)
                {
                    instanced = shared.Select(m => m ? new Material(m) { name = m.name + " (Instance)" } : m).ToArray();
                    shared = instanced;
                }
                return instanced;
            }
            set => sharedMaterials = value;
        }
        public void GetPropertyBlock(MaterialPropertyBlock dest) => block.CopyTo(dest);
        public void SetPropertyBlock(MaterialPropertyBlock source) => source.CopyTo(block);
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite { get; set; } public Color color { get; set; } = Color.white; }
    public class ParticleSystemRenderer : Renderer { public Mesh mesh { get; set; } public Material trailMaterial { get; set; } public float minParticleSize { get; set; } public float maxParticleSize { get; set; } = 0.5f; }
    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];
        public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
        public bool useWorldSpace { get; set; } = true;
        public void SetPosition(int i, Vector3 p) => points[i] = p;
        public Vector3 GetPosition(int i) => points[i];
    }
    /// <summary>
    /// Both properties share one field in this stub; in Unity, the first read of mesh makes and
    /// keeps a copy of the shared mesh.
    /// </summary>
    public class MeshFilter : Component { public Mesh mesh { get; set; } public Mesh sharedMesh { get => mesh; set => mesh = value; } }

    public class Light : Behaviour { public Color color { get; set; } public float intensity { get; set; } public float range { get; set; } }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string n, bool v) => bools[n] = v;
    }

    public class ParticleSystem : Component
    {
        /// <summary>
        /// Nothing here ever sets this, so a system is never playing in this stub, while in Unity
        /// Play starts it.
        /// </summary>
        public bool isPlaying { get; private set; }
        public bool isStopped => !isPlaying;
        public MainModule main => new MainModule(this);
        internal float simulationSpeed = 1f;
        internal Color startColor = Color.white;
        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color c) { color = c; }
            public static implicit operator MinMaxGradient(Color c) => new MinMaxGradient(c);
        }
        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public MinMaxGradient startColor { get => ps.startColor; set => ps.startColor = value.color; }
            public float simulationSpeed { get => ps.simulationSpeed; set => ps.simulationSpeed = value; }
            /// <summary>
            /// Unlike the two properties above, this one is stored in the struct itself, and main
            /// returns a new struct each time, so a value set through ps.main is lost; in Unity it
            /// is applied to the particle system.
            /// </summary>
            public ParticleSystemScalingMode scalingMode { get; set; }
        }
    }
    public enum ParticleSystemScalingMode { Hierarchy, Local, Shape }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

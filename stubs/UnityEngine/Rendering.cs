// Stand-in for Unity's rendering and media types: renderers, materials (their properties and keywords are
// kept), shaders, textures, sprites, meshes, animators, audio and particles. Nothing is drawn or played.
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
        public static Shader Find(string name) => AssetCatalog.Find<Shader>(name) ?? new Shader { name = name };
        public static void EnableKeyword(string keyword) { }
        public static void DisableKeyword(string keyword) { }
        public static void SetGlobalFloat(string name, float value) { }
        public static void SetGlobalTexture(string name, Texture value) { }
        public int renderQueue { get; set; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        readonly HashSet<string> keywords = new HashSet<string>();
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { CopyPropertiesFromMaterial(source); shader = source.shader; name = source.name; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public string[] shaderKeywords { get => keywords.ToArray(); set { keywords.Clear(); foreach (var k in value) keywords.Add(k); } }
        public void CopyPropertiesFromMaterial(Material m)
        {
            foreach (var p in m.properties) properties[p.Key] = p.Value;
            foreach (var k in m.keywords) keywords.Add(k);
        }
        public void EnableKeyword(string k) => keywords.Add(k);
        public void DisableKeyword(string k) => keywords.Remove(k);
        public bool IsKeywordEnabled(string k) => keywords.Contains(k);
        public bool HasProperty(string name) => properties.ContainsKey(name);
        public bool HasProperty(int id) => HasProperty(Shader.IdToName(id));
        T Get<T>(string name, T fallback) => properties.TryGetValue(name, out var v) && v is T t ? t : fallback;
        public void SetFloat(string name, float v) => properties[name] = v;
        public void SetFloat(int id, float v) => SetFloat(Shader.IdToName(id), v);
        public float GetFloat(string name) => Get(name, 0f);
        public float GetFloat(int id) => GetFloat(Shader.IdToName(id));
        public void SetInt(string name, int v) => properties[name] = (float)v;
        public void SetInt(int id, int v) => SetInt(Shader.IdToName(id), v);
        public int GetInt(string name) => (int)GetFloat(name);
        public void SetColor(string name, Color v) => properties[name] = v;
        public void SetColor(int id, Color v) => SetColor(Shader.IdToName(id), v);
        public Color GetColor(string name) => Get(name, Color.white);
        public Color GetColor(int id) => GetColor(Shader.IdToName(id));
        public void SetVector(string name, Vector4 v) => properties[name] = v;
        public Vector4 GetVector(string name) => Get(name, Vector4.zero);
        public void SetTexture(string name, Texture v) => properties[name] = v;
        public void SetTexture(int id, Texture v) => SetTexture(Shader.IdToName(id), v);
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public Texture GetTexture(int id) => GetTexture(Shader.IdToName(id));
        public void SetTextureScale(string name, Vector2 v) => properties[name + "_ST"] = v;
        public void SetTextureOffset(string name, Vector2 v) => properties[name + "_Offset"] = v;
        public Vector2 GetTextureScale(string name) => Get(name + "_ST", Vector2.one);
        public string[] GetTexturePropertyNames() => properties.Where(p => p.Value is Texture).Select(p => p.Key).ToArray();
    }

    public class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetFloat(string n, float v) => values[n] = v;
        public void SetFloat(int id, float v) => values[Shader.IdToName(id)] = v;
        public void SetColor(string n, Color v) => values[n] = v;
        public void SetColor(int id, Color v) => values[Shader.IdToName(id)] = v;
        public void SetTexture(string n, Texture v) => values[n] = v;
        public void SetTexture(int id, Texture v) => values[Shader.IdToName(id)] = v;
        public void SetVector(int id, Vector4 v) => values[Shader.IdToName(id)] = v;
        public float GetFloat(int id) => values.TryGetValue(Shader.IdToName(id), out var v) && v is float f ? f : 0f;
        public Texture GetTexture(int id) => values.TryGetValue(Shader.IdToName(id), out var v) ? v as Texture : null;
        public void Clear() => values.Clear();
        internal void CopyTo(MaterialPropertyBlock other) { other.values.Clear(); foreach (var p in values) other.values[p.Key] = p.Value; }
    }

    public class Texture : Object
    {
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
        public TextureWrapMode wrapMode { get; set; }
        public FilterMode filterMode { get; set; }
    }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear) : this(width, height) { }
        internal Texture2D() : this(1, 1) { }
        public void SetPixel(int x, int y, Color c) => pixels[y * width + x] = c;
        public Color GetPixel(int x, int y) => pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * (width - 1)), (int)(v * (height - 1)));
        public void SetPixels(Color[] c) => pixels = (Color[])c.Clone();
        public Color[] GetPixels() => (Color[])pixels.Clone();
        public void Apply() { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
    }
    public class Texture3D : Texture { }
    public class Cubemap : Texture { }
    public class RenderTexture : Texture { }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
        public Rect rect { get; internal set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => Create(texture, rect, pivot);
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Bounds bounds { get; set; }
        public int vertexCount => vertices.Length;
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        Material[] instanced;
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        public bool enabled { get; set; } = true;
        public bool isVisible => enabled;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;
        public int sortingOrder { get; set; }
        public Bounds bounds => new Bounds(transform.position, Vector3.one);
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
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } public Transform rootBone { get; set; } public Transform[] bones { get; set; } = new Transform[0]; }
    public class SpriteRenderer : Renderer { public Sprite sprite { get; set; } public Color color { get; set; } = Color.white; }
    public class ParticleSystemRenderer : Renderer { public Mesh mesh { get; set; } public Material trailMaterial { get; set; } public float minParticleSize { get; set; } public float maxParticleSize { get; set; } = 0.5f; }
    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];
        public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
        public float widthMultiplier { get; set; } = 1f;
        public float startWidth { get; set; }
        public float endWidth { get; set; }
        public Color startColor { get; set; }
        public Color endColor { get; set; }
        public bool useWorldSpace { get; set; } = true;
        public void SetPosition(int i, Vector3 p) => points[i] = p;
        public Vector3 GetPosition(int i) => points[i];
        public void SetPositions(Vector3[] p) => points = (Vector3[])p.Clone();
    }
    public class TrailRenderer : Renderer { public float time { get; set; } public bool emitting { get; set; } public float widthMultiplier { get; set; } = 1f; public void Clear() { } }
    public class MeshFilter : Component { public Mesh mesh { get; set; } public Mesh sharedMesh { get => mesh; set => mesh = value; } }

    public class Light : Behaviour { public Color color { get; set; } public float intensity { get; set; } public float range { get; set; } }
    public class Camera : Behaviour
    {
        public static Camera main => FindObjectOfType<Camera>();
        public float fieldOfView { get; set; } = 60;
        public Vector3 WorldToScreenPoint(Vector3 p) => p;
        public Vector3 WorldToViewportPoint(Vector3 p) => p;
        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, transform.forward);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public float speed { get; set; } = 1;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public bool applyRootMotion { get; set; }
        public void SetFloat(string n, float v) => floats[n] = v;
        public void SetFloat(int id, float v) => floats[Shader.IdToName(id)] = v;
        public void SetFloat(string n, float v, float damp, float dt) => floats[n] = v;
        public float GetFloat(string n) => floats.TryGetValue(n, out var v) ? v : 0;
        public float GetFloat(int id) => GetFloat(Shader.IdToName(id));
        public void SetBool(string n, bool v) => bools[n] = v;
        public void SetBool(int id, bool v) => bools[Shader.IdToName(id)] = v;
        public bool GetBool(string n) => bools.TryGetValue(n, out var v) && v;
        public void SetInteger(string n, int v) => ints[n] = v;
        public int GetInteger(string n) => ints.TryGetValue(n, out var v) ? v : 0;
        public void SetTrigger(string n) => bools[n] = true;
        public void ResetTrigger(string n) => bools[n] = false;
        public void Play(string state, int layer = -1, float normalizedTime = 0) { }
        public void CrossFadeInFixedTime(string state, float duration, int layer = -1, float fixedTime = 0) { }
        public void CrossFade(string state, float duration, int layer = -1, float normalizedTime = 0) { }
        public int GetLayerIndex(string layerName) => 0;
        public void SetLayerWeight(int layer, float weight) { }
        public float GetLayerWeight(int layer) => 1;
        public void Update(float dt) { }
        public static int StringToHash(string name) => Shader.PropertyToID(name);
    }
    public class RuntimeAnimatorController : Object { }
    public class AnimationClip : Object { public float length { get; set; } }

    public class AudioClip : Object { }
    public class AudioSource : Behaviour { public AudioClip clip { get; set; } public float volume { get; set; } = 1; public bool loop { get; set; } public void Play() { } public void Stop() { } }
    public class AudioListener : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isStopped => !isPlaying;
        public int particleCount => 0;
        public MainModule main => new MainModule(this);
        public EmissionModule emission => new EmissionModule(this);
        public ShapeModule shape => new ShapeModule(this);
        internal float duration = 1f, startLifetime = 1f, startSize = 1f, simulationSpeed = 1f, emissionRate = 10f, shapeRadius = 1f;
        internal Color startColor = Color.white;
        internal bool loop, emissionEnabled = true;
        public void Play() => isPlaying = true;
        public void Play(bool withChildren) => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Stop(bool withChildren) => isPlaying = false;
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) => isPlaying = false;
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Emit(int count) { }
        public struct MinMaxCurve
        {
            public float constant, constantMin, constantMax;
            public ParticleSystemCurveMode mode;
            public MinMaxCurve(float constant) { this.constant = constantMax = constant; constantMin = 0; mode = ParticleSystemCurveMode.Constant; }
            public MinMaxCurve(float min, float max) { constant = max; constantMin = min; constantMax = max; mode = ParticleSystemCurveMode.TwoConstants; }
            public static implicit operator MinMaxCurve(float f) => new MinMaxCurve(f);
        }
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
            public float duration { get => ps.duration; set => ps.duration = value; }
            public bool loop { get => ps.loop; set => ps.loop = value; }
            public MinMaxCurve startLifetime { get => ps.startLifetime; set => ps.startLifetime = value.constant; }
            public float startLifetimeMultiplier { get => ps.startLifetime; set => ps.startLifetime = value; }
            public MinMaxCurve startSize { get => ps.startSize; set => ps.startSize = value.constant; }
            public float startSizeMultiplier { get => ps.startSize; set => ps.startSize = value; }
            public MinMaxCurve startSpeed { get => 1f; set { } }
            public MinMaxGradient startColor { get => ps.startColor; set => ps.startColor = value.color; }
            public float simulationSpeed { get => ps.simulationSpeed; set => ps.simulationSpeed = value; }
            public ParticleSystemScalingMode scalingMode { get; set; }
            public int maxParticles { get; set; }
        }
        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get => ps.emissionEnabled; set => ps.emissionEnabled = value; }
            public MinMaxCurve rateOverTime { get => ps.emissionRate; set => ps.emissionRate = value.constant; }
            public float rateOverTimeMultiplier { get => ps.emissionRate; set => ps.emissionRate = value; }
            public MinMaxCurve rateOverDistance { get => 0f; set { } }
        }
        public struct ShapeModule
        {
            readonly ParticleSystem ps;
            internal ShapeModule(ParticleSystem ps) { this.ps = ps; }
            public float radius { get => ps.shapeRadius; set => ps.shapeRadius = value; }
            public Vector3 scale { get; set; }
        }
    }
    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }
    public enum ParticleSystemCurveMode { Constant, Curve, TwoCurves, TwoConstants }
    public enum ParticleSystemScalingMode { Hierarchy, Local, Shape }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum BlendMode { Zero, One, DstColor, SrcColor, OneMinusDstColor, SrcAlpha, OneMinusSrcColor, DstAlpha, OneMinusDstAlpha, SrcAlphaSaturate, OneMinusSrcAlpha }
    public enum CompareFunction { Disabled, Never, Less, Equal, LessEqual, Greater, NotEqual, GreaterEqual, Always }
    public enum CullMode { Off, Front, Back }
}

// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform, ScriptableObject): a plain in-process scene that the host and the tests step frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextInstanceId = 1;
        readonly int instanceId = nextInstanceId++;
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value ?? ""; }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => instanceId;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
        public override int GetHashCode() => instanceId;
        public override string ToString() => $"{name} ({GetType().FullName})";

        /// <summary>Destroys at the end of the current frame (or after t seconds).</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (!obj) return;
            Engine.QueueDestroy(obj, t);
        }
        /// <summary>
        /// The flag is ignored and any object is destroyed, unlike Unity, which refuses to destroy
        /// an asset unless allowDestroyingAssets is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false) { if (obj) obj.DestroyNow(); }

        internal virtual void DestroyNow() { destroyed = true; }

        internal Object ShallowCopy()
        {
            var copy = (Object)MemberwiseClone();
            typeof(Object).GetField("instanceId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(copy, nextInstanceId++);
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
        /// <summary>
        /// worldPositionStays is ignored: Clone always parents with SetParent(parent, false), so
        /// the copy keeps its local position. Unity keeps the world position when the flag is true.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            var go = original is GameObject g ? g : (original as Component)?.gameObject;
            if (go == null) return (T)Instantiate((Object)original);
            var clone = go.Clone(parent);
            clone.ActivateInScene();
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.GetComponent(original.GetType());
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Instantiate(original, position, rotation, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            var go = original is GameObject g ? g : (original as Component)?.gameObject;
            var clone = go.Clone(parent);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.ActivateInScene();
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.GetComponent(original.GetType());
        }
        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) { var c = go.Clone(null); c.ActivateInScene(); return c; }
            if (original is Component comp) return Instantiate(comp, (Transform)null);
            var copy = original.ShallowCopy();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object => Engine.AllComponents().OfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => Engine.AllComponents().OfType<T>().ToArray();
    }

    [Flags] public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Engine.CallMessage(so, "Awake");
            Engine.CallMessage(so, "OnEnable");
            return so;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelfValue = true;
        /// <summary>True for objects that belong to the running scene; prefabs and assets are not.</summary>
        internal bool inScene;
        public Transform transform { get; private set; }
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted here, unlike Unity, which throws when the tag is not defined in
        /// the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public GameObject gameObject => this;
        /// <summary>
        /// This always gives the default Scene, whose name in this stub is the active scene's name.
        /// In Unity the property gives the scene the object belongs to.
        /// </summary>
        public SceneManagement.Scene scene => default;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (var type in components) AddComponent(type);
        }
        internal GameObject(string name, bool scene)
        {
            this.name = name;
            inScene = scene;
            if (scene) Engine.Track(this);
            transform = new Transform();
            transform.gameObjectRef = this;
            components.Add(transform);
        }

        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => inScene && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool before = activeInHierarchy;
            activeSelfValue = value;
            if (!before && activeInHierarchy) ActivateInScene();
            else if (before && !activeInHierarchy) foreach (var b in GetComponentsInChildren<Behaviour>(true)) if (b.enabled) Engine.CallMessage(b, "OnDisable");
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform) || componentType == typeof(RectTransform))
            {
                if (componentType == typeof(RectTransform) && !(transform is RectTransform)) UseRectTransform();
                return transform;
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObjectRef = this;
            components.Add(c);
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && !GetComponent(t)) AddComponent(t);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }
        /// <summary>A UI object: its Transform becomes a RectTransform in the same place of the hierarchy.</summary>
        void UseRectTransform()
        {
            var old = transform;
            var rt = new RectTransform { gameObjectRef = this, localPosition = old.localPosition, localRotation = old.localRotation, localScale = old.localScale };
            rt.parentRef = old.parentRef;
            if (old.parentRef != null) old.parentRef.children[old.parentRef.children.IndexOf(old)] = rt;
            rt.children = old.children;
            foreach (var child in rt.children) child.parentRef = rt;
            components[components.IndexOf(old)] = rt;
            transform = rt;
        }
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => c && type.IsInstanceOfType(c));
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null && (!(component is Object o) || o); }
        public T[] GetComponents<T>() => components.Where(c => c && c is T).Cast<T>().ToArray();
        public Component[] GetComponents(Type type) => components.Where(c => c && type.IsInstanceOfType(c)).ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var found = new List<Component>();
            void Walk(GameObject go)
            {
                if (!includeInactive && !go.activeSelf) return;
                found.AddRange(go.GetComponents(type));
                foreach (var child in go.transform.children) Walk(child.gameObject);
            }
            Walk(this);
            return found.ToArray();
        }
        /// <summary>
        /// includeInactive is ignored, and inactive parents are searched as well. Unity skips
        /// inactive objects unless includeInactive is true.
        /// </summary>
        public T GetComponentInParent<T>(bool includeInactive = false)
        {
            for (var t = transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null && (!(c is Object o) || o)) return c; }
            return default;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var c in components.ToArray()) c.DestroyNow();
            transform.parent?.children.Remove(transform);
            base.DestroyNow();
            Engine.Forget(this);
        }

        /// <summary>Copies this object with its children and components; references inside the copied
        /// hierarchy point at the copies, as Unity's Instantiate does.</summary>
        internal GameObject Clone(Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var clone = CopyTree(map, parent);
            clone.name = name + "(Clone)";
            foreach (var pair in map)
                if (pair.Value is Component c) Engine.RemapFields(c, map);
            return clone;
        }

        GameObject CopyTree(Dictionary<Object, Object> map, Transform parent)
        {
            var copy = new GameObject(name, false) { layer = layer, tag = tag, activeSelfValue = activeSelfValue };
            map[this] = copy;
            copy.components.Clear();
            foreach (var c in components)
            {
                if (!c) continue;
                var cc = (Component)c.ShallowCopy();
                cc.gameObjectRef = copy;
                if (cc is Transform t)
                {
                    t.children = new List<Transform>();
                    t.parentRef = null;
                    copy.transform = t;
                }
                copy.components.Add(cc);
                map[c] = cc;
            }
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (var child in transform.children) child.gameObject.CopyTree(map, copy.transform);
            return copy;
        }

        /// <summary>Puts this object (and its children) in the running scene: Awake and OnEnable run.</summary>
        internal void ActivateInScene()
        {
            if (transform.parent != null && !transform.parent.gameObject.inScene) return;
            MarkInScene(this);
            if (!activeInHierarchy) return;
            foreach (var c in GetComponentsInChildren<Component>(false)) Engine.Wake(c);
        }
        static void MarkInScene(GameObject go)
        {
            go.inScene = true;
            Engine.Track(go);
            foreach (var child in go.transform.children) MarkInScene(child.gameObject);
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectRef;
        public GameObject gameObject => gameObjectRef;
        public Transform transform => gameObjectRef?.transform;
        public override string name { get => gameObjectRef != null ? gameObjectRef.name : base.name; set { if (gameObjectRef != null) gameObjectRef.name = value; } }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public bool TryGetComponent<T>(out T component) => gameObject.TryGetComponent(out component);
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public Component[] GetComponents(Type type) => gameObject.GetComponents(type);
        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Behaviour b && b.enabled && gameObject.activeInHierarchy && b.awoken) Engine.CallMessage(this, "OnDisable");
            if (this is MonoBehaviour mb && mb.awoken) Engine.CallMessage(this, "OnDestroy");
            gameObjectRef?.components.Remove(this);
            base.DestroyNow();
        }
    }

    public class Behaviour : Component
    {
        bool enabledValue = true;
        internal bool awoken;
        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (awoken && gameObject.activeInHierarchy) Engine.CallMessage(this, value ? "OnEnable" : "OnDisable");
                else if (value && gameObject != null && gameObject.activeInHierarchy) Engine.Wake(this);
            }
        }
        public bool isActiveAndEnabled => enabledValue && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (Engine.Advance(routine)) coroutines.Add(routine);
            return new Coroutine(routine);
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly IEnumerator routine;
        internal Coroutine(IEnumerator routine) { this.routine = routine; }
    }
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentRef;
        internal List<Transform> children = new List<Transform>();
        Vector3 localPositionValue;
        Quaternion localRotationValue = Quaternion.identity;
        Vector3 localScaleValue = Vector3.one;

        public Transform parent { get => parentRef; set => SetParent(value, true); }
        public Transform GetChild(int index) => children[index];
        public void SetSiblingIndex(int index) { if (parentRef == null) return; parentRef.children.Remove(this); parentRef.children.Insert(Math.Min(index, parentRef.children.Count), this); }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public void SetParent(Transform newParent) => SetParent(newParent, true);
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation;
            parentRef?.children.Remove(this);
            parentRef = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
            if (newParent != null && newParent.gameObject.inScene && !gameObject.inScene) gameObject.ActivateInScene();
        }

        /// <summary>Finds a descendant by a path of child names separated by '/'.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (var part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.gameObject.name == part);
                if (current == null) return null;
            }
            return current;
        }

        public Vector3 localPosition { get => localPositionValue; set => localPositionValue = value; }
        public Quaternion localRotation { get => localRotationValue; set => localRotationValue = value; }
        public Vector3 localScale { get => localScaleValue; set => localScaleValue = value; }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentRef == null ? localScaleValue : Vector3.Scale(parentRef.lossyScale, localScaleValue);
        public Quaternion rotation
        {
            get => parentRef == null ? localRotationValue : parentRef.rotation * localRotationValue;
            set => localRotationValue = parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * value;
        }
        public Vector3 position
        {
            get => parentRef == null ? localPositionValue : parentRef.TransformPoint(localPositionValue);
            set => localPositionValue = parentRef == null ? value : parentRef.InverseTransformPoint(value);
        }
        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
        public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var local = Quaternion.Inverse(rotation) * (p - position);
            var s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
        }
        public Vector3 TransformVector(Vector3 v) => rotation * Vector3.Scale(lossyScale, v);
        public void SetPositionAndRotation(Vector3 p, Quaternion r) { position = p; rotation = r; }
        public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self) Rotate(axis, angle);
            else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
        public void LookAt(Vector3 target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target - position, worldUp);
    }

    /// <summary>
    /// The stub only stores these values and computes no layout from the anchors, unlike Unity's
    /// RectTransform.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchoredPosition { get; set; }
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type t) { m_Type0 = t; }
    }
    [AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string fileName, menuName; public int order; }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int min, int max) { } }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// IsValid is always true and the name is always the active scene's, even for a default Scene,
    /// unlike Unity, where a default Scene is not valid.
    /// </summary>
    public struct Scene { public string name => SceneManager.activeSceneName; public bool IsValid() => true; }
}

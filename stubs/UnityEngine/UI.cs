// Stand-in for Unity's UI, events, event system, scene management and TextMeshPro: plain components that
// hold their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public abstract class UnityEventBase
    {
        /// <summary>The listeners saved with an asset: an object and the name of its method, called on Invoke.</summary>
        List<(Object target, string method)> persistentCalls = new List<(Object, string)>();
        internal void AddPersistentCall(Object target, string method) => persistentCalls.Add((target, method));
        internal void InvokePersistent(object arg = null)
        {
            foreach (var call in persistentCalls.ToArray()) if (call.target) Engine.CallMessage(call.target, call.method, arg);
        }

        /// <summary>
        /// A copy with the same listeners, for an instantiated copy of the component that holds the event; saved
        /// listeners aimed at the original's objects are aimed at their copies.
        /// </summary>
        internal UnityEventBase Copy(Dictionary<Object, Object> map = null)
        {
            var copy = (UnityEventBase)MemberwiseClone();
            copy.persistentCalls = persistentCalls.ConvertAll(c => (map != null && c.target && map.TryGetValue(c.target, out var mapped) ? mapped : c.target, c.method));
            for (var t = GetType(); t != typeof(UnityEventBase); t = t.BaseType)
            {
                var calls = t.GetField("calls", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                // The listeners added at run time are carried over to the copy, in a new list for
                // each level's calls field; in Unity, Instantiate copies only the saved listeners,
                // not those added with AddListener.
                if (calls != null) calls.SetValue(copy, Activator.CreateInstance(calls.FieldType, calls.GetValue(this)));
            }
            return copy;
        }
    }
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke() { InvokePersistent(); foreach (var c in calls.ToArray()) c(); }
    }
    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg) { InvokePersistent(arg); foreach (var c in calls.ToArray()) c(arg); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
    }
    public class MaskableGraphic : Graphic { }
    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public Type type { get; set; }
        public enum Type { Simple, Sliced, Tiled, Filled }
    }
    public class RawImage : MaskableGraphic { public Texture texture { get; set; } }
    public class Selectable : UIBehaviour
    {
        public Graphic targetGraphic { get; set; }
    }
    public class Button : Selectable { }
    public class LayoutGroup : UIBehaviour { }
    public class GridLayoutGroup : LayoutGroup { }
}

namespace UnityEngine
{
    public class Canvas : Behaviour { public int sortingOrder { get; set; } public bool overrideSorting { get; set; } }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static string activeSceneName = "";
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        public virtual string text { get; set; } = "";
        public void SetText(System.Text.StringBuilder value) => text = value.ToString();
    }
    public class TextMeshProUGUI : TMP_Text { }
    public class TextMeshPro : TMP_Text { }
}

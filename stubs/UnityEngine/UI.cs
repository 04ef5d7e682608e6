// Stand-in for Unity's UI, events, event system, scene management and TextMeshPro: plain components that
// hold their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public abstract class UnityEventBase
    {
        /// <summary>The listeners saved with an asset: an object and the name of its method, called on Invoke.</summary>
        List<(Object target, string method)> persistentCalls = new List<(Object, string)>();
        public int GetPersistentEventCount() => persistentCalls.Count;
        public Object GetPersistentTarget(int index) => persistentCalls[index].target;
        public string GetPersistentMethodName(int index) => persistentCalls[index].method;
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
                if (calls != null) calls.SetValue(copy, Activator.CreateInstance(calls.FieldType, calls.GetValue(this)));
            }
            return copy;
        }
    }
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void RemoveListener(UnityAction call) => calls.Remove(call);
        public void RemoveAllListeners() => calls.Clear();
        public void Invoke() { InvokePersistent(); foreach (var c in calls.ToArray()) c(); }
    }
    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void RemoveListener(UnityAction<T0> call) => calls.Remove(call);
        public void RemoveAllListeners() => calls.Clear();
        public void Invoke(T0 arg) { InvokePersistent(arg); foreach (var c in calls.ToArray()) c(arg); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; set; }
        public void SetSelectedGameObject(GameObject go) => currentSelectedGameObject = go;
    }
    public class BaseEventData { }
    public class PointerEventData : BaseEventData { }
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => GetComponent<RectTransform>();
    }
    public class MaskableGraphic : Graphic { }
    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;
        public bool preserveAspect { get; set; }
        public Type type { get; set; }
        public enum Type { Simple, Sliced, Tiled, Filled }
    }
    public class RawImage : MaskableGraphic { public Texture texture { get; set; } }
    public class Text : MaskableGraphic { public string text { get; set; } = ""; }
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
        public ColorBlock colors { get; set; }
        public Image image { get => targetGraphic as Image; set => targetGraphic = value; }
    }
    public struct ColorBlock { public Color normalColor, highlightedColor, pressedColor, disabledColor; public float colorMultiplier, fadeDuration; }
    public class Button : Selectable
    {
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        public class ButtonClickedEvent : UnityEvent { }
    }
    public class Toggle : Selectable { public bool isOn { get; set; } }
    public class Slider : Selectable { public float value { get; set; } public float minValue { get; set; } public float maxValue { get; set; } = 1; }
    public class LayoutElement : UIBehaviour { public float preferredWidth { get; set; } public float preferredHeight { get; set; } public float minWidth { get; set; } public float minHeight { get; set; } public float flexibleWidth { get; set; } }
    public class LayoutGroup : UIBehaviour { }
    public class HorizontalLayoutGroup : LayoutGroup { }
    public class VerticalLayoutGroup : LayoutGroup { }
    public class GridLayoutGroup : LayoutGroup { }
    public class ContentSizeFitter : UIBehaviour { }
    public class Mask : UIBehaviour { }
    public class CanvasScaler : UIBehaviour { }
}

namespace UnityEngine
{
    public class Canvas : Behaviour { public int sortingOrder { get; set; } public bool overrideSorting { get; set; } }
    public class CanvasGroup : Behaviour { public float alpha { get; set; } = 1; public bool interactable { get; set; } = true; public bool blocksRaycasts { get; set; } = true; }
    public class CanvasRenderer : Component { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static string activeSceneName = "";
        /// <summary>Sets the scene name that GetActiveScene answers and tells the listeners.</summary>
        public static void LoadScene(string name)
        {
            var previous = GetActiveScene();
            activeSceneName = name;
            activeSceneChanged?.Invoke(previous, GetActiveScene());
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }
        public static Scene GetActiveScene() => default;
        public static event Action<Scene, Scene> activeSceneChanged;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
    }
    public enum LoadSceneMode { Single, Additive }
}

namespace TMPro
{
    public enum TextAlignmentOptions { TopLeft = 257, Top = 258, Center = 514, Left = 513, Right = 516, Midline = 4610 }
    public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, UpperCase = 16 }
    public class TMP_FontAsset : UnityEngine.ScriptableObject { }
    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        public virtual string text { get; set; } = "";
        public float fontSize { get; set; } = 12;
        public TMP_FontAsset font { get; set; }
        public TextAlignmentOptions alignment { get; set; }
        public FontStyles fontStyle { get; set; }
        public bool enableWordWrapping { get; set; }
        public void SetText(string value) => text = value;
        public void SetText(System.Text.StringBuilder value) => text = value.ToString();
    }
    public class TextMeshProUGUI : TMP_Text { }
    public class TextMeshPro : TMP_Text { }
}

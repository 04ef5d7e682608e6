// Stand-in for the game's HUD and camera: health bars (their bar layout as data), item icons and inventory
// displays, the logbook's item filter, the objective panel, crosshair overrides, HUD overlays, the camera rig
// and the screen-damage effect. Nothing is drawn; each holds the values the mods read and write.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RoR2.ExpansionManagement;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RoR2.UI
{
    public partial class UIElementAllocator<T> where T : Component
    {
        public RectTransform containerTransform;
        public GameObject elementPrefab;
        public bool markElementsUnsavable = true;
        /// <summary>Makes or removes elements (copies of elementPrefab under the container) to match the count.</summary>
        public void AllocateElements(int desiredElementCount)
        {
            while (elements.Count > desiredElementCount)
            {
                var last = elements[elements.Count - 1];
                elements.RemoveAt(elements.Count - 1);
                if (last) UnityEngine.Object.Destroy(last.gameObject);
            }
            while (elements.Count < desiredElementCount)
            {
                GameObject go;
                if (elementPrefab) go = UnityEngine.Object.Instantiate(elementPrefab, containerTransform);
                else { go = new GameObject(typeof(T).Name); go.AddComponent<RectTransform>(); if (containerTransform) go.transform.SetParent(containerTransform, false); }
                if (markElementsUnsavable) go.hideFlags |= HideFlags.DontSave;
                go.SetActive(true);
                var element = go.GetComponent<T>() ?? (T)go.AddComponent(typeof(T));
                elements.Add(element);
            }
        }
    }

    /// <summary>A health bar: UpdateHealthbar lays out its bars from the source's health, ApplyBars gives each
    /// enabled bar an image of the allocator, anchored across the bar's width.</summary>
    public class HealthBar : MonoBehaviour
    {
        [Serializable]
        public struct BarInfo
        {
            public bool enabled;
            public Color color;
            public Sprite sprite;
            public Image.Type imageType;
            public float normalizedXMin, normalizedXMax;
            public float sizeDelta;
        }
        [Serializable]
        public struct BarInfoCollection
        {
            public BarInfo trailingUnderHealthbarInfo, instantHealthbarInfo, trailingOverHealthbarInfo, shieldBarInfo, curseBarInfo,
                barrierBarInfo, cullBarInfo, lowHealthOverBarInfo, lowHealthUnderBarInfo;
            public BarInfo[] All => new[] { trailingUnderHealthbarInfo, instantHealthbarInfo, trailingOverHealthbarInfo, shieldBarInfo, curseBarInfo,
                barrierBarInfo, cullBarInfo, lowHealthOverBarInfo, lowHealthUnderBarInfo };
        }
        [Serializable]
        public struct BarStyle
        {
            public Color baseColor;
            public Sprite sprite;
            public Image.Type imageType;
            public float sizeDelta;
        }
        public class HealthBarStyle : ScriptableObject
        {
            public BarStyle trailingUnderHealthBarStyle, instantHealthBarStyle, trailingOverHealthBarStyle, lowHealthOverStyle, lowHealthUnderStyle,
                shieldBarStyle, curseBarStyle, barrierBarStyle, cullBarStyle;
        }

        public HealthComponent source;
        public HealthBarStyle style = ScriptableObject.CreateInstance<HealthBarStyle>();
        public TextMeshProUGUI currentHealthText, fullHealthText;
        public RectTransform barContainer;
        public BarInfoCollection barInfoCollection;
        public UIElementAllocator<Image> barAllocator = new UIElementAllocator<Image>();
        public float displayValue;
        public static float lowHealthFraction = 0.25f;

        public void Awake()
        {
            if (!barContainer) { var rt = GetComponent<RectTransform>(); barContainer = rt ? rt : gameObject.AddComponent<RectTransform>(); }
            if (!barAllocator.containerTransform) barAllocator.containerTransform = barContainer;
        }
        public void Update() => UpdateHealthbar(Time.deltaTime);

        /// <summary>Lays the bars out from the source's health bar values: health, shield after it, barrier,
        /// curse at the end, and the low-health marks below a quarter of health.</summary>
        public void UpdateHealthbar(float deltaTime)
        {
            if (source)
            {
                var values = source.GetHealthBarValues();
                float healthEnd = values.healthFraction, shieldEnd = healthEnd + values.shieldFraction;
                displayValue = values.healthDisplayValue;
                barInfoCollection.instantHealthbarInfo = Bar(style.instantHealthBarStyle, true, 0f, healthEnd);
                // Both trailing bars end at the current health fraction at once in this stub, so
                // no lag shows after damage; in the game the trailing bars ease toward the new
                // value over time.
                barInfoCollection.trailingUnderHealthbarInfo = Bar(style.trailingUnderHealthBarStyle, true, 0f, healthEnd);
                barInfoCollection.trailingOverHealthbarInfo = Bar(style.trailingOverHealthBarStyle, true, 0f, healthEnd);
                barInfoCollection.shieldBarInfo = Bar(style.shieldBarStyle, values.shieldFraction > 0f, healthEnd, shieldEnd);
                barInfoCollection.barrierBarInfo = Bar(style.barrierBarStyle, values.barrierFraction > 0f, 0f, values.barrierFraction);
                barInfoCollection.curseBarInfo = Bar(style.curseBarStyle, values.curseFraction > 0f, 1f - values.curseFraction, 1f);
                barInfoCollection.cullBarInfo = Bar(style.cullBarStyle, values.cullFraction > 0f, 0f, values.cullFraction);
                bool low = values.healthFraction < lowHealthFraction * (1f - values.curseFraction);
                barInfoCollection.lowHealthOverBarInfo = Bar(style.lowHealthOverStyle, low, 0f, lowHealthFraction);
                barInfoCollection.lowHealthUnderBarInfo = Bar(style.lowHealthUnderStyle, low, 0f, lowHealthFraction);
                if (currentHealthText) currentHealthText.text = values.healthDisplayValue.ToString();
                if (fullHealthText) fullHealthText.text = values.maxHealthDisplayValue.ToString();
            }
            ApplyBars();
        }

        static BarInfo Bar(BarStyle style, bool enabled, float min, float max) => new BarInfo
        {
            enabled = enabled, color = style.baseColor, sprite = style.sprite, imageType = style.imageType, sizeDelta = style.sizeDelta,
            normalizedXMin = min, normalizedXMax = max,
        };

        public void ApplyBars()
        {
            var active = barInfoCollection.All.Where(b => b.enabled).ToArray();
            barAllocator.AllocateElements(active.Length);
            for (int i = 0; i < active.Length; i++)
            {
                var image = barAllocator.elements[i];
                if (!image) continue;
                image.type = active[i].imageType;
                image.sprite = active[i].sprite;
                image.color = active[i].color;
                if (image.transform is RectTransform rt)
                {
                    rt.anchorMin = new Vector2(active[i].normalizedXMin, 0f);
                    rt.anchorMax = new Vector2(active[i].normalizedXMax, 1f);
                    rt.sizeDelta = new Vector2(active[i].sizeDelta, active[i].sizeDelta);
                }
            }
        }
    }

    /// <summary>One item's icon: the item and its count, shown as "xN" beyond one.</summary>
    public class ItemIcon : MonoBehaviour
    {
        public RawImage image;
        public TextMeshProUGUI stackText;
        public TooltipProvider tooltipProvider;
        public ItemIndex itemIndex { get; set; } = ItemIndex.None;
        public int itemCount { get; set; }
        public void SetItemIndex(ItemIndex newItemIndex, int newItemCount)
        {
            if (itemIndex == newItemIndex && itemCount == newItemCount) return;
            itemIndex = newItemIndex;
            itemCount = newItemCount;
            var def = ItemCatalog.GetItemDef(itemIndex);
            if (image) image.texture = def && def.pickupIconSprite ? def.pickupIconSprite.texture : null;
            if (stackText) stackText.text = itemCount > 1 ? "x" + itemCount : "";
            if (tooltipProvider && def) { tooltipProvider.titleToken = def.nameToken; tooltipProvider.bodyToken = def.descriptionToken; }
        }
    }

    /// <summary>An inventory's icons: one child ItemIcon per item held, refreshed when the inventory changes.</summary>
    public class ItemInventoryDisplay : MonoBehaviour
    {
        public Inventory inventory { get; private set; }
        public readonly List<ItemIcon> itemIcons = new List<ItemIcon>();
        public GameObject itemIconPrefab;
        public void SetSubscribedInventory(Inventory newInventory)
        {
            if (inventory) inventory.onInventoryChanged -= UpdateDisplay;
            inventory = newInventory;
            if (inventory) inventory.onInventoryChanged += UpdateDisplay;
            UpdateDisplay();
        }
        public void OnDestroy() { if (inventory) inventory.onInventoryChanged -= UpdateDisplay; }
        public void UpdateDisplay()
        {
            // Icons follow item catalog order in this stub, not the inventory's order of
            // acquisition as the game's display uses.
            var held = inventory ? ItemCatalog.itemDefs.Where(d => !d.hidden && inventory.GetItemCount(d) > 0).ToList() : new List<ItemDef>();
            while (itemIcons.Count > held.Count) { var icon = itemIcons[itemIcons.Count - 1]; itemIcons.RemoveAt(itemIcons.Count - 1); if (icon) Destroy(icon.gameObject); }
            while (itemIcons.Count < held.Count)
            {
                GameObject go;
                if (itemIconPrefab) go = Instantiate(itemIconPrefab, transform);
                else { go = new GameObject("ItemIcon"); go.AddComponent<RectTransform>(); go.transform.SetParent(transform, false); }
                var icon = go.GetComponent<ItemIcon>() ?? go.AddComponent<ItemIcon>();
                if (!icon.stackText)
                {
                    var stackTextObject = new GameObject("StackText");
                    stackTextObject.transform.SetParent(go.transform, false);
                    icon.stackText = stackTextObject.AddComponent<HGTextMeshProUGUI>();
                }
                if (!icon.image) icon.image = go.GetComponent<RawImage>() ?? go.AddComponent<RawImage>();
                itemIcons.Add(icon);
            }
            for (int i = 0; i < held.Count; i++) itemIcons[i].SetItemIndex(held[i].itemIndex, inventory.GetItemCount(held[i]));
        }
    }

    /// <summary>The objective list: every frame the listeners name their sources, each becomes a tracker of
    /// its objective type, and the trackers write the lines shown.</summary>
    public class ObjectivePanelController : MonoBehaviour
    {
        public struct ObjectiveSourceDescriptor : IEquatable<ObjectiveSourceDescriptor>
        {
            public UnityEngine.Object source;
            public CharacterMaster master;
            public Type objectiveType;
            public bool Equals(ObjectiveSourceDescriptor other) => source == other.source && master == other.master && objectiveType == other.objectiveType;
        }
        public abstract class ObjectiveTracker
        {
            public ObjectiveSourceDescriptor sourceDescriptor;
            public ObjectivePanelController owner;
            public string cachedString;
            public abstract string GenerateString();
            public virtual bool IsDirty() => cachedString == null;
            public string GetString()
            {
                if (IsDirty() || cachedString == null) cachedString = GenerateString();
                return cachedString;
            }
            public static ObjectiveTracker Instantiate(ObjectiveSourceDescriptor descriptor)
            {
                var tracker = (ObjectiveTracker)Activator.CreateInstance(descriptor.objectiveType, true);
                tracker.sourceDescriptor = descriptor;
                return tracker;
            }
        }

        public static event Action<CharacterMaster, List<ObjectiveSourceDescriptor>> collectObjectiveSources;
        public CharacterMaster currentMaster;
        public readonly List<ObjectiveTracker> objectiveTrackers = new List<ObjectiveTracker>();
        public readonly List<string> objectiveStrings = new List<string>();

        public void Update() => RefreshObjectiveTrackers();

        /// <summary>Keeps one tracker per source named this frame and rewrites the lines.</summary>
        public void RefreshObjectiveTrackers()
        {
            var sources = new List<ObjectiveSourceDescriptor>();
            collectObjectiveSources?.Invoke(currentMaster, sources);
            objectiveTrackers.RemoveAll(t => !sources.Contains(t.sourceDescriptor));
            foreach (var source in sources)
                if (source.objectiveType != null && !objectiveTrackers.Any(t => t.sourceDescriptor.Equals(source)))
                {
                    var tracker = ObjectiveTracker.Instantiate(source);
                    tracker.owner = this;
                    objectiveTrackers.Add(tracker);
                }
            objectiveStrings.Clear();
            objectiveStrings.AddRange(objectiveTrackers.Select(t => t.GetString()));
        }
    }

    /// <summary>Crosshair overrides asked for by skills; the highest priority, then the latest, wins.</summary>
    public static class CrosshairUtils
    {
        public enum OverridePriority { Sprint, Skill, PrioritySkill }
        public class OverrideRequest : IDisposable
        {
            public CharacterBody body;
            public GameObject prefab;
            public OverridePriority priority;
            public void Dispose() => requests.Remove(this);
        }
        static readonly List<OverrideRequest> requests = new List<OverrideRequest>();
        public static OverrideRequest RequestOverrideForBody(CharacterBody body, GameObject crosshairPrefab, OverridePriority priority)
        {
            if (!body || !crosshairPrefab) return null;
            var request = new OverrideRequest { body = body, prefab = crosshairPrefab, priority = priority };
            requests.Add(request);
            return request;
        }
        public static GameObject GetOverride(CharacterBody body) =>
            requests.Where(r => r.body == body).Select((r, i) => (r, i)).OrderByDescending(p => p.r.priority).ThenByDescending(p => p.i).Select(p => p.r.prefab).FirstOrDefault();
    }

}

namespace RoR2.UI.LogBook
{
    /// <summary>The logbook; its item filter decides which items have an entry.</summary>
    public class LogBookController : MonoBehaviour
    {
        public static bool CanSelectItemEntry(ItemDef itemDef, Dictionary<ExpansionDef, bool> expansionAvailability)
        {
            if (!itemDef || itemDef.hidden) return false;
            var tierDef = ItemTierCatalog.GetItemTierDef(itemDef.tier);
            if (tierDef ? !tierDef.isDroppable : itemDef.tier == ItemTier.NoTier) return false;
            return !itemDef.requiredExpansion || expansionAvailability == null || (expansionAvailability.TryGetValue(itemDef.requiredExpansion, out var on) && on);
        }
        /// <summary>The items that get an entry in the logbook.</summary>
        public static ItemDef[] GetSelectableItems(Dictionary<ExpansionDef, bool> expansionAvailability) =>
            ItemCatalog.itemDefs.Where(d => CanSelectItemEntry(d, expansionAvailability)).ToArray();
    }
}

namespace RoR2.UI.SkinControllers
{
    /// <summary>
    /// Empty in this stub; the game's controller applies the UI skin's panel style to its object.
    /// </summary>
    public class PanelSkinController : MonoBehaviour { }
}

namespace RoR2.HudOverlay
{
    public struct OverlayCreationParams
    {
        public GameObject prefab;
        public string childLocatorEntry;
    }

    /// <summary>One overlay asked for by an owner; its instance is made under the HUD while it lasts.</summary>
    public class OverlayController
    {
        public readonly GameObject owner;
        public readonly OverlayCreationParams creationParams;
        public readonly List<GameObject> instancesList = new List<GameObject>();
        public event Action<OverlayController, GameObject> onInstanceRemove;
        public OverlayController(GameObject owner, OverlayCreationParams creationParams)
        {
            this.owner = owner;
            this.creationParams = creationParams;
            if (creationParams.prefab)
            {
                // In this stub childLocatorEntry is ignored and the instance has no parent; the
                // game makes the overlay instance under the HUD's child of that name.
                var instance = UnityEngine.Object.Instantiate(creationParams.prefab);
                instancesList.Add(instance);
            }
        }
        internal void Destroy()
        {
            foreach (var instance in instancesList) { onInstanceRemove?.Invoke(this, instance); if (instance) UnityEngine.Object.Destroy(instance); }
            instancesList.Clear();
        }
    }

    public static class HudOverlayManager
    {
        static readonly List<OverlayController> overlays = new List<OverlayController>();
        public static IEnumerable<OverlayController> activeOverlays => overlays;
        public static OverlayController AddOverlay(GameObject owner, OverlayCreationParams overlayCreationParams)
        {
            var controller = new OverlayController(owner, overlayCreationParams);
            overlays.Add(controller);
            return controller;
        }
        public static void RemoveOverlay(OverlayController overlayController)
        {
            if (overlayController == null || !overlays.Remove(overlayController)) return;
            overlayController.Destroy();
        }
    }
}

namespace RoR2
{
    using RoR2.UI;

    /// <summary>The camera that follows a body; each frame it shows every character model to that body's view.</summary>
    public class CameraRigController : MonoBehaviour
    {
        public static readonly List<CameraRigController> readOnlyInstancesList = new List<CameraRigController>();
        public GameObject target;
        public CharacterBody targetBody => target ? target.GetComponent<CharacterBody>() : null;
        public void OnEnable() { if (!readOnlyInstancesList.Contains(this)) readOnlyInstancesList.Add(this); }
        public void OnDisable() => readOnlyInstancesList.Remove(this);
        public void LateUpdate()
        {
            // In this stub the rig only sits on the target's position, with no offset, pitch or
            // field of view; the game's rig places the camera through its camera state behind the
            // body.
            if (target) transform.position = target.transform.position;
            foreach (var model in FindObjectsOfType<CharacterModel>()) model.UpdateForCamera(this);
        }
    }

    public enum VisibilityLevel { Invisible, Cloaked, Revealed, Visible }

    public partial class CharacterModel
    {
        public VisibilityLevel visibility = VisibilityLevel.Visible;
        /// <summary>Works out how visible the model is to this camera, then refreshes materials, overlays and lights.</summary>
        public void UpdateForCamera(CameraRigController cameraRigController)
        {
            // In this stub visibility hangs only on whether the body has a health component, so
            // cloaking never gives Cloaked or Revealed; the game's model asks the body for its
            // visibility level toward the viewing team.
            visibility = body && !body.healthComponent ? VisibilityLevel.Invisible : VisibilityLevel.Visible;
            UpdateMaterials();
            UpdateOverlays();
            UpdateLights();
        }
        /// <summary>The model's lights are on only while it can be seen.</summary>
        public void UpdateLights()
        {
            foreach (var light in GetComponentsInChildren<Light>()) light.enabled = visibility >= VisibilityLevel.Revealed;
        }
    }

    [Serializable]
    public struct BlendableFloat { public float value, alpha; }
    [Serializable]
    public struct CharacterCameraParamsData
    {
        public BlendableFloat fov;
    }
    public class CharacterCameraParams : ScriptableObject
    {
        public CharacterCameraParamsData data = new CharacterCameraParamsData { fov = new BlendableFloat { value = 60f, alpha = 1f } };
    }
}

namespace RoR2.UI
{
    /// <summary>The scope overlay's marker of targets in view: one visualizer per target.</summary>
    public class SniperTargetViewer : MonoBehaviour
    {
        public GameObject visualizerPrefab;
    }
}

namespace RoR2.PostProcessing
{
    /// <summary>The low-health vignette: each rendered frame reads the camera's body health.</summary>
    public class ScreenDamage : MonoBehaviour
    {
        public CameraRigController cameraRigController;
        public float combinedHealthFraction = 1f;
        public float damageIntensity;
        public void Awake() { if (!cameraRigController) cameraRigController = GetComponentInParent<CameraRigController>(); }
        public void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            var health = cameraRigController && cameraRigController.targetBody ? cameraRigController.targetBody.healthComponent : null;
            combinedHealthFraction = health && health.fullHealth > 0 ? Mathf.Clamp01(health.health / health.fullHealth) : 1f;
            damageIntensity = Mathf.Clamp01(1f - combinedHealthFraction / 0.5f);
        }
    }
}

namespace RoR2
{
    public static class StringBuilderExtensions
    {
        /// <summary>Appends the value with at least minDigits digits (zero-padded), keeping its last maxDigits.</summary>
        public static StringBuilder AppendUint(this StringBuilder stringBuilder, uint value, uint minDigits, uint maxDigits)
        {
            var digits = value.ToString().PadLeft((int)minDigits, '0');
            if (maxDigits > 0 && digits.Length > maxDigits) digits = digits.Substring(digits.Length - (int)maxDigits);
            return stringBuilder.Append(digits);
        }
    }
}

namespace HG
{
    public static class StringBuilderPool
    {
        static readonly Stack<StringBuilder> pool = new Stack<StringBuilder>();
        public static StringBuilder RentStringBuilder() => pool.Count > 0 ? pool.Pop() : new StringBuilder();
        public static StringBuilder ReturnStringBuilder(StringBuilder stringBuilder)
        {
            stringBuilder.Clear();
            pool.Push(stringBuilder);
            return null;
        }
    }
}

namespace RoR2
{
    using UnityEngine.Rendering.PostProcessing;

    /// <summary>The game's height-and-distance fog effect for post-process profiles.</summary>
    public sealed class RampFog : PostProcessEffectSettings
    {
        public FloatParameter fogIntensity = new FloatParameter { value = 0f };
        public FloatParameter fogPower = new FloatParameter { value = 1f };
        public FloatParameter fogZero = new FloatParameter { value = 0f };
        public FloatParameter fogOne = new FloatParameter { value = 1f };
        public ColorParameter fogColorStart = new ColorParameter { value = Color.white };
        public ColorParameter fogColorMid = new ColorParameter { value = Color.white };
        public ColorParameter fogColorEnd = new ColorParameter { value = Color.white };
        public FloatParameter skyboxStrength = new FloatParameter { value = 0f };
    }

    public static class RendererSetMaterialsExtension
    {
        /// <summary>Sets the first count materials of the array as the renderer's shared materials.</summary>
        public static void SetSharedMaterials(this Renderer renderer, Material[] materials, int count) =>
            renderer.sharedMaterials = materials.Take(Math.Min(count, materials.Length)).ToArray();
        public static void SetMaterials(this Renderer renderer, List<Material> materials) => renderer.materials = materials.ToArray();
    }
}

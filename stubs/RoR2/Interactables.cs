// Stand-in for the game's interactables: the interactor and PurchaseInteraction (availability, cost and the
// purchase event), the shrines, shop terminals and chests that drop pickups, and their plain helper components.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

namespace RoR2
{
    public enum Interactability { Disabled, ConditionsNotMet, Available }

    public interface IInteractable
    {
        Interactability GetInteractability(Interactor activator);
        void OnInteractionBegin(Interactor activator);
    }

    /// <summary>Sits on a body; interacting finds the object's IInteractable (through its EntityLocator too)
    /// and begins the interaction when it is available.</summary>
    public class Interactor : NetworkBehaviour
    {
        public static event Action<Interactor, IInteractable, GameObject> onInteractorInteract;
        public bool PerformInteraction(GameObject interactableObject)
        {
            if (!interactableObject) return false;
            var locator = interactableObject.GetComponent<EntityLocator>();
            if (locator && locator.entity) interactableObject = locator.entity;
            var interactable = interactableObject.GetComponents<IInteractable>().FirstOrDefault(i => i.GetInteractability(this) == Interactability.Available);
            if (interactable == null) return false;
            interactable.OnInteractionBegin(this);
            onInteractorInteract?.Invoke(this, interactable, interactableObject);
            return true;
        }
    }

    public class PurchaseEvent : UnityEvent<Interactor> { }

    public enum CostTypeIndex { None, Money, PercentHealth, LunarCoin, WhiteItem, GreenItem, RedItem, Equipment, VolatileBattery, LunarItemOrEquipment, BossItem, Count }

    /// <summary>A purchasable object: available until set otherwise, pays its cost from the activator and
    /// raises onPurchase. Costs in health and items are taken; money and coins are not kept here.</summary>
    public class PurchaseInteraction : NetworkBehaviour, IInteractable
    {
        public string displayNameToken = "", contextToken = "";
        public CostTypeIndex costType;
        public int cost;
        public bool available = true;
        public bool isShrine;
        public GameObject lockGameObject;
        public PurchaseEvent onPurchase = new PurchaseEvent();
        public static event Action<PurchaseInteraction, Interactor> onItemSpentOnPurchase;

        public void SetAvailable(bool newAvailable) => available = newAvailable;

        public bool CanBeAffordedByInteractor(Interactor activator)
        {
            var body = activator ? activator.GetComponent<CharacterBody>() : null;
            var tier = ItemTierOf(costType);
            // Money, lunar coin, equipment, battery and lunar item costs reach the final return
            // and always count as affordable in this stub. The game checks them against the
            // payer's money, coins or equipment.
            if (tier.HasValue) return body && body.inventory && CountOfTier(body.inventory, tier.Value) >= cost;
            if (costType == CostTypeIndex.PercentHealth) return body && body.healthComponent && body.healthComponent.health > 1f;
            return true;
        }

        public Interactability GetInteractability(Interactor activator)
        {
            if (!available || lockGameObject) return Interactability.Disabled;
            return CanBeAffordedByInteractor(activator) ? Interactability.Available : Interactability.ConditionsNotMet;
        }

        public void OnInteractionBegin(Interactor activator)
        {
            if (!CanBeAffordedByInteractor(activator)) return;
            PayCost(activator);
            onPurchase?.Invoke(activator);
        }

        void PayCost(Interactor activator)
        {
            var body = activator ? activator.GetComponent<CharacterBody>() : null;
            if (!body) return;
            var tier = ItemTierOf(costType);
            if (tier.HasValue && body.inventory)
            {
                int left = cost;
                // Items are taken tier by tier in catalog order in this stub; the game's item
                // costs spend scrap first.
                foreach (var def in ItemCatalog.itemDefs.Where(d => d.tier == tier.Value))
                    while (left > 0 && body.inventory.GetItemCount(def) > 0) { body.inventory.RemoveItem(def); left--; }
                onItemSpentOnPurchase?.Invoke(this, activator);
            }
            else if (costType == CostTypeIndex.PercentHealth && body.healthComponent)
                body.healthComponent.health = Mathf.Max(1f, body.healthComponent.health - body.healthComponent.fullHealth * cost / 100f);
        }

        static ItemTier? ItemTierOf(CostTypeIndex type) => type switch
        {
            CostTypeIndex.WhiteItem => ItemTier.Tier1,
            CostTypeIndex.GreenItem => ItemTier.Tier2,
            CostTypeIndex.RedItem => ItemTier.Tier3,
            CostTypeIndex.BossItem => ItemTier.Boss,
            _ => null,
        };
        static int CountOfTier(Inventory inventory, ItemTier tier) => ItemCatalog.itemDefs.Where(d => d.tier == tier).Sum(d => inventory.GetItemCount(d));
    }

    /// <summary>Each purchase rolls against failureChance; a success drops a pickup from the drop table.
    /// The shrine closes after maxPurchaseCount purchases.</summary>
    public class ShrineChanceBehavior : NetworkBehaviour
    {
        public int maxPurchaseCount = 2;
        public float costMultiplierPerPurchase = 1.4f;
        public float failureChance = 0.55f;
        public PickupDropTable dropTable;
        public Transform dropletOrigin;
        public Color shrineColor = Color.white;
        public int successfulPurchaseCount, purchaseCount;
        /// <summary>
        /// The generator has a fixed seed in this stub, so the rolls repeat from run to run; the
        /// game seeds it from the run's treasure generator.
        /// </summary>
        public Xoroshiro128Plus rng = new Xoroshiro128Plus(4);
        public static event Action<bool, Interactor> onShrineChancePurchaseGlobal;
        PurchaseInteraction purchaseInteraction;

        public void Awake()
        {
            purchaseInteraction = GetComponent<PurchaseInteraction>();
            if (purchaseInteraction) purchaseInteraction.onPurchase.AddListener(AddShrineStack);
        }

        public void AddShrineStack(Interactor activator)
        {
            if (!NetworkServer.active) return;
            bool success = rng.nextNormalizedFloat > failureChance;
            if (success && dropTable)
            {
                var pickup = dropTable.GenerateDrop(rng);
                var origin = dropletOrigin ? dropletOrigin : transform;
                if (pickup != PickupIndex.none) PickupDropletController.CreatePickupDroplet(pickup, origin.position + Vector3.up * 3f, origin.forward * 3f + Vector3.up * 20f);
                successfulPurchaseCount++;
            }
            purchaseCount++;
            if (purchaseInteraction)
            {
                purchaseInteraction.cost = (int)(purchaseInteraction.cost * costMultiplierPerPurchase);
                if (purchaseCount >= maxPurchaseCount) purchaseInteraction.SetAvailable(false);
            }
            onShrineChancePurchaseGlobal?.Invoke(!success, activator);
        }
    }

    /// <summary>A purchase hands monster credit to the shrine's combat director.</summary>
    public class ShrineCombatBehavior : NetworkBehaviour
    {
        public float baseMonsterCredit = 100f;
        public int maxPurchaseCount = 1, purchaseCount;
        public void Awake() { var p = GetComponent<PurchaseInteraction>(); if (p) p.onPurchase.AddListener(AddShrineStack); }
        public void AddShrineStack(Interactor activator)
        {
            var director = GetComponent<CombatDirector>();
            if (director) { director.enabled = true; director.monsterCredit += baseMonsterCredit * (Stage.instance ? Stage.instance.entryDifficultyCoefficient : 1f); }
            if (++purchaseCount >= maxPurchaseCount) GetComponent<PurchaseInteraction>()?.SetAvailable(false);
        }
    }

    /// <summary>Holds one pickup (from its drop table unless set by hand) and drops it as a droplet.</summary>
    public class ShopTerminalBehavior : NetworkBehaviour
    {
        public PickupIndex pickupIndex = PickupIndex.none;
        public bool hidden, hasBeenPurchased, selfGeneratePickup = true;
        public PickupDropTable dropTable;
        public Transform dropTransform;
        public Vector3 dropVelocity;
        public PickupDisplay pickupDisplay;
        /// <summary>
        /// The seed is fixed here too, so every terminal with the same drop table rolls the same
        /// pickup; the game seeds it from the run's treasure generator.
        /// </summary>
        public Xoroshiro128Plus rng = new Xoroshiro128Plus(5);
        public void Start()
        {
            if (NetworkServer.active && selfGeneratePickup && dropTable) SetPickupIndex(dropTable.GenerateDrop(rng));
        }
        public void SetPickupIndex(PickupIndex newPickupIndex, bool newHidden = false)
        {
            pickupIndex = newPickupIndex;
            hidden = newHidden;
            if (pickupDisplay) pickupDisplay.SetPickupIndex(newPickupIndex, newHidden);
        }
        public void SetNoPickup() => SetPickupIndex(PickupIndex.none);
        public void DropPickup()
        {
            if (!NetworkServer.active || pickupIndex == PickupIndex.none) return;
            hasBeenPurchased = true;
            var origin = dropTransform ? dropTransform : transform;
            PickupDropletController.CreatePickupDroplet(pickupIndex, origin.position, transform.TransformVector(dropVelocity));
        }
    }

    /// <summary>Shows its indicator object while the purchase is available, the disabled one otherwise.</summary>
    public class PurchaseAvailabilityIndicator : MonoBehaviour
    {
        public GameObject indicatorObject, disabledIndicatorObject;
        public Animator animator;
        public string mecanimBool = "";
        PurchaseInteraction purchaseInteraction;
        public void Awake() => purchaseInteraction = GetComponent<PurchaseInteraction>();
        public void FixedUpdate()
        {
            if (!purchaseInteraction) return;
            bool on = purchaseInteraction.available;
            if (indicatorObject && indicatorObject.activeSelf != on) indicatorObject.SetActive(on);
            if (disabledIndicatorObject && disabledIndicatorObject.activeSelf == on) disabledIndicatorObject.SetActive(!on);
            if (animator && !string.IsNullOrEmpty(mecanimBool)) animator.SetBool(mecanimBool, on);
        }
    }

    public class GenericDisplayNameProvider : MonoBehaviour
    {
        public string displayToken = "";
    }

    /// <summary>Points a collider's object (a model part) at the entity it belongs to.</summary>
    public class EntityLocator : MonoBehaviour { public GameObject entity; }

    public class Highlight : MonoBehaviour
    {
        public Renderer targetRenderer;
    }

    public class PingInfoProvider : MonoBehaviour { public Sprite pingIconOverride; }

    public class DitherModel : MonoBehaviour
    {
        public float fade;
        public Collider bounds;
        public Renderer[] renderers = new Renderer[0];
    }

    /// <summary>Scales its object along a curve over timeMax seconds from its starting scale.</summary>
    public class ObjectScaleCurve : MonoBehaviour
    {
        public bool useOverallCurveOnly, resetOnAwake = true;
        public AnimationCurve overallCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        public AnimationCurve curveX, curveY, curveZ;
        public float timeMax = 5f;
        public float time { get; set; }
        public Vector3 baseScale { get; set; }
        public void Awake() { baseScale = transform.localScale; if (resetOnAwake) Reset(); }
        public void OnEnable() => Reset();
        public void Reset() { time = 0f; UpdateScale(0f); }
        public void Update()
        {
            time += Time.deltaTime;
            UpdateScale(timeMax > 0 ? Mathf.Clamp01(time / timeMax) : 1f);
        }
        void UpdateScale(float t)
        {
            float overall = overallCurve != null ? overallCurve.Evaluate(t) : 1f;
            var s = useOverallCurveOnly || curveX == null || curveY == null || curveZ == null
                ? Vector3.one * overall
                : new Vector3(curveX.Evaluate(t), curveY.Evaluate(t), curveZ.Evaluate(t)) * overall;
            transform.localScale = Vector3.Scale(baseScale, s);
        }
    }

    public class ChargeIndicatorController : MonoBehaviour
    {
        public Color spriteChargedColor, textBaseColor, textChargingColor;
    }

    /// <summary>Keeps its object at the target transform (plus yOffset).</summary>
    public class PositionIndicator : MonoBehaviour
    {
        public Transform targetTransform;
        public float yOffset;
        public Vector3 defaultPosition;
        public void LateUpdate()
        {
            transform.position = (targetTransform ? targetTransform.position : defaultPosition) + Vector3.up * yOffset;
        }
    }

    public class BlueprintTerminal : NetworkBehaviour { }
}

namespace RoR2.Hologram
{
    public class HologramProjector : MonoBehaviour { }
}

// Stand-in for the game's characters: bodies with inventories, buffs and stats, masters, models, skills and
// the small components around them. Plain behaviour that lets the mods' code run and show a result.
using System;
using System.Collections.Generic;
using System.Linq;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public partial class CharacterBody : NetworkBehaviour
    {
        public static event Action<CharacterBody> onBodyStartGlobal;
        public static event Action<CharacterBody> onBodyDestroyGlobal;
        public static event Action<CharacterBody> onBodyInventoryChangedGlobal;
        public static readonly List<CharacterBody> instancesList = new List<CharacterBody>();

        public string baseNameToken = "";
        public BodyIndex bodyIndex = BodyIndex.None;
        public GameObject masterObject;
        public Inventory inventory { get; set; }
        public TeamComponent teamComponent => GetComponent<TeamComponent>();
        public HealthComponent healthComponent => GetComponent<HealthComponent>();
        public ModelLocator modelLocator => GetComponent<ModelLocator>();
        public CharacterMaster master => masterObject ? masterObject.GetComponent<CharacterMaster>() : null;
        public Transform coreTransform { get; set; }
        public Vector3 corePosition => coreTransform ? coreTransform.position : transform.position;
        public Vector3 footPosition => transform.position;
        public float radius = 1f;
        public float bestFitRadius => radius;

        public float baseMaxHealth = 100, levelMaxHealth = 30, baseRegen, levelRegen, baseMaxShield, levelMaxShield;
        public float baseMoveSpeed = 7, levelMoveSpeed, baseAcceleration = 80;
        public float baseDamage = 12, levelDamage = 2.4f, baseAttackSpeed = 1, levelAttackSpeed, baseCrit = 1, levelCrit;
        public float baseArmor, levelArmor;
        public float level = 1;
        public float maxHealth { get; set; }
        public float maxShield { get; set; }
        public float regen { get; set; }
        public float moveSpeed { get; set; }
        public float damage { get; set; }
        public float attackSpeed { get; set; }
        public float crit { get; set; }
        public float armor { get; set; }
        public float critMultiplier { get; set; } = 2f;
        public float bleedChance { get; set; }
        public float cooldownScale { get; set; } = 1f;
        public float cooldownReduction { get; set; }
        public float cursePenalty { get; set; } = 1f;
        public bool isPlayerControlled => master && master.playerCharacterMasterController;

        int[] buffs = new int[0];

        public void Awake() { if (!coreTransform) coreTransform = transform; }
        public void Start()
        {
            instancesList.Add(this);
            RecalculateStats();
            EnsureHurtBox();
            onBodyStartGlobal?.Invoke(this);
        }
        public void OnDestroy() { instancesList.Remove(this); onBodyDestroyGlobal?.Invoke(this); }

        public string GetDisplayName() => Language.GetString(baseNameToken);

        /// <summary>Runs whenever the inventory changes: behaviours follow and stats are recomputed.</summary>
        public void OnInventoryChanged()
        {
            RecalculateStats();
            onBodyInventoryChangedGlobal?.Invoke(this);
        }

        public int GetBuffCount(BuffIndex index) => index >= 0 && (int)index < buffs.Length ? buffs[(int)index] : 0;
        public int GetBuffCount(BuffDef def) => def ? GetBuffCount(def.buffIndex) : 0;
        public bool HasBuff(BuffIndex index) => GetBuffCount(index) > 0;
        public bool HasBuff(BuffDef def) => def && HasBuff(def.buffIndex);

        /// <summary>The one place a buff count changes.</summary>
        public void SetBuffCount(BuffIndex buffType, int newCount)
        {
            if (buffType < 0) return;
            if ((int)buffType >= buffs.Length) Array.Resize(ref buffs, Math.Max(BuffCatalog.buffCount, (int)buffType + 1));
            buffs[(int)buffType] = Math.Max(0, newCount);
            RecalculateStats();
            UpdateAllTemporaryVisualEffects();
        }
        public void AddBuff(BuffIndex index) => SetBuffCount(index, GetBuffCount(index) + 1);
        public void AddBuff(BuffDef def) { if (def) AddBuff(def.buffIndex); }
        public void RemoveBuff(BuffIndex index) => SetBuffCount(index, GetBuffCount(index) - 1);
        public void RemoveBuff(BuffDef def) { if (def) RemoveBuff(def.buffIndex); }

        /// <summary>Recomputes the stats from base values, level and the registered stat changes.</summary>
        public void RecalculateStats()
        {
            statsDirty = false;
            float oldMaxHealth = maxHealth, oldMaxShield = maxShield;
            float levelBonus = level - 1;
            var stat = R2API.RecalculateStatsAPI.Collect(this);
            AddGameStatEffects(stat);
            maxHealth = (baseMaxHealth + stat.baseHealthAdd + (levelMaxHealth + stat.levelHealthAdd) * levelBonus) * (1 + stat.healthMultAdd);
            maxShield = (baseMaxShield + stat.baseShieldAdd + levelMaxShield * levelBonus) * (1 + stat.shieldMultAdd);
            regen = (baseRegen + stat.baseRegenAdd + levelRegen * levelBonus) * (1 + stat.regenMultAdd);
            moveSpeed = (baseMoveSpeed + stat.baseMoveSpeedAdd + levelMoveSpeed * levelBonus) * (1 + stat.moveSpeedMultAdd) / (1 + stat.moveSpeedReductionMultAdd);
            damage = (baseDamage + stat.baseDamageAdd + (levelDamage + stat.levelDamageAdd) * levelBonus) * (1 + stat.damageMultAdd);
            attackSpeed = (baseAttackSpeed + stat.baseAttackSpeedAdd + levelAttackSpeed * levelBonus) * (1 + stat.attackSpeedMultAdd);
            crit = baseCrit + levelCrit * levelBonus + stat.critAdd;
            critMultiplier = 2f + stat.critDamageMultAdd;
            armor = baseArmor + levelArmor * levelBonus + stat.armorAdd;
            cooldownScale = Mathf.Max(0f, (1 + stat.cooldownMultAdd)) ;
            cooldownReduction = stat.cooldownReductionAdd;
            // Bleed chance is always zero in this stub, while the game adds to it from items such
            // as the bleed-on-hit dagger.
            bleedChance = 0f;
            ApplyGameHealthEffects();
            // Overloading elites carry half their health as shield.
            float blueShift = HasBuff(RoR2Content.Buffs.AffixBlue) ? maxHealth * 0.5f : 0f;
            maxHealth -= blueShift;
            maxShield += blueShift;
            var hc = healthComponent;
            if (hc) hc.OnMaxValuesChanged(oldMaxHealth, oldMaxShield);
        }

        /// <summary>Shows or ends the body's buff effects after its buffs change (the stock game's own effects are not modelled).</summary>
        public void UpdateAllTemporaryVisualEffects() { }

        /// <summary>Base for item behaviours that the mods add to bodies; enabled follows the item.</summary>
        public class ItemBehavior : MonoBehaviour
        {
            public CharacterBody body;
            public int stack;
        }
    }

    public partial class Inventory : NetworkBehaviour
    {
        /// <summary>Item counts by ItemIndex.</summary>
        public int[] itemStacks = new int[ItemCatalog.itemCount];
        public event Action onInventoryChanged;
        public static event Action<Inventory> onInventoryChangedGlobal;
        public EquipmentIndex currentEquipmentIndex { get; set; } = EquipmentIndex.None;

        public int GetItemCount(ItemIndex index) => index >= 0 && (int)index < itemStacks.Length ? itemStacks[(int)index] : 0;
        public int GetItemCount(ItemDef def) => def ? GetItemCount(def.itemIndex) : 0;
        public void GiveItem(ItemIndex index, int count = 1)
        {
            if (index < 0 || count <= 0) return;
            if ((int)index >= itemStacks.Length) Array.Resize(ref itemStacks, Math.Max(ItemCatalog.itemCount, (int)index + 1));
            if (itemStacks[(int)index] == 0) itemAcquisitionOrder.Add(index);
            itemStacks[(int)index] += count;
            HandleInventoryChanged();
        }
        public void GiveItem(ItemDef def, int count = 1) { if (def) GiveItem(def.itemIndex, count); }
        public void RemoveItem(ItemIndex index, int count = 1)
        {
            if (GetItemCount(index) <= 0 || count <= 0) return;
            itemStacks[(int)index] = Math.Max(0, itemStacks[(int)index] - count);
            if (itemStacks[(int)index] == 0) itemAcquisitionOrder.Remove(index);
            HandleInventoryChanged();
        }
        public void RemoveItem(ItemDef def, int count = 1) { if (def) RemoveItem(def.itemIndex, count); }

        /// <summary>Tells the inventory's listeners, and the body of the master that owns it.</summary>
        public void HandleInventoryChanged()
        {
            onInventoryChanged?.Invoke();
            onInventoryChangedGlobal?.Invoke(this);
            var master = GetComponent<CharacterMaster>();
            if (master) { master.OnInventoryChanged(); return; }
            var body = GetComponent<CharacterBody>();
            if (body) body.OnInventoryChanged();
        }
    }

    public partial class CharacterMaster : NetworkBehaviour
    {
        public static readonly List<CharacterMaster> readOnlyInstancesList = new List<CharacterMaster>();
        public GameObject bodyPrefab;
        public Inventory inventory => GetComponent<Inventory>();
        public TeamIndex teamIndex;
        GameObject bodyInstanceObject;
        public GameObject GetBodyObject() => bodyInstanceObject;
        public CharacterBody GetBody() => bodyInstanceObject ? bodyInstanceObject.GetComponent<CharacterBody>() : null;
        public bool hasBody => bodyInstanceObject;
        public PlayerCharacterMasterController playerCharacterMasterController => GetComponent<PlayerCharacterMasterController>();

        /// <summary>Makes the body from bodyPrefab at the position, with this master's inventory.</summary>
        public CharacterBody SpawnBody(Vector3 position, Quaternion rotation)
        {
            var go = UnityEngine.Object.Instantiate(bodyPrefab, position, rotation);
            var body = go.GetComponent<CharacterBody>();
            body.masterObject = gameObject;
            body.inventory = inventory;
            var team = go.GetComponent<TeamComponent>();
            if (team) team.teamIndex = teamIndex;
            bodyInstanceObject = go;
            NetworkServer.Spawn(go);
            body.OnInventoryChanged();
            return body;
        }
    }

    public class PlayerCharacterMasterController : NetworkBehaviour
    {
        public NetworkUser networkUser { get; set; }
        public CharacterMaster master => GetComponent<CharacterMaster>();
        public bool isConnected => networkUser;
        public static readonly List<PlayerCharacterMasterController> instances = new List<PlayerCharacterMasterController>();
        public void OnEnable() { if (!instances.Contains(this)) instances.Add(this); }
        public void OnDisable() => instances.Remove(this);
    }

    public enum TeamIndex : sbyte { None = -1, Neutral, Player, Monster, Lunar, Void, Count }


    public class ModelLocator : MonoBehaviour
    {
        public Transform modelTransform;
        public Transform modelBaseTransform;
    }

    public class ChildLocator : MonoBehaviour
    {
        [Serializable] public struct NameTransformPair { public string name; public Transform transform; }
        public NameTransformPair[] transformPairs = new NameTransformPair[0];
        public Transform FindChild(string childName) => transformPairs.FirstOrDefault(p => p.name == childName).transform;
    }

    public partial class CharacterModel : MonoBehaviour
    {
        public const int maxOverlays = 6;
        public CharacterBody body;
        public RendererInfo[] baseRendererInfos = new RendererInfo[0];
        public Material[] currentOverlays = new Material[maxOverlays];
        public int activeOverlayCount;
        public ItemDisplayRuleSet itemDisplayRuleSet;
        public EliteIndex myEliteIndex = EliteIndex.None;
        static readonly int eliteIndexProperty = Shader.PropertyToID("_EliteIndex");

        /// <summary>Writes the body's elite shader index into each renderer's property block.</summary>
        public void UpdateMaterials()
        {
            var eliteDef = EliteCatalog.GetEliteDef(myEliteIndex);
            var block = new MaterialPropertyBlock();
            foreach (var info in baseRendererInfos)
            {
                if (!info.renderer) continue;
                info.renderer.GetPropertyBlock(block);
                block.SetFloat(eliteIndexProperty, eliteDef ? eliteDef.shaderEliteRampIndex + 1 : 0);
                info.renderer.SetPropertyBlock(block);
            }
        }

        /// <summary>Clears the overlay list; the game fills it from the body's state.</summary>
        public void UpdateOverlays()
        {
            for (int i = 0; i < activeOverlayCount; i++) currentOverlays[i] = null;
            activeOverlayCount = 0;
        }

        [Serializable]
        public struct RendererInfo
        {
            public Renderer renderer;
            public Material defaultMaterial;
            public UnityEngine.Rendering.ShadowCastingMode defaultShadowCastingMode;
            public bool ignoreOverlays;
        }
    }

    /// <summary>Display rules keyed by an item, equipment or elite definition.</summary>
    public class ItemDisplayRuleSet : ScriptableObject
    {
        [Serializable]
        public struct KeyAssetRuleGroup
        {
            public UnityEngine.Object keyAsset;
            public DisplayRuleGroup displayRuleGroup;
        }
        public KeyAssetRuleGroup[] keyAssetRuleGroups = new KeyAssetRuleGroup[0];
        public DisplayRuleGroup FindDisplayRuleGroup(UnityEngine.Object keyAsset) => keyAssetRuleGroups.FirstOrDefault(g => g.keyAsset == keyAsset).displayRuleGroup;
    }

    [Serializable]
    public struct DisplayRuleGroup
    {
        public ItemDisplayRule[] rules;
    }

    public class TemporaryVisualEffect : MonoBehaviour
    {
        public enum VisualState { Enter, Exit }
        public VisualState visualState;
        public Transform parentTransform;
        public HealthComponent healthComponent;
        public float radius = 1f;
    }

    public class LocalCameraEffect : MonoBehaviour { public GameObject targetCharacter; }

    public class ItemFollower : MonoBehaviour
    {
        public GameObject followerPrefab;
        public GameObject followerInstance;
        public GameObject targetObject;
        public float distanceDampTime = 0.1f, distanceMaxSpeed = 100f;
    }

    /// <summary>Game component on the stock run behaviour that pays out on deaths.</summary>
    public class GlobalDeathRewards : MonoBehaviour { }

    public class EffectComponent : MonoBehaviour
    {
        public EffectData effectData;
        public bool applyScale, parentToReferencedTransform;
        public string soundName;
    }

    public partial class EffectData
    {
        public Vector3 origin;
        public Quaternion rotation = Quaternion.identity;
        public float scale = 1f;
        public GameObject rootObject;
        public float genericFloat;
        public EffectData Clone() => (EffectData)MemberwiseClone();
    }

    /// <summary>A skill slot of a body; the rest of it is in Skills.cs.</summary>
    public partial class GenericSkill : MonoBehaviour
    {
        public SkillFamily _skillFamily;
        public SkillFamily skillFamily => _skillFamily;
        public string skillName;
    }

    public enum DamageColorIndex : byte { Default, Poison, Hopoo, Bleed, Item, Fragile, WeakPoint, Heal, CritHeal, Sniper, DeathMark, Void, SuperBleed, Count }

    public static class DamageColor
    {
        /// <summary>
        /// In this stub the colours are hues spread evenly round the colour wheel, one per index
        /// (Sniper, index 9 of 13, gets hue 9/13, about 0.69); they are not the game's own damage
        /// colour table.
        /// </summary>
        public static Color[] colors = Enumerable.Range(0, (int)DamageColorIndex.Count).Select(i => Color.HSVToRGB(i / (float)DamageColorIndex.Count, 0.6f, 1f)).ToArray();
        public static Color FindColor(DamageColorIndex colorIndex) =>
            (int)colorIndex < (int)DamageColorIndex.Count ? colors[(int)colorIndex] : Color.white;
    }

    public static partial class Util
    {
        public static GameObject FindNetworkObject(NetworkInstanceId networkInstanceId) => NetworkServer.FindLocalObject(networkInstanceId);
        /// <summary>
        /// Luck is ignored in this stub, which always makes one roll; the game rolls once more per
        /// point of luck and keeps the best result, or the worst when luck is negative.
        /// </summary>
        public static bool CheckRoll(float percentChance, float luck = 0f, CharacterMaster effectOriginMaster = null) =>
            percentChance > 0 && UnityEngine.Random.Range(0f, 100f) < percentChance;
        /// <summary>
        /// The master's luck is not read in this stub (luck 0 is passed), unlike the game, which
        /// takes it from the master.
        /// </summary>
        public static bool CheckRoll(float percentChance, CharacterMaster effectOriginMaster) => CheckRoll(percentChance, 0f, effectOriginMaster);
        /// <summary>
        /// This stub plays nothing and always returns 0, while the game posts the sound event and
        /// returns its playing id.
        /// </summary>
        public static uint PlaySound(string soundString, GameObject gameObject) => 0;
        /// <summary>
        /// This stub plays nothing and always returns 0; the attack speed argument is ignored.
        /// </summary>
        public static uint PlayAttackSpeedSound(string soundString, GameObject gameObject, float attackSpeedStat) => 0;
    }
}

namespace RoR2.Skills
{
    public partial class SkillDef : ScriptableObject
    {
        public string skillName, skillNameToken, skillDescriptionToken;
        public string[] keywordTokens = new string[0];
        public Sprite icon;
        public string activationStateMachineName = "Weapon";
        public EntityStates.SerializableEntityStateType activationState;
        public EntityStates.InterruptPriority interruptPriority;
        public float baseRechargeInterval = 1f;
        public int baseMaxStock = 1, rechargeStock = 1, requiredStock = 1, stockToConsume = 1;
        public bool resetCooldownTimerOnUse, fullRestockOnAssign = true, dontAllowPastMaxStocks, beginSkillCooldownOnSkillEnd, cancelSprintingOnActivation = true, forceSprintDuringState, isCombatSkill = true, mustKeyPress;
    }

    public class SkillFamily : ScriptableObject
    {
        public Variant[] variants = new Variant[0];
        public uint defaultVariantIndex;
        public SkillDef defaultSkillDef => variants.Length > defaultVariantIndex ? variants[defaultVariantIndex].skillDef : null;

        [Serializable]
        public struct Variant
        {
            public SkillDef skillDef;
            public UnlockableDef unlockableDef;
            public ViewablesCatalog.Node viewableNode;
        }
    }
}

namespace EntityStates
{
    public enum InterruptPriority { Any, Skill, PrioritySkill, Pain, Stun, Frozen, Vehicle, Death }

    [Serializable]
    public struct SerializableEntityStateType
    {
        public string _typeName;
        public SerializableEntityStateType(Type stateType) { _typeName = stateType?.AssemblyQualifiedName ?? ""; }
        /// <summary>The state type named; found in any loaded assembly when the plain lookup fails.</summary>
        public Type stateType
        {
            get => string.IsNullOrEmpty(_typeName) ? null : Type.GetType(_typeName) ?? FindLoaded(_typeName);
            set => _typeName = value?.AssemblyQualifiedName ?? "";
        }
        static Type FindLoaded(string name)
        {
            var plain = name.Split(',')[0].Trim();
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(plain, false)).FirstOrDefault(t => t != null);
        }
    }
}

namespace RoR2
{
    public enum ItemDisplayRuleType { ParentedPrefab, LimbMask }
    [Flags] public enum LimbFlags { None = 0, Head = 1, RightArm = 2, LeftArm = 4, RightCalf = 8, LeftCalf = 16 }

    [Serializable]
    public struct ItemDisplayRule
    {
        public ItemDisplayRuleType ruleType;
        public GameObject followerPrefab;
        public string childName;
        public Vector3 localPos, localAngles, localScale;
        public LimbFlags limbMask;
    }
}

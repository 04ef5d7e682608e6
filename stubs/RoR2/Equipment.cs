// Stand-in for the game's equipment use (EquipmentSlot: stock, cooldown, execute), effect spawning,
// hurt states (SetStateOnHurt), Acrid's damage type passive, and the game's own content defs by name.
using System;
using System.Linq;
using EntityStates;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public partial class EquipmentSlot : NetworkBehaviour
    {
        /// <summary>What the slot's targeting equipment points at.</summary>
        public struct UserTargetInfo
        {
            public HurtBox hurtBox;
            public GameObject rootObject;
            public Transform transformToIndicateAt;
            public UserTargetInfo(HurtBox source)
            {
                hurtBox = source;
                rootObject = source && source.healthComponent ? source.healthComponent.gameObject : null;
                transformToIndicateAt = source ? source.transform : null;
            }
        }

        public static event Action<EquipmentSlot, EquipmentIndex> onServerEquipmentActivated;
        public int stock = 1;
        public int maxStock = 1;
        public float cooldownTimer;
        public Indicator targetIndicator;
        EquipmentIndex lastEquipmentIndex = EquipmentIndex.None;

        public CharacterBody characterBody => GetComponent<CharacterBody>();
        public Inventory inventory => characterBody ? characterBody.inventory : null;
        public EquipmentIndex equipmentIndex => inventory ? inventory.currentEquipmentIndex : EquipmentIndex.None;

        public void Awake() => targetIndicator = new Indicator(gameObject, null);

        /// <summary>Recharges stock on the equipment's cooldown; the activate button asks to execute.</summary>
        public void FixedUpdate()
        {
            if (equipmentIndex != lastEquipmentIndex) { lastEquipmentIndex = equipmentIndex; stock = maxStock; cooldownTimer = 0; }
            if (NetworkServer.active && stock < maxStock)
            {
                cooldownTimer -= Time.fixedDeltaTime;
                if (cooldownTimer <= 0)
                {
                    stock++;
                    if (stock < maxStock) cooldownTimer += EquipmentCooldown();
                }
            }
            var input = characterBody ? characterBody.inputBank : null;
            if (input && input.activateEquipment.justPressed) CallCmdExecuteIfReady();
        }

        float EquipmentCooldown() => (EquipmentCatalog.GetEquipmentDef(equipmentIndex)?.cooldown ?? 0f) * (characterBody ? characterBody.cooldownScale : 1f);

        /// <summary>The client's request to the server to use the equipment (in process: at once).</summary>
        public void CallCmdExecuteIfReady() => CmdExecuteIfReady();
        public void CmdExecuteIfReady() => ExecuteIfReady();

        /// <summary>Uses the equipment if it has stock; a used charge starts the cooldown.</summary>
        public bool ExecuteIfReady()
        {
            if (equipmentIndex == EquipmentIndex.None || stock <= 0) return false;
            var def = EquipmentCatalog.GetEquipmentDef(equipmentIndex);
            // In this stub PerformEquipmentAction always returns false, so a press returns true
            // without spending stock, starting a cooldown or raising onServerEquipmentActivated.
            // In the game, the equipment's effect runs here and its result decides whether the
            // charge is used.
            if (!PerformEquipmentAction(def)) return true;
            if (stock >= maxStock) cooldownTimer = EquipmentCooldown();
            stock--;
            onServerEquipmentActivated?.Invoke(this, equipmentIndex);
            return true;
        }

        /// <summary>The equipment's own effect; the game's equipment are not in this stand-in, so none acts.</summary>
        public bool PerformEquipmentAction(EquipmentDef equipmentDef) => false;
    }

    /// <summary>Spawns effect prefabs: a copy at the effect's place, carrying its data; it goes after a while.</summary>
    public static class EffectManager
    {
        public static float effectLifetime = 10f;

        public static void SpawnEffect(GameObject effectPrefab, EffectData effectData, bool transmit)
        {
            if (!effectPrefab || effectData == null) return;
            // The transmit argument is ignored in this stub, so the effect exists only in this
            // process. In the game, a transmitted effect is also sent to the clients.
            var go = UnityEngine.Object.Instantiate(effectPrefab, effectData.origin, effectData.rotation);
            var effectComponent = go.GetComponent<EffectComponent>();
            if (effectComponent)
            {
                effectComponent.effectData = effectData.Clone();
                if (effectComponent.applyScale) go.transform.localScale = Vector3.one * effectData.scale;
                var parent = effectData.rootObject ? effectData.rootObject.transform : null;
                if (parent && effectComponent.parentToReferencedTransform) go.transform.SetParent(parent, true);
            }
            // Every effect here is destroyed after the fixed effectLifetime. In the game, the
            // effect prefab's own components decide how long it lasts.
            UnityEngine.Object.Destroy(go, effectLifetime);
        }

        public static void SimpleImpactEffect(GameObject effectPrefab, Vector3 hitPos, Vector3 normal, bool transmit) =>
            SpawnEffect(effectPrefab, new EffectData { origin = hitPos, rotation = normal == Vector3.zero ? Quaternion.identity : Util.QuaternionSafeLookRotation(normal) }, transmit);

        /// <summary>An effect at the named muzzle of the object's model (or at the object).</summary>
        public static void SimpleMuzzleFlash(GameObject effectPrefab, GameObject obj, string muzzleName, bool transmit)
        {
            if (!obj) return;
            var model = obj.GetComponent<ModelLocator>();
            var locator = model && model.modelTransform ? model.modelTransform.GetComponent<ChildLocator>() : obj.GetComponent<ChildLocator>();
            var muzzle = locator ? locator.FindChild(muzzleName) : null;
            var at = muzzle ? muzzle : obj.transform;
            SpawnEffect(effectPrefab, new EffectData { origin = at.position, rotation = at.rotation, rootObject = obj }, transmit);
        }
    }

    /// <summary>Puts a body into a hurt state: frozen or stunned in place through its body state machine.</summary>
    public class SetStateOnHurt : NetworkBehaviour
    {
        public EntityStateMachine targetStateMachine;
        public EntityStateMachine[] idleStateMachine = new EntityStateMachine[0];
        public bool canBeStunned = true, canBeFrozen = true;

        public void Start() { if (!targetStateMachine) targetStateMachine = EntityStateMachine.FindByCustomName(gameObject, "Body"); }

        public void SetFrozen(float duration)
        {
            if (canBeFrozen) Hold(duration, InterruptPriority.Frozen);
        }
        public void SetStun(float duration)
        {
            if (canBeStunned) Hold(duration, InterruptPriority.Stun);
        }
        public void SetShock(float duration) => SetStun(duration);

        void Hold(float duration, InterruptPriority priority)
        {
            if (!targetStateMachine) Start();
            if (!targetStateMachine) return;
            // The stub puts every hurt state into FrozenState, so SetStun and SetShock freeze the
            // body too. In the game, stun and shock enter their own StunState and ShockState.
            targetStateMachine.SetInterruptState(new FrozenState { freezeDuration = duration }, priority);
            foreach (var machine in idleStateMachine) if (machine) machine.SetNextState(new Idle());
        }
    }

    /// <summary>Acrid's passive: poison, or blight with the blight passive chosen.</summary>
    public class CrocoDamageTypeController : MonoBehaviour
    {
        public SkillDef poisonSkillDef, blightSkillDef;
        public GenericSkill passiveSkillSlot;
        public DamageType GetDamageType()
        {
            if (passiveSkillSlot)
            {
                if (passiveSkillSlot.skillDef == poisonSkillDef) return DamageType.PoisonOnHit;
                if (passiveSkillSlot.skillDef == blightSkillDef) return DamageType.BlightOnHit;
            }
            return DamageType.Generic;
        }
    }

    public static partial class Util
    {
        public static Quaternion QuaternionSafeLookRotation(Vector3 forward) => QuaternionSafeLookRotation(forward, Vector3.up);
        public static Quaternion QuaternionSafeLookRotation(Vector3 forward, Vector3 upwards) =>
            forward.sqrMagnitude < 1e-10f ? Quaternion.identity : Quaternion.LookRotation(forward, upwards);
        public static Vector3 GetCorePosition(GameObject bodyObject)
        {
            if (!bodyObject) return Vector3.zero;
            var body = bodyObject.GetComponent<CharacterBody>();
            return body ? body.corePosition : bodyObject.transform.position;
        }
        public static CharacterBody HurtBoxColliderToBody(Collider collider)
        {
            var hurtBox = collider ? collider.GetComponent<HurtBox>() : null;
            return hurtBox && hurtBox.healthComponent ? hurtBox.healthComponent.body : null;
        }
    }

    /// <summary>The base game's content defs, by name from the game's asset file.</summary>
    public static class RoR2Content
    {
        static T Def<T>(string path) where T : UnityEngine.Object => AssetCatalog.Find<T>(path);

        public static class Items
        {
            public static ItemDef BoostDamage = Def<ItemDef>("ItemDefs/BoostDamage"), BoostHp = Def<ItemDef>("ItemDefs/BoostHp"),
                ShieldOnly = Def<ItemDef>("ItemDefs/ShieldOnly"), Pearl = Def<ItemDef>("ItemDefs/Pearl"), ShinyPearl = Def<ItemDef>("ItemDefs/ShinyPearl"),
                Knurl = Def<ItemDef>("ItemDefs/Knurl"), Infusion = Def<ItemDef>("ItemDefs/Infusion"), CutHp = Def<ItemDef>("ItemDefs/CutHp"),
                InvadingDoppelganger = Def<ItemDef>("ItemDefs/InvadingDoppelganger");
        }

        public static class Buffs
        {
            public static BuffDef AffixBlue = Def<BuffDef>("BuffDefs/AffixBlue"), Cloak = Def<BuffDef>("BuffDefs/Cloak"), CloakSpeed = Def<BuffDef>("BuffDefs/CloakSpeed"),
                CrocoRegen = Def<BuffDef>("BuffDefs/CrocoRegen"),
                VoidFogMild = Def<BuffDef>("BuffDefs/VoidFogMild"), Slow60 = Def<BuffDef>("BuffDefs/Slow60"), Slow80 = Def<BuffDef>("BuffDefs/Slow80"),
                ClayGoo = Def<BuffDef>("BuffDefs/ClayGoo"), Cripple = Def<BuffDef>("BuffDefs/Cripple"), Bleeding = Def<BuffDef>("BuffDefs/Bleeding"),
                OnFire = Def<BuffDef>("BuffDefs/OnFire"), Poisoned = Def<BuffDef>("BuffDefs/Poisoned"), Blight = Def<BuffDef>("BuffDefs/Blight"),
                SuperBleed = Def<BuffDef>("BuffDefs/SuperBleed");
        }

        public static class Elites
        {
            public static EliteDef Fire = Def<EliteDef>("EliteDefs/Fire"), FireHonor = Def<EliteDef>("EliteDefs/FireHonor"),
                Lightning = Def<EliteDef>("EliteDefs/Lightning"), Poison = Def<EliteDef>("EliteDefs/Poison");
        }
    }

    public static partial class DLC1Content
    {
        public static partial class Buffs
        {
            public static BuffDef StrongerBurn = AssetCatalog.Find<BuffDef>("BuffDefs/StrongerBurn"), Fracture = AssetCatalog.Find<BuffDef>("BuffDefs/Fracture");
        }
    }
}

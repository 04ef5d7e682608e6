// Stand-in for the game's bodies in combat: timed buffs driven by frames, out-of-combat/danger timers,
// hurt boxes, elite state; inventories' copy members; masters' deployables; effect data references.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

namespace RoR2
{
    public partial class CharacterBody
    {
        [Flags]
        public enum BodyFlags : uint
        {
            None = 0, IgnoreFallDamage = 1, Mechanical = 2, Masterless = 4, ImmuneToGoo = 8, ImmuneToExecutes = 16, SprintAnyDirection = 32,
            ResistantToAOE = 64, HasBackstabPassive = 128, ImmuneToVoidDeath = 256, Void = 512, OverheatImmune = 1024,
        }

        /// <summary>A buff stack that runs out: one per stack of a stacking buff, one per buff otherwise.</summary>
        public class TimedBuff { public BuffIndex buffIndex; public float timer, totalDuration; }

        public BodyFlags bodyFlags;
        public HullClassification hullClassification;
        public bool isBoss;
        public Texture portraitIcon;
        public readonly List<TimedBuff> timedBuffs = new List<TimedBuff>();
        public float outOfCombatStopwatch, outOfDangerStopwatch;
        public bool statsDirty;
        public bool outOfCombat => outOfCombatStopwatch >= 5f;
        public bool outOfDanger => outOfDangerStopwatch >= 7f;
        public bool isElite => buffs.Length > 0 && BuffCatalog.buffDefs.Any(d => d.isElite && GetBuffCount(d.buffIndex) > 0);
        public EquipmentSlot equipmentSlot => GetComponent<EquipmentSlot>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public NetworkIdentity networkIdentity => GetComponent<NetworkIdentity>();
        public HurtBoxGroup hurtBoxGroup => (modelLocator && modelLocator.modelTransform ? modelLocator.modelTransform.GetComponentInChildren<HurtBoxGroup>() : null) ?? GetComponentInChildren<HurtBoxGroup>();
        public HurtBox mainHurtBox
        {
            get
            {
                var group = hurtBoxGroup;
                if (group && group.mainHurtBox) return group.mainHurtBox;
                return GetComponentsInChildren<HurtBox>().FirstOrDefault(h => h.isBullseye) ?? GetComponentInChildren<HurtBox>();
            }
        }

        /// <summary>A body needs something to be hit on: one without hurt boxes gets a bullseye on its root.</summary>
        public void EnsureHurtBox()
        {
            var hc = healthComponent;
            if (!hc) return;
            var boxes = GetComponentsInChildren<HurtBox>(true);
            foreach (var box in boxes) if (!box.healthComponent) box.healthComponent = hc;
            if (boxes.Length > 0) return;
            var hurtBox = gameObject.AddComponent<HurtBox>();
            hurtBox.healthComponent = hc;
            hurtBox.isBullseye = true;
            if (!hurtBox.enabled) return;
            hurtBox.OnDisable();
            hurtBox.OnEnable();
        }

        public void FixedUpdate()
        {
            float dt = Time.fixedDeltaTime;
            outOfCombatStopwatch += dt;
            outOfDangerStopwatch += dt;
            if (NetworkServer.active) UpdateTimedBuffs(dt);
            if (statsDirty) RecalculateStats();
        }

        int ItemCount(ItemDef itemDef) => inventory ? inventory.GetItemCount(itemDef) : 0;

        /// <summary>The base game's own items and buffs, as stat changes on top of the mods' ones.</summary>
        public void AddGameStatEffects(R2API.RecalculateStatsAPI.StatHookEventArgs args)
        {
            // Only these base-game items and buffs change stats in this stub; the game's own stat
            // code also covers many more items.
            args.baseHealthAdd += 40f * ItemCount(RoR2Content.Items.Knurl) + (ItemCount(RoR2Content.Items.Infusion) > 0 ? inventory.infusionBonus : 0u);
            args.baseRegenAdd += 1.6f * ItemCount(RoR2Content.Items.Knurl);
            args.healthMultAdd += 0.1f * (ItemCount(RoR2Content.Items.BoostHp) + ItemCount(RoR2Content.Items.Pearl) + ItemCount(RoR2Content.Items.ShinyPearl));
            args.damageMultAdd += 0.1f * ItemCount(RoR2Content.Items.BoostDamage);
            if (HasBuff(RoR2Content.Buffs.Slow60)) args.moveSpeedReductionMultAdd += 0.6f;
            if (HasBuff(RoR2Content.Buffs.Slow80)) args.moveSpeedReductionMultAdd += 0.8f;
            if (HasBuff(RoR2Content.Buffs.ClayGoo)) args.moveSpeedReductionMultAdd += 0.5f;
            if (HasBuff(RoR2Content.Buffs.Cripple)) { args.moveSpeedReductionMultAdd += 0.5f; args.armorAdd -= 20f; }
            if (HasBuff(RoR2Content.Buffs.CloakSpeed)) args.moveSpeedMultAdd += 0.4f;
        }

        /// <summary>Items that reshape health once it is computed: halving, the invader's boost, all health as shield; and regeneration buffs.</summary>
        public void ApplyGameHealthEffects()
        {
            maxHealth /= ItemCount(RoR2Content.Items.CutHp) + 1f;
            if (ItemCount(RoR2Content.Items.InvadingDoppelganger) > 0) maxHealth *= 10f;
            if (ItemCount(RoR2Content.Items.ShieldOnly) > 0) { maxShield += maxHealth; maxHealth = 1f; }
            regen += 0.1f * maxHealth * GetBuffCount(RoR2Content.Buffs.CrocoRegen);
        }

        public void OnTakeDamageServer() { outOfCombatStopwatch = 0; outOfDangerStopwatch = 0; }
        public void OnDealDamageServer() => outOfCombatStopwatch = 0;
        public void MarkAllStatsDirty() => statsDirty = true;
        public bool RollCrit() => Util.CheckRoll(crit, master);

        void UpdateTimedBuffs(float dt)
        {
            for (int i = timedBuffs.Count - 1; i >= 0; i--)
            {
                if (i >= timedBuffs.Count) continue;
                var t = timedBuffs[i];
                t.timer -= dt;
                if (t.timer > 0) continue;
                timedBuffs.Remove(t);
                if (GetBuffCount(t.buffIndex) > 0) RemoveBuff(t.buffIndex);
            }
        }

        public void AddTimedBuff(BuffDef buffDef, float duration) { if (buffDef) AddTimedBuff(buffDef.buffIndex, duration); }
        public void AddTimedBuff(BuffIndex buffType, float duration) => AddTimedBuffStack(buffType, duration, int.MaxValue);
        /// <summary>As AddTimedBuff, but a stacking buff at maxStacks refreshes its shortest stack instead of growing.</summary>
        public void AddTimedBuff(BuffDef buffDef, float duration, int maxStacks) { if (buffDef) AddTimedBuffStack(buffDef.buffIndex, duration, maxStacks); }

        void AddTimedBuffStack(BuffIndex buffType, float duration, int maxStacks)
        {
            if (!NetworkServer.active || buffType < 0) return;
            var def = BuffCatalog.GetBuffDef(buffType);
            var own = timedBuffs.Where(t => t.buffIndex == buffType).ToList();
            if (def && !def.canStack)
            {
                if (own.Count > 0 && HasBuff(buffType)) { own[0].timer = Mathf.Max(own[0].timer, duration); own[0].totalDuration = duration; return; }
                timedBuffs.RemoveAll(t => t.buffIndex == buffType);
                timedBuffs.Add(new TimedBuff { buffIndex = buffType, timer = duration, totalDuration = duration });
                if (!HasBuff(buffType)) AddBuff(buffType);
                return;
            }
            if (GetBuffCount(buffType) >= maxStacks && own.Count > 0)
            {
                var shortest = own.OrderBy(t => t.timer).First();
                shortest.timer = duration;
                shortest.totalDuration = duration;
                return;
            }
            timedBuffs.Add(new TimedBuff { buffIndex = buffType, timer = duration, totalDuration = duration });
            AddBuff(buffType);
        }

        public void RemoveOldestTimedBuff(BuffDef buffDef) { if (buffDef) RemoveOldestTimedBuff(buffDef.buffIndex); }
        public void RemoveOldestTimedBuff(BuffIndex buffType)
        {
            var oldest = timedBuffs.Where(t => t.buffIndex == buffType).OrderBy(t => t.timer).FirstOrDefault();
            if (oldest == null) return;
            timedBuffs.Remove(oldest);
            if (GetBuffCount(buffType) > 0) RemoveBuff(buffType);
        }
    }

    public partial class Inventory
    {
        public uint infusionBonus;
        public readonly List<ItemIndex> itemAcquisitionOrder = new List<ItemIndex>();

        /// <summary>Makes this inventory hold the other's counts of the items the filter lets through (others go to zero).</summary>
        public void CopyItemsFrom(Inventory other) => CopyItemsFrom(other, _ => true);
        public void CopyItemsFrom(Inventory other, Func<ItemIndex, bool> filter)
        {
            if (!other) return;
            int n = Math.Max(Math.Max(itemStacks.Length, other.itemStacks.Length), ItemCatalog.itemCount);
            if (itemStacks.Length < n) Array.Resize(ref itemStacks, n);
            for (int i = 0; i < n; i++) itemStacks[i] = filter((ItemIndex)i) ? other.GetItemCount((ItemIndex)i) : 0;
            itemAcquisitionOrder.Clear();
            itemAcquisitionOrder.AddRange(other.itemAcquisitionOrder.Where(i => GetItemCount(i) > 0));
            for (int i = 0; i < n; i++) if (itemStacks[i] > 0 && !itemAcquisitionOrder.Contains((ItemIndex)i)) itemAcquisitionOrder.Add((ItemIndex)i);
            HandleInventoryChanged();
        }

        /// <summary>Adds the other's counts of the items the filter lets through (read before adding, so an inventory can add itself).</summary>
        public void AddItemsFrom(Inventory other, Func<ItemIndex, bool> filter)
        {
            if (!other) return;
            var counts = other.itemStacks.ToArray();
            if (itemStacks.Length < counts.Length) Array.Resize(ref itemStacks, counts.Length);
            for (int i = 0; i < counts.Length; i++)
            {
                if (counts[i] <= 0 || !filter((ItemIndex)i)) continue;
                if (itemStacks[i] == 0) itemAcquisitionOrder.Add((ItemIndex)i);
                itemStacks[i] += counts[i];
            }
            HandleInventoryChanged();
        }
        public void SetEquipmentIndex(EquipmentIndex newEquipmentIndex)
        {
            if (currentEquipmentIndex == newEquipmentIndex) return;
            currentEquipmentIndex = newEquipmentIndex;
            HandleInventoryChanged();
        }
    }

    public enum DeployableSlot
    {
        EngiMine, EngiTurret, BeetleGuardAlly, EngiBubbleShield, LoaderPylon, EngiSpiderMine, RoboBallMini, ParentPodAlly, ParentAlly,
        PowerWard, CrippleWard, DeathProjectile, RoboBallRedBuddy, RoboBallGreenBuddy, GummyClone, PrimarySkillShuriken, LunarSunBomb,
        VendingMachine, VoidMegaCrabItem, DroneWeaponsDrone, MinorConstructOnKill, CaptainSupplyDrop, None,
    }

    /// <summary>Something a master has placed (turret, mine, ally); undeploying runs onUndeploy.</summary>
    public class Deployable : MonoBehaviour
    {
        public CharacterMaster ownerMaster;
        public UnityEvent onUndeploy = new UnityEvent();
        public void OnDestroy() { if (ownerMaster) ownerMaster.RemoveDeployable(this); }
    }

    public partial class CharacterMaster
    {
        public struct DeployableInfo { public Deployable deployable; public DeployableSlot slot; }
        public List<DeployableInfo> deployablesList;
        public uint money;
        public UnityEvent onBodyDeath = new UnityEvent();
        /// <summary>Same-slot limits of slots added by mods: (master, multiplier) to limit.</summary>
        public static readonly Dictionary<DeployableSlot, Func<CharacterMaster, int, int>> customDeployableSlotLimits = new Dictionary<DeployableSlot, Func<CharacterMaster, int, int>>();

        public void OnEnable() { if (!readOnlyInstancesList.Contains(this)) readOnlyInstancesList.Add(this); }
        public void OnDisable() => readOnlyInstancesList.Remove(this);

        /// <summary>Runs when the master's inventory changes; the body follows.</summary>
        public void OnInventoryChanged()
        {
            var body = GetBody();
            if (body) body.OnInventoryChanged();
        }

        public void OnBodyDeath(CharacterBody body) => onBodyDeath?.Invoke();

        public int GetDeployableSameSlotLimit(DeployableSlot slot)
        {
            if (customDeployableSlotLimits.TryGetValue(slot, out var limit)) return limit(this, 1);
            switch (slot)
            {
                case DeployableSlot.EngiMine: case DeployableSlot.EngiSpiderMine: return 4;
                case DeployableSlot.EngiTurret: return 2;
                case DeployableSlot.PowerWard: case DeployableSlot.CrippleWard: case DeployableSlot.LoaderPylon: return 3;
                default: return 1;
            }
        }

        public int GetDeployableCount(DeployableSlot slot) => deployablesList == null ? 0 : deployablesList.Count(d => d.slot == slot && d.deployable);

        /// <summary>Keeps the deployable; past the slot's limit the oldest one of that slot is undeployed.</summary>
        public void AddDeployable(Deployable deployable, DeployableSlot slot)
        {
            if (!deployable) return;
            deployablesList ??= new List<DeployableInfo>();
            deployable.ownerMaster = this;
            deployablesList.Add(new DeployableInfo { deployable = deployable, slot = slot });
            int limit = GetDeployableSameSlotLimit(slot);
            while (GetDeployableCount(slot) > limit)
            {
                var oldest = deployablesList.First(d => d.slot == slot && d.deployable);
                deployablesList.Remove(oldest);
                oldest.deployable.ownerMaster = null;
                oldest.deployable.onUndeploy?.Invoke();
            }
        }

        public void RemoveDeployable(Deployable deployable)
        {
            if (deployablesList == null || !deployable) return;
            deployablesList.RemoveAll(d => d.deployable == deployable || !d.deployable);
            if (deployable.ownerMaster == this) deployable.ownerMaster = null;
        }

        /// <summary>Kills the body and ends the master, so it does not come back.</summary>
        public void TrueKill() => TrueKill(null, null, DamageType.Generic);
        public void TrueKill(GameObject killerOverride, GameObject inflictorOverride = null, DamageType damageType = DamageType.Generic)
        {
            var body = GetBody();
            if (body && body.healthComponent) body.healthComponent.Suicide(killerOverride, inflictorOverride, damageType);
            Destroy(gameObject);
        }
    }

    public partial class EffectData
    {
        public Vector3 start;
        public HurtBox hurtBoxReference;
        public void SetHurtBoxReference(HurtBox hurtBox) => hurtBoxReference = hurtBox;
    }
}

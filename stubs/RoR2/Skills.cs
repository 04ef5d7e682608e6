// Stand-in for the game's skills: GenericSkill (stock, recharge, overrides, execution into its state machine),
// SkillLocator, SkillDef's behaviour, SteppedSkillDef, and the body's skill events.
using System;
using System.Collections.Generic;
using System.Linq;
using EntityStates;
using RoR2.Skills;
using UnityEngine;

namespace RoR2
{
    public enum SkillSlot { None = -1, Primary, Secondary, Utility, Special }

    public partial class GenericSkill
    {
        public enum SkillOverridePriority { Default, Loadout, Upgrade, Network, Replacement, Contextual }
        public struct SkillOverride { public object source; public SkillDef skillDef; public SkillOverridePriority priority; }

        /// <summary>The slot's own skill (the family's default unless a loadout chose another).</summary>
        public SkillDef baseSkill;
        readonly List<SkillOverride> skillOverrides = new List<SkillOverride>();
        SkillDef currentSkillDef;
        bool assigned;

        public SkillDef defaultSkillDef => skillFamily ? skillFamily.defaultSkillDef : null;
        /// <summary>The skill in effect: the strongest override, else the slot's own skill. Setting it sets the slot's own skill.</summary>
        public SkillDef skillDef
        {
            get { if (!assigned) RefreshSkill(); return currentSkillDef; }
            set { baseSkill = value; RefreshSkill(); }
        }
        public SkillDef.BaseSkillInstanceData skillInstanceData { get; set; }
        public event Action<GenericSkill> onSkillChanged;
        public CharacterBody characterBody => GetComponent<CharacterBody>();
        public EntityStateMachine stateMachine { get; set; }

        public int stock { get; set; }
        public int bonusStockFromBody;
        public float rechargeStopwatch;
        public int maxStock => skillDef ? Math.Max(0, skillDef.GetMaxStock(this) + bonusStockFromBody) : 0;
        public int rechargeStock => skillDef ? skillDef.GetRechargeStock(this) : 1;
        public float baseRechargeInterval => skillDef ? skillDef.GetRechargeInterval(this) : 0f;
        /// <summary>The recharge time after the body's cooldown scale and flat reduction (at least 0.5 s when there is one).</summary>
        public float finalRechargeInterval
        {
            get
            {
                var body = characterBody;
                float interval = baseRechargeInterval;
                if (interval <= 0f) return 0f;
                // In this stub the cooldown scale and flat reduction are read from the body, and
                // the 0.5 s floor can raise a short base interval: 0.2 s becomes 0.5 s. In the
                // game, the slot keeps its own cooldownScale and flatCooldownReduction, and the
                // result is also capped at baseRechargeInterval, so a 0.2 s skill stays at 0.2 s.
                return Mathf.Max(0.5f, interval * (body ? body.cooldownScale : 1f) - (body ? body.cooldownReduction : 0f));
            }
        }
        public bool beginSkillCooldownOnSkillEnd => skillDef && skillDef.beginSkillCooldownOnSkillEnd;
        public bool mustKeyPress => skillDef && skillDef.mustKeyPress;
        public SerializableEntityStateType activationState => skillDef ? skillDef.activationState : default;
        public string skillNameToken => skillDef ? skillDef.skillNameToken : "";

        public void Awake()
        {
            if (!baseSkill) baseSkill = defaultSkillDef;
            RefreshSkill();
        }
        public void Start() { if (currentSkillDef) stateMachine = EntityStateMachine.FindByCustomName(gameObject, currentSkillDef.activationStateMachineName); }
        public void FixedUpdate() { if (skillDef) skillDef.OnFixedUpdate(this, Time.fixedDeltaTime); }
        public void OnDestroy() { if (currentSkillDef) currentSkillDef.OnUnassigned(this); }

        /// <summary>Puts the strongest override (the latest among equals), or the slot's own skill, into effect.</summary>
        public void RefreshSkill()
        {
            assigned = true;
            var best = skillOverrides.Count == 0 ? (baseSkill ? baseSkill : defaultSkillDef)
                : skillOverrides.Select((o, i) => (o, i)).OrderBy(p => p.o.priority).ThenBy(p => p.i).Last().o.skillDef;
            if (best == currentSkillDef) return;
            if (currentSkillDef) currentSkillDef.OnUnassigned(this);
            currentSkillDef = best;
            skillInstanceData = null;
            if (best)
            {
                stateMachine = EntityStateMachine.FindByCustomName(gameObject, best.activationStateMachineName);
                skillInstanceData = best.OnAssigned(this);
                if (best.fullRestockOnAssign) { stock = maxStock; rechargeStopwatch = 0f; }
                else stock = Mathf.Clamp(stock, 0, maxStock);
            }
            onSkillChanged?.Invoke(this);
        }

        public void SetSkillOverride(object source, SkillDef skillDef, SkillOverridePriority priority)
        {
            if (skillOverrides.Any(o => o.source == source && o.skillDef == skillDef && o.priority == priority)) return;
            skillOverrides.Add(new SkillOverride { source = source, skillDef = skillDef, priority = priority });
            RefreshSkill();
        }
        public void UnsetSkillOverride(object source, SkillDef skillDef, SkillOverridePriority priority)
        {
            int i = skillOverrides.FindIndex(o => o.source == source && o.skillDef == skillDef && o.priority == priority);
            if (i < 0) return;
            skillOverrides.RemoveAt(i);
            RefreshSkill();
        }

        public bool IsReady() => skillDef && skillDef.IsReady(this);
        public bool CanExecute() => skillDef && skillDef.CanExecute(this);
        /// <summary>Starts the skill's state on its state machine when it can; true when it did.</summary>
        public bool ExecuteIfReady()
        {
            if (!CanExecute()) return false;
            OnExecute();
            return true;
        }
        public void OnExecute() => skillDef.OnExecute(this);

        /// <summary>Moves the recharge on by dt seconds, restocking each time a full interval has passed.</summary>
        public void RunRecharge(float dt)
        {
            if (stock >= maxStock) { rechargeStopwatch = 0f; return; }
            rechargeStopwatch += dt;
            float interval = finalRechargeInterval;
            while (stock < maxStock && rechargeStopwatch >= interval)
            {
                stock = Math.Min(maxStock, stock + Math.Max(1, rechargeStock));
                rechargeStopwatch = interval > 0f ? rechargeStopwatch - interval : 0f;
            }
            if (stock >= maxStock) rechargeStopwatch = 0f;
        }
        public void DeductStock(int count) => stock = Math.Max(0, stock - count);
        public void AddOneStock() => stock++;
        public void RemoveAllStocks() { stock = 0; rechargeStopwatch = 0f; }
        public void Reset() { stock = maxStock; rechargeStopwatch = 0f; }
    }

    /// <summary>Finds the body's skill slots.</summary>
    public class SkillLocator : MonoBehaviour
    {
        public GenericSkill primary, secondary, utility, special;

        public GenericSkill GetSkill(SkillSlot skillSlot)
        {
            switch (skillSlot)
            {
                case SkillSlot.Primary: return primary;
                case SkillSlot.Secondary: return secondary;
                case SkillSlot.Utility: return utility;
                case SkillSlot.Special: return special;
                default: return null;
            }
        }
        public SkillSlot FindSkillSlot(GenericSkill skill)
        {
            if (!skill) return SkillSlot.None;
            if (skill == primary) return SkillSlot.Primary;
            if (skill == secondary) return SkillSlot.Secondary;
            if (skill == utility) return SkillSlot.Utility;
            if (skill == special) return SkillSlot.Special;
            return SkillSlot.None;
        }
    }

    public partial class CharacterBody
    {
        public SkillLocator skillLocator => GetComponent<SkillLocator>();
        public InputBankTest inputBank => GetComponent<InputBankTest>();
        public CharacterMotor characterMotor => GetComponent<CharacterMotor>();
        public CharacterDirection characterDirection => GetComponent<CharacterDirection>();
        public bool isSprinting { get; set; }
        /// <summary>The aim spread from recent shots (degrees, at most 5); it falls back to 0 over spreadBloomDecayTime.</summary>
        public float spreadBloomAngle
        {
            get => Mathf.Max(0f, bloomAtLastChange - (Time.time - bloomChangeTime) * 5f / Mathf.Max(spreadBloomDecayTime, 1e-3f));
            set { bloomAtLastChange = Mathf.Clamp(value, 0f, 5f); bloomChangeTime = Time.time; }
        }
        float bloomAtLastChange, bloomChangeTime;
        public float spreadBloomDecayTime = 0.45f;
        public event Action<GenericSkill> onSkillActivatedServer;
        public event Action<GenericSkill> onSkillActivatedAuthority;

        public void AddSpreadBloom(float value) => spreadBloomAngle = spreadBloomAngle + value;

        /// <summary>Tells the skill-use listeners that a skill of this body was just used.</summary>
        public void OnSkillActivated(GenericSkill skill)
        {
            if (UnityEngine.Networking.NetworkServer.active) onSkillActivatedServer?.Invoke(skill);
            onSkillActivatedAuthority?.Invoke(skill);
        }
    }
}

namespace RoR2.Skills
{
    public partial class SkillDef
    {
        /// <summary>Per-slot data a skill keeps while assigned.</summary>
        public class BaseSkillInstanceData { }

        public virtual BaseSkillInstanceData OnAssigned(GenericSkill skillSlot) => null;
        public virtual void OnUnassigned(GenericSkill skillSlot) { }
        public virtual int GetMaxStock(GenericSkill skillSlot) => baseMaxStock;
        public virtual int GetRechargeStock(GenericSkill skillSlot) => rechargeStock;
        public virtual float GetRechargeInterval(GenericSkill skillSlot) => baseRechargeInterval;
        public virtual bool HasRequiredStockAndDelay(GenericSkill skillSlot) => skillSlot.stock >= requiredStock;
        public virtual bool IsReady(GenericSkill skillSlot) => HasRequiredStockAndDelay(skillSlot);
        public virtual bool CanExecute(GenericSkill skillSlot) =>
            IsReady(skillSlot) && skillSlot.stateMachine && skillSlot.stateMachine.CanInterruptState(interruptPriority);
        public virtual EntityState InstantiateNextState(GenericSkill skillSlot)
        {
            var state = EntityStateCatalog.InstantiateState(activationState);
            if (state is ISkillState skillState) skillState.activatorSkillSlot = skillSlot;
            return state;
        }

        /// <summary>Puts the skill's state on the machine, spends stock and tells the body.</summary>
        public virtual void OnExecute(GenericSkill skillSlot)
        {
            var state = InstantiateNextState(skillSlot);
            if (state == null || !skillSlot.stateMachine.SetInterruptState(state, interruptPriority)) return;
            var body = skillSlot.characterBody;
            if (cancelSprintingOnActivation && body) body.isSprinting = false;
            if (forceSprintDuringState && body) body.isSprinting = true;
            skillSlot.stock = Math.Max(0, skillSlot.stock - stockToConsume);
            if (resetCooldownTimerOnUse) skillSlot.rechargeStopwatch = 0f;
            if (body) body.OnSkillActivated(skillSlot);
        }

        /// <summary>Recharges the slot, except while a skill that cools down on its end is still in its state.</summary>
        public virtual void OnFixedUpdate(GenericSkill skillSlot, float deltaTime)
        {
            if (beginSkillCooldownOnSkillEnd && skillSlot.stateMachine)
            {
                var machine = skillSlot.stateMachine;
                var type = activationState.stateType;
                if (type != null && ((machine.state != null && machine.state.GetType() == type) || (machine.nextState != null && machine.nextState.GetType() == type))) return;
            }
            skillSlot.RunRecharge(deltaTime);
        }
    }

    /// <summary>A skill whose states take turns: each use hands the next step number to the state.</summary>
    public class SteppedSkillDef : SkillDef
    {
        public int stepCount = 2;

        public interface IStepSetter { void SetStep(int i); }
        public class InstanceData : BaseSkillInstanceData { public int step; }

        public override BaseSkillInstanceData OnAssigned(GenericSkill skillSlot) => new InstanceData();
        public override EntityState InstantiateNextState(GenericSkill skillSlot)
        {
            var state = base.InstantiateNextState(skillSlot);
            if (state is IStepSetter setter && skillSlot.skillInstanceData is InstanceData data) setter.SetStep(data.step);
            return state;
        }
        public override void OnExecute(GenericSkill skillSlot)
        {
            base.OnExecute(skillSlot);
            if (skillSlot.skillInstanceData is InstanceData data) data.step = stepCount > 0 ? (data.step + 1) % stepCount : 0;
        }
    }
}

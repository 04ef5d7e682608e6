// Stand-in for the game's entity states and their machines: EntityState, BaseState, BaseSkillState, the few
// stock states the mods use or name, EntityStateMachine (runs its state from its own frame calls),
// NetworkStateMachine, EntityStateCatalog and CharacterDeathBehavior (a killed body's death state).
using System;
using System.Collections.Generic;
using System.Linq;
using RoR2;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.Networking;

namespace EntityStates
{
    /// <summary>One state of an EntityStateMachine; the machine calls OnEnter, FixedUpdate, Update and OnExit.</summary>
    public class EntityState
    {
        public EntityStateMachine outer;
        public float fixedAge;
        public float age;

        public GameObject gameObject => outer ? outer.gameObject : null;
        public Transform transform => outer ? outer.transform : null;
        public bool isAuthority => outer && outer.hasAuthority;
        public CharacterBody characterBody => GetComponent<CharacterBody>();
        public HealthComponent healthComponent => GetComponent<HealthComponent>();
        public TeamComponent teamComponent => GetComponent<TeamComponent>();
        public SkillLocator skillLocator => GetComponent<SkillLocator>();
        public InputBankTest inputBank => GetComponent<InputBankTest>();
        public CharacterMotor characterMotor => GetComponent<CharacterMotor>();
        public CharacterDirection characterDirection => GetComponent<CharacterDirection>();
        public ModelLocator modelLocator => GetComponent<ModelLocator>();

        public virtual void OnEnter() { }
        public virtual void OnExit() { }
        public virtual void FixedUpdate() => fixedAge += Time.fixedDeltaTime;
        public virtual void Update() => age += Time.deltaTime;
        public virtual InterruptPriority GetMinimumInterruptPriority() => InterruptPriority.Any;
        public virtual void ModifyNextState(EntityState nextState) { }

        public T GetComponent<T>() => outer ? outer.GetComponent<T>() : default;
        public static void Destroy(UnityEngine.Object obj) => UnityEngine.Object.Destroy(obj);

        public Transform GetModelTransform() => modelLocator ? modelLocator.modelTransform : null;
        public Animator GetModelAnimator() { var t = GetModelTransform(); return t ? t.GetComponent<Animator>() : null; }
        public ChildLocator GetModelChildLocator() { var t = GetModelTransform(); return t ? t.GetComponent<ChildLocator>() : null; }
        public Transform FindModelChild(string childName) { var c = GetModelChildLocator(); return c ? c.FindChild(childName) : null; }
        public TeamIndex GetTeam() => teamComponent ? teamComponent.teamIndex : TeamIndex.Neutral;

        // Animation is visual only: these hold nothing.
        public void PlayAnimation(string layerName, string animationStateName) { }
        public void PlayAnimation(string layerName, string animationStateName, string playbackRateParam, float duration, float transition = 0f) { }
        public override string ToString() => GetType().FullName;
    }

    /// <summary>A state that reads the body's stats on entry.</summary>
    public class BaseState : EntityState
    {
        public float attackSpeedStat = 1f, damageStat, critStat, moveSpeedStat;
        public bool isGrounded => characterMotor && characterMotor.isGrounded;

        public override void OnEnter()
        {
            base.OnEnter();
            var body = characterBody;
            if (!body) return;
            attackSpeedStat = body.attackSpeed;
            damageStat = body.damage;
            critStat = body.crit;
            moveSpeedStat = body.moveSpeed;
        }

        /// <summary>The body's aim: from the input bank when there is one, else forward from the object.</summary>
        public Ray GetAimRay()
        {
            if (inputBank) return inputBank.GetAimRay();
            return new Ray(transform.position, transform.forward);
        }
        public bool RollCrit() => Util.CheckRoll(critStat, characterBody ? characterBody.master : null);
        public void StartAimMode(Ray aimRay, float duration = 2f, bool snap = false)
        {
            if (characterDirection) characterDirection.forward = aimRay.direction;
        }
        public void AddRecoil(float verticalMin, float verticalMax, float horizontalMin, float horizontalMax) { }
    }

    /// <summary>A state started by a skill; activatorSkillSlot is the skill that started it.</summary>
    public class BaseSkillState : BaseState, ISkillState
    {
        public GenericSkill activatorSkillSlot { get; set; }

        /// <summary>Whether the button of the skill that started this state is held.</summary>
        public bool IsKeyDownAuthority()
        {
            var locator = skillLocator;
            if (!locator || !activatorSkillSlot || !inputBank) return false;
            switch (locator.FindSkillSlot(activatorSkillSlot))
            {
                case SkillSlot.Primary: return inputBank.skill1.down;
                case SkillSlot.Secondary: return inputBank.skill2.down;
                case SkillSlot.Utility: return inputBank.skill3.down;
                case SkillSlot.Special: return inputBank.skill4.down;
                default: return false;
            }
        }
    }

    public interface ISkillState { GenericSkill activatorSkillSlot { get; set; } }

    /// <summary>The state before a machine has started.</summary>
    public class Uninitialized : EntityState { }
    /// <summary>Does nothing until told otherwise.</summary>
    public class Idle : EntityState { }
    /// <summary>A body's main state: moves the motor by the input bank each frame.</summary>
    public class GenericCharacterMain : BaseState
    {
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            var bank = inputBank;
            if (!bank) return;
            if (characterMotor) characterMotor.moveDirection = bank.moveVector;
            if (characterDirection) characterDirection.moveVector = bank.moveVector;
            if (bank.sprint.down && characterBody) characterBody.isSprinting = true;
            if (isAuthority) PerformInputs();
        }

        /// <summary>Uses each skill whose button is held (or just pressed, for skills that need a press).</summary>
        public void PerformInputs()
        {
            var locator = skillLocator;
            var bank = inputBank;
            if (!locator || !bank) return;
            Use(locator.primary, bank.skill1);
            Use(locator.secondary, bank.skill2);
            Use(locator.utility, bank.skill3);
            Use(locator.special, bank.skill4);
        }
        static void Use(GenericSkill skill, InputBankTest.ButtonState button)
        {
            if (skill && (skill.mustKeyPress ? button.justPressed : button.down)) skill.ExecuteIfReady();
        }
    }
    /// <summary>Holds the body in place for freezeDuration, then returns to the main state.</summary>
    public class FrozenState : BaseState
    {
        public float freezeDuration = 0.35f;
        public override void OnEnter()
        {
            base.OnEnter();
            if (characterMotor) characterMotor.velocity = Vector3.zero;
        }
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            if (characterMotor) characterMotor.velocity = Vector3.zero;
            if (fixedAge >= freezeDuration && isAuthority) outer.SetNextStateToMain();
        }
        public override InterruptPriority GetMinimumInterruptPriority() => InterruptPriority.Frozen;
    }
}

// Stock states whose namespaces or statics the mods name.
namespace EntityStates.Commando.CommandoWeapon
{
    public class FirePistol2 : BaseSkillState
    {
        public static string firePistolSoundString = "Play_commando_M1";
        public static GameObject muzzleEffectPrefab;
    }
}
namespace EntityStates.LunarGolem
{
    public class Shell : BaseState
    {
        public static string preShieldSoundString = "Play_lunar_golem_shield_pre", shieldActivateSoundString = "Play_lunar_golem_shield_activate";
        public static GameObject preShieldEffect;
    }
}
namespace EntityStates.Captain.Weapon { public class FireCaptainShotgun : BaseSkillState { public override void OnEnter() => base.OnEnter(); } }
// The mods name these namespaces in using directives only.
namespace EntityStates.VoidJailer { public class Capture : BaseState { } }
namespace EntityStates.VagrantMonster { public class ChargeMegaNova : BaseState { } }
namespace EntityStates.BrotherMonster.Weapon { public class FireLunarShards : BaseSkillState { } }
namespace EntityStates.Seeker { public class SpiritPunch : BaseSkillState { } }
namespace EntityStates.MajorConstruct { public class Death : BaseState { } }
namespace EntityStates.Pot { public class PotDeath : BaseState { } }

namespace RoR2
{
    using EntityStates;

    /// <summary>Runs one entity state at a time; changes happen at the start of its next frame call.</summary>
    public class EntityStateMachine : MonoBehaviour
    {
        public string customName = "";
        public SerializableEntityStateType initialStateType = new SerializableEntityStateType(typeof(Idle));
        public SerializableEntityStateType mainStateType = new SerializableEntityStateType(typeof(Idle));
        public EntityState state { get; private set; }
        public EntityState nextState;
        public NetworkStateMachine networker;
        public bool hasAuthority => true;
        public bool destroying;

        public void Awake()
        {
            if (state == null) state = new Uninitialized { outer = this };
        }
        public void Start()
        {
            if (nextState != null) SetState(nextState);
            else if (state == null || state is Uninitialized) SetState(EntityStateCatalog.InstantiateState(initialStateType));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetNextState(EntityState newNextState)
        {
            if (newNextState == null) return;
            newNextState.outer = this;
            nextState = newNextState;
        }
        public void SetNextStateToMain() => SetNextState(EntityStateCatalog.InstantiateState(mainStateType));
        public bool CanInterruptState(InterruptPriority interruptPriority) => (nextState ?? state)?.GetMinimumInterruptPriority() <= interruptPriority || state == null;
        public bool SetInterruptState(EntityState newNextState, InterruptPriority interruptPriority)
        {
            if (!CanInterruptState(interruptPriority)) return false;
            SetNextState(newNextState);
            return true;
        }

        /// <summary>Leaves the current state and enters the given one at once.</summary>
        public void SetState(EntityState newState)
        {
            if (newState == null) return;
            nextState = null;
            newState.outer = this;
            state?.ModifyNextState(newState);
            var old = state;
            state = newState;
            old?.OnExit();
            if (state == newState) newState.OnEnter();
        }

        public void FixedUpdate()
        {
            if (nextState != null) SetState(nextState);
            state?.FixedUpdate();
        }
        public void Update()
        {
            if (nextState != null) SetState(nextState);
            state?.Update();
        }
        public void OnDestroy()
        {
            destroying = true;
            state?.OnExit();
            state = null;
        }

        public static EntityStateMachine FindByCustomName(GameObject gameObject, string customName) =>
            gameObject ? gameObject.GetComponents<EntityStateMachine>().FirstOrDefault(m => m.customName == customName) : null;
    }

    /// <summary>When its body is killed, puts the death state on the death machine and idles the other machines named.</summary>
    public class CharacterDeathBehavior : MonoBehaviour, IOnKilledServerReceiver
    {
        public EntityStateMachine deathStateMachine;
        public SerializableEntityStateType deathState = new SerializableEntityStateType(typeof(Idle));
        public EntityStateMachine[] idleStateMachine = new EntityStateMachine[0];

        public void OnKilledServer(DamageReport damageReport) => OnDeath();
        public void OnDeath()
        {
            if (deathStateMachine) deathStateMachine.SetNextState(EntityStateCatalog.InstantiateState(deathState));
            foreach (var machine in idleStateMachine) if (machine) machine.SetNextState(new Idle());
        }
    }

    /// <summary>Sends its machines' states to the other peers; in the one-process host nothing needs sending.</summary>
    public class NetworkStateMachine : NetworkBehaviour
    {
        public EntityStateMachine[] stateMachines = new EntityStateMachine[0];
        public void Awake() { foreach (var m in stateMachines) if (m) m.networker = this; }
    }

    public static class EntityStateCatalog
    {
        /// <summary>Makes a new instance of the state type (null when the type is unknown).</summary>
        public static EntityState InstantiateState(SerializableEntityStateType serializableStateType) => InstantiateState(serializableStateType.stateType);
        public static EntityState InstantiateState(Type stateType) =>
            stateType != null && typeof(EntityState).IsAssignableFrom(stateType) ? (EntityState)Activator.CreateInstance(stateType) : null;
    }
}

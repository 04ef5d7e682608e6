// Stand-in for the game's monster AI: BaseAI picks the nearest enemy, evaluates its skill drivers in order and
// drives its body's inputs (move, aim, buttons) from the chosen driver; AISkillDriver holds a driver's rules.
using System;
using System.Collections.Generic;
using System.Linq;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2.CharacterAI
{
    /// <summary>One rule of an AI: when it may be picked, what it moves toward, where it aims and which skill it holds.</summary>
    public class AISkillDriver : MonoBehaviour
    {
        public enum TargetType { CurrentEnemy, ClosestFriendlyInSkillRange, CurrentLeader, Custom }
        public enum AimType { None, AtMoveTarget, AtCurrentEnemy, AtCurrentLeader, MoveDirection }
        public enum MovementType { Stop, ChaseMoveTarget, StrafeMovetarget, FleeMoveTarget }
        public enum ButtonPressType { Hold, Abstain, TapContinuous }

        public string customName = "";
        public SkillSlot skillSlot = SkillSlot.None;
        public SkillDef requiredSkill;
        public bool requireSkillReady, requireEquipmentReady;
        public float minUserHealthFraction = float.NegativeInfinity, maxUserHealthFraction = float.PositiveInfinity;
        public float minTargetHealthFraction = float.NegativeInfinity, maxTargetHealthFraction = float.PositiveInfinity;
        public float minDistance, maxDistance = float.PositiveInfinity;
        public bool selectionRequiresTargetLoS, selectionRequiresOnGround, selectionRequiresAimTarget;
        public int maxTimesSelected = -1;
        public int timesSelected;
        public TargetType moveTargetType;
        /// <summary>
        /// This stub never reads these three activation rules, so a chosen driver presses its skill
        /// even without line of sight or aim confirmation. The game holds the button back until
        /// they are met.
        /// </summary>
        public bool activationRequiresTargetLoS, activationRequiresAimTargetLoS, activationRequiresAimConfirmation;
        public MovementType movementType = MovementType.ChaseMoveTarget;
        public float moveInputScale = 1f;
        public AimType aimType = AimType.AtMoveTarget;
        /// <summary>
        /// ignoreNodeGraph is never read: bodies here always move straight toward the target's
        /// flattened position with no pathfinding. The game steers along its node graph unless this
        /// flag is set.
        /// </summary>
        public bool ignoreNodeGraph, shouldSprint, shouldFireEquipment;
        public ButtonPressType buttonPressType = ButtonPressType.Hold;
        public float driverUpdateTimerOverride = -1f;
        public bool resetCurrentEnemyOnNextDriverSelection, noRepeat;

        public float minDistanceSqr => minDistance * minDistance;
        public float maxDistanceSqr => maxDistance * maxDistance;
    }

    /// <summary>The master's brain: finds targets, picks a skill driver and turns it into its body's inputs.</summary>
    public class BaseAI : MonoBehaviour
    {
        /// <summary>Something the AI tracks: an object with the body, health and hurt box read from it.</summary>
        public class Target
        {
            public readonly BaseAI owner;
            GameObject targetObject;
            public HurtBox bestHurtBox;
            public CharacterBody characterBody { get; private set; }
            public HealthComponent healthComponent { get; private set; }
            public Vector3? lastKnownBullseyePosition;

            public Target(BaseAI owner) { this.owner = owner; }
            public GameObject gameObject
            {
                get => targetObject;
                set
                {
                    if (targetObject == value) return;
                    targetObject = value;
                    characterBody = value ? value.GetComponent<CharacterBody>() : null;
                    healthComponent = value ? value.GetComponent<HealthComponent>() : null;
                    bestHurtBox = characterBody ? characterBody.mainHurtBox : null;
                    lastKnownBullseyePosition = null;
                }
            }
            public void Reset() => gameObject = null;
            /// <summary>Where to aim at the target; false when the AI cannot tell.</summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool GetBullseyePosition(out Vector3 position)
            {
                if (characterBody) { position = characterBody.corePosition; lastKnownBullseyePosition = position; return true; }
                if (targetObject) { position = targetObject.transform.position; lastKnownBullseyePosition = position; return true; }
                position = lastKnownBullseyePosition ?? Vector3.zero;
                return false;
            }
        }

        public struct SkillDriverEvaluation
        {
            public AISkillDriver dominantSkillDriver;
            public Target target, aimTarget;
            public float separationSqrMagnitude;
        }

        public AISkillDriver[] skillDrivers = new AISkillDriver[0];
        public string selectedSkilldriverName;
        public SkillDriverEvaluation skillDriverEvaluation;
        public float skillDriverUpdateTimer;
        /// <summary>
        /// Nothing in this stub ever sets leader, so drivers that move toward or aim at
        /// CurrentLeader never pass the filters. In the game a minion's leader is its owner's body.
        /// </summary>
        public Target currentEnemy, leader, buddy, customTarget;
        /// <summary>
        /// buddySearch is created but never run. ClosestFriendlyInSkillRange is found instead by a
        /// plain scan over CharacterBody.instancesList, where the game runs this BullseyeSearch.
        /// </summary>
        public BullseyeSearch buddySearch;

        public CharacterMaster master => GetComponent<CharacterMaster>();
        public CharacterBody body { get; private set; }
        public InputBankTest bodyInputBank => body ? body.inputBank : null;
        public CharacterMotor bodyCharacterMotor => body ? body.characterMotor : null;
        public SkillLocator bodySkillLocator => body ? body.skillLocator : null;
        public HealthComponent bodyHealthComponent => body ? body.healthComponent : null;

        public void Awake()
        {
            currentEnemy = new Target(this);
            leader = new Target(this);
            buddy = new Target(this);
            customTarget = new Target(this);
            buddySearch = new BullseyeSearch();
            skillDrivers = GetComponents<AISkillDriver>();
        }

        public void FixedUpdate()
        {
            if (!NetworkServer.active) return;
            body = master ? master.GetBody() : null;
            if (!body) return;
            skillDriverUpdateTimer -= Time.fixedDeltaTime;
            if (skillDriverUpdateTimer <= 0f)
            {
                skillDrivers = GetComponents<AISkillDriver>();
                UpdateTargets();
                skillDriverEvaluation = EvaluateSkillDrivers();
                var driver = skillDriverEvaluation.dominantSkillDriver;
                selectedSkilldriverName = driver ? driver.customName : null;
                skillDriverUpdateTimer = driver && driver.driverUpdateTimerOverride >= 0f ? driver.driverUpdateTimerOverride : 0.2f;
            }
            UpdateBodyInputs();
        }

        /// <summary>Keeps the current enemy while it lives; otherwise takes the nearest living body of another team.</summary>
        public void UpdateTargets()
        {
            var team = master ? master.teamIndex : TeamIndex.Neutral;
            // An enemy is kept for as long as it lives, and the replacement is simply the nearest
            // living body of another non-neutral team. No range, view angle or line-of-sight check
            // applies, unlike the game's BullseyeSearch-based enemy search.
            if (currentEnemy.healthComponent && currentEnemy.healthComponent.alive) return;
            var mine = body.corePosition;
            currentEnemy.gameObject = CharacterBody.instancesList
                .Where(b => b && b != body && b.healthComponent && b.healthComponent.alive && b.teamComponent && b.teamComponent.teamIndex != team && b.teamComponent.teamIndex != TeamIndex.Neutral)
                .OrderBy(b => (b.corePosition - mine).sqrMagnitude).FirstOrDefault()?.gameObject;
        }

        /// <summary>The first driver, in order, whose conditions hold now.</summary>
        public SkillDriverEvaluation EvaluateSkillDrivers()
        {
            var evaluation = skillDriverEvaluation;
            float healthFraction = bodyHealthComponent ? bodyHealthComponent.combinedHealthFraction : 1f;
            foreach (var driver in skillDrivers)
            {
                if (!driver || !driver.enabled) continue;
                var result = EvaluateSingleSkillDriver(ref evaluation, driver, healthFraction);
                if (!result.HasValue) continue;
                driver.timesSelected++;
                if (driver.resetCurrentEnemyOnNextDriverSelection) currentEnemy.Reset();
                return result.Value;
            }
            return default;
        }

        /// <summary>Checks one driver against the AI's state; the evaluation it would give, or null.</summary>
        public SkillDriverEvaluation? EvaluateSingleSkillDriver(ref SkillDriverEvaluation currentSkillDriverEvaluation, AISkillDriver aiSkillDriver, float myHealthFraction)
        {
            if (!body || !bodySkillLocator) return null;
            if (aiSkillDriver.noRepeat && currentSkillDriverEvaluation.dominantSkillDriver == aiSkillDriver) return null;
            if (aiSkillDriver.maxTimesSelected >= 0 && aiSkillDriver.timesSelected >= aiSkillDriver.maxTimesSelected) return null;
            if (aiSkillDriver.requireEquipmentReady && (!body.equipmentSlot || body.equipmentSlot.stock <= 0)) return null;
            if (aiSkillDriver.skillSlot != SkillSlot.None)
            {
                var skill = bodySkillLocator.GetSkill(aiSkillDriver.skillSlot);
                if (aiSkillDriver.requireSkillReady && (!skill || !skill.IsReady())) return null;
                if (aiSkillDriver.requiredSkill && (!skill || skill.skillDef != aiSkillDriver.requiredSkill)) return null;
            }
            if (aiSkillDriver.minUserHealthFraction > myHealthFraction || aiSkillDriver.maxUserHealthFraction < myHealthFraction) return null;
            if (bodyCharacterMotor && !bodyCharacterMotor.isGrounded && aiSkillDriver.selectionRequiresOnGround) return null;

            Target moveTarget = null;
            float separation = float.PositiveInfinity;
            switch (aiSkillDriver.moveTargetType)
            {
                case AISkillDriver.TargetType.CurrentEnemy: moveTarget = currentEnemy; break;
                case AISkillDriver.TargetType.CurrentLeader: moveTarget = leader; break;
                case AISkillDriver.TargetType.Custom: moveTarget = customTarget; break;
                case AISkillDriver.TargetType.ClosestFriendlyInSkillRange:
                    var team = master ? master.teamIndex : TeamIndex.Neutral;
                    var mine = body.corePosition;
                    var friend = CharacterBody.instancesList
                        .Where(b => b && b != body && b.teamComponent && b.teamComponent.teamIndex == team && b.healthComponent && b.healthComponent.alive)
                        .Where(b => { float d = (b.corePosition - mine).sqrMagnitude; return d >= aiSkillDriver.minDistanceSqr && d <= aiSkillDriver.maxDistanceSqr; })
                        .Where(b => { float f = b.healthComponent.combinedHealthFraction; return f >= aiSkillDriver.minTargetHealthFraction && f <= aiSkillDriver.maxTargetHealthFraction; })
                        .OrderBy(b => (b.corePosition - mine).sqrMagnitude).FirstOrDefault();
                    if (friend) buddy.gameObject = friend.gameObject;
                    moveTarget = buddy;
                    break;
            }
            if (!GameObjectPassesSkillDriverFilters(moveTarget, aiSkillDriver, out separation)) return null;

            Target aimTarget = null;
            if (aiSkillDriver.aimType != AISkillDriver.AimType.None)
            {
                bool required = aiSkillDriver.selectionRequiresAimTarget;
                switch (aiSkillDriver.aimType)
                {
                    case AISkillDriver.AimType.AtMoveTarget: aimTarget = moveTarget; break;
                    case AISkillDriver.AimType.AtCurrentEnemy: aimTarget = currentEnemy; break;
                    case AISkillDriver.AimType.AtCurrentLeader: aimTarget = leader; break;
                    default: required = false; break;
                }
                if (required && (aimTarget == null || !aimTarget.gameObject)) return null;
            }
            return new SkillDriverEvaluation { dominantSkillDriver = aiSkillDriver, target = moveTarget, aimTarget = aimTarget, separationSqrMagnitude = separation };
        }

        /// <summary>Whether the target exists and meets the driver's distance, health and sight rules.</summary>
        public bool GameObjectPassesSkillDriverFilters(Target target, AISkillDriver aiSkillDriver, out float separationSqrMagnitude)
        {
            separationSqrMagnitude = 0f;
            if (target == null || !target.gameObject) return false;
            if (target.healthComponent)
            {
                float f = target.healthComponent.combinedHealthFraction;
                if (f < aiSkillDriver.minTargetHealthFraction || f > aiSkillDriver.maxTargetHealthFraction) return false;
            }
            var from = body ? body.footPosition : transform.position;
            var at = target.GetBullseyePosition(out var p) ? p : target.gameObject.transform.position;
            separationSqrMagnitude = (at - from).sqrMagnitude;
            if (separationSqrMagnitude < aiSkillDriver.minDistanceSqr || separationSqrMagnitude > aiSkillDriver.maxDistanceSqr) return false;
            if (aiSkillDriver.selectionRequiresTargetLoS && !HasLineOfSight(from, at)) return false;
            return true;
        }

        public static bool HasLineOfSight(Vector3 from, Vector3 to) => !Physics.Linecast(from, to, LayerIndex.world.mask);

        /// <summary>Turns the chosen driver into the body's move vector, aim and skill buttons.</summary>
        public void UpdateBodyInputs()
        {
            var bank = bodyInputBank;
            if (!bank) return;
            var driver = skillDriverEvaluation.dominantSkillDriver;
            var moveTarget = skillDriverEvaluation.target;
            Vector3 move = Vector3.zero;
            var position = body.footPosition;
            if (driver && moveTarget != null && moveTarget.gameObject && moveTarget.GetBullseyePosition(out var targetPos))
            {
                var toward = targetPos - position;
                toward.y = 0f;
                var dir = toward.sqrMagnitude > 1e-6f ? toward.normalized : Vector3.zero;
                switch (driver.movementType)
                {
                    case AISkillDriver.MovementType.ChaseMoveTarget: move = dir; break;
                    case AISkillDriver.MovementType.FleeMoveTarget: move = -dir; break;
                    case AISkillDriver.MovementType.StrafeMovetarget: move = Vector3.Cross(Vector3.up, dir); break;
                }
                move *= driver.moveInputScale;
            }
            bank.moveVector = move;
            body.isSprinting = driver && driver.shouldSprint && move != Vector3.zero;

            if (driver)
            {
                var aim = skillDriverEvaluation.aimTarget;
                if (driver.aimType == AISkillDriver.AimType.MoveDirection) { if (move != Vector3.zero) bank.aimDirection = move; }
                else if (aim != null && aim.gameObject && aim.GetBullseyePosition(out var aimPos)) bank.aimDirection = aimPos - bank.aimOrigin;
            }
            bool press = driver && driver.buttonPressType != AISkillDriver.ButtonPressType.Abstain;
            if (press && driver.buttonPressType == AISkillDriver.ButtonPressType.TapContinuous) press = !ButtonDown(bank, driver.skillSlot);
            bank.skill1.PushState(press && driver.skillSlot == SkillSlot.Primary);
            bank.skill2.PushState(press && driver.skillSlot == SkillSlot.Secondary);
            bank.skill3.PushState(press && driver.skillSlot == SkillSlot.Utility);
            bank.skill4.PushState(press && driver.skillSlot == SkillSlot.Special);
            bank.activateEquipment.PushState(driver && driver.shouldFireEquipment);
        }

        static bool ButtonDown(InputBankTest bank, SkillSlot slot) =>
            slot == SkillSlot.Primary ? bank.skill1.down : slot == SkillSlot.Secondary ? bank.skill2.down : slot == SkillSlot.Utility ? bank.skill3.down : slot == SkillSlot.Special && bank.skill4.down;
    }
}

using RoR2;
using RoR2.Skills;
using EntityStates;
using UnityEngine;
using UnityEngine.Networking;

namespace DralaTo.Content
{
    /// <summary>
    /// The pot's skills and states. The primary bursts the pot, the secondary is a blast jump at its
    /// target, and the body starts in a spawn state and blows up in its death state, so a pot that
    /// dies by any means still goes off.
    /// </summary>
    public class PotMobileSkills
    {
        public static void RegisterSkills(GameObject bodyPrefab)
        {
            // The copied Lemurian's own slots are removed first, so only the pot's two skills remain
            // for the AI drivers to pick from.
            foreach (GenericSkill genericSkill in bodyPrefab.GetComponents<GenericSkill>())
            {
                Object.DestroyImmediate(genericSkill);
            }
            SkillLocator skillLocator = bodyPrefab.GetComponent<SkillLocator>();

            SkillDef suicideSkillDef = ScriptableObject.CreateInstance<SkillDef>();
            suicideSkillDef.skillName = "POTMOBILEMONSTER_PRIMARY";
            suicideSkillDef.skillNameToken = "POTMOBILEMONSTER_PRIMARY_NAME";
            suicideSkillDef.skillDescriptionToken = "POTMOBILEMONSTER_PRIMARY_DESCRIPTION";
            suicideSkillDef.activationState = new SerializableEntityStateType(typeof(PotMobileSuicide));
            // The weapon machine runs the burst, so it can start while the body machine is still
            // mid-jump.
            suicideSkillDef.activationStateMachineName = "Weapon";
            suicideSkillDef.baseMaxStock = 1;
            suicideSkillDef.baseRechargeInterval = 0f;
            suicideSkillDef.interruptPriority = InterruptPriority.PrioritySkill;
            suicideSkillDef.isCombatSkill = true;
            suicideSkillDef.cancelSprintingOnActivation = false;

            SkillDef jumpSkillDef = ScriptableObject.CreateInstance<SkillDef>();
            jumpSkillDef.skillName = "POTMOBILEMONSTER_SECONDARY";
            jumpSkillDef.skillNameToken = "POTMOBILEMONSTER_SECONDARY_NAME";
            jumpSkillDef.skillDescriptionToken = "POTMOBILEMONSTER_SECONDARY_DESCRIPTION";
            jumpSkillDef.activationState = new SerializableEntityStateType(typeof(PotMobileJump));
            // The jump moves the body, so it runs on the body machine in place of the main state.
            jumpSkillDef.activationStateMachineName = "Body";
            jumpSkillDef.baseMaxStock = 1;
            // One jump every 6 seconds.
            jumpSkillDef.baseRechargeInterval = 6f;
            jumpSkillDef.interruptPriority = InterruptPriority.Skill;
            jumpSkillDef.isCombatSkill = true;
            jumpSkillDef.cancelSprintingOnActivation = false;

            R2API.LanguageAPI.Add(suicideSkillDef.skillNameToken, "Burst");
            R2API.LanguageAPI.Add(suicideSkillDef.skillDescriptionToken, "Burst open, spilling goo on everything nearby.");
            R2API.LanguageAPI.Add(jumpSkillDef.skillNameToken, "Blast Jump");
            R2API.LanguageAPI.Add(jumpSkillDef.skillDescriptionToken, "Blast the ground to leap at the target.");

            // Each skill gets a one-variant family of its own; the slot order is primary, then
            // secondary, as the AI drivers name them.
            SkillDef[] skillDefs = new SkillDef[] { suicideSkillDef, jumpSkillDef };
            GenericSkill[] genericSkills = new GenericSkill[skillDefs.Length];
            for (int i = 0; i < skillDefs.Length; i++)
            {
                SkillFamily skillFamily = ScriptableObject.CreateInstance<SkillFamily>();
                skillFamily.name = skillDefs[i].skillName + "_FAMILY";
                skillFamily.variants = new SkillFamily.Variant[]
                {
                    new SkillFamily.Variant
                    {
                        skillDef = skillDefs[i],
                        viewableNode = new ViewablesCatalog.Node(skillDefs[i].skillName, false)
                    }
                };
                genericSkills[i] = bodyPrefab.AddComponent<GenericSkill>();
                genericSkills[i]._skillFamily = skillFamily;

                SpikestripContentBase.skillDefContent.Add(skillDefs[i]);
                SpikestripContentBase.skillFamilyContent.Add(skillFamily);
            }
            skillLocator.primary = genericSkills[0];
            skillLocator.secondary = genericSkills[1];
            skillLocator.utility = null;
            skillLocator.special = null;

            // The body machine starts in the spawn state and falls back to the plain character
            // state after it and after every jump.
            EntityStateMachine bodyStateMachine = EntityStateMachine.FindByCustomName(bodyPrefab, "Body");
            bodyStateMachine.initialStateType = new SerializableEntityStateType(typeof(PotMobileSpawn));
            bodyStateMachine.mainStateType = new SerializableEntityStateType(typeof(GenericCharacterMain));

            CharacterDeathBehavior characterDeathBehavior = bodyPrefab.GetComponent<CharacterDeathBehavior>();
            characterDeathBehavior.deathStateMachine = bodyStateMachine;
            characterDeathBehavior.deathState = new SerializableEntityStateType(typeof(PotMobileDeath));

            SpikestripContentBase.entityStateTypeContent.Add(typeof(PotMobileSuicide));
            SpikestripContentBase.entityStateTypeContent.Add(typeof(PotMobileJump));
            SpikestripContentBase.entityStateTypeContent.Add(typeof(PotMobileDeath));
            SpikestripContentBase.entityStateTypeContent.Add(typeof(PotMobileSpawn));
        }

        /// <summary>
        /// The pot kills itself. The blast itself comes from PotMobileDeath, which every death of
        /// the pot enters.
        /// </summary>
        public class PotMobileSuicide : BaseState
        {
            public override void OnEnter()
            {
                base.OnEnter();
                // Only the server deals the killing blow; the pot is credited with its own death.
                if (NetworkServer.active && healthComponent)
                {
                    healthComponent.Suicide(gameObject, gameObject, DamageType.Generic);
                }
            }

            public override InterruptPriority GetMinimumInterruptPriority()
            {
                return InterruptPriority.Death;
            }
        }

        /// <summary>
        /// A small goo blast under the pot that throws it up and toward where it aims. The state
        /// ends on landing, or after maximumDuration if it never lands.
        /// </summary>
        public class PotMobileJump : BaseState
        {
            /// <summary>
            /// About two seconds in the air, time enough to steer onto a target within the 20
            /// units at which the AI jumps.
            /// </summary>
            public static float upwardVelocity = 10f;
            public static float forwardVelocity = 10f;
            public static float blastRadius = 6f;
            public static float blastDamageCoefficient = 1f;
            /// <summary>
            /// Landing only counts after this long, so the first grounded tick does not end the
            /// jump before the pot has left the ground.
            /// </summary>
            public static float minimumDuration = 0.3f;
            public static float maximumDuration = 3f;
            public static string jumpSoundString = "Play_clayBruiser_attack1_shoot";

            public override void OnEnter()
            {
                base.OnEnter();
                Util.PlaySound(jumpSoundString, gameObject);
                Explode();
                if (isAuthority && characterMotor)
                {
                    // Only the horizontal part of the aim counts, so aiming down at a target does
                    // not cancel the leap.
                    Vector3 direction = GetAimRay().direction;
                    direction.y = 0f;
                    direction = direction.sqrMagnitude > 0f ? direction.normalized : Vector3.zero;
                    characterMotor.Motor.ForceUnground();
                    characterMotor.velocity = direction * forwardVelocity + Vector3.up * upwardVelocity;
                }
            }

            public override void FixedUpdate()
            {
                base.FixedUpdate();
                // In the air the pot steers by its move input, at its target, so it lands by it.
                if (isAuthority && characterMotor && inputBank) characterMotor.moveDirection = inputBank.moveVector;
                if (isAuthority && (fixedAge >= minimumDuration && isGrounded || fixedAge >= maximumDuration))
                {
                    outer.SetNextStateToMain();
                }
            }

            /// <summary>
            /// Server only: the blast hits enemies around the pot's feet and never the pot itself.
            /// </summary>
            public void Explode()
            {
                if (!NetworkServer.active)
                {
                    return;
                }
                new BlastAttack
                {
                    attacker = gameObject,
                    inflictor = gameObject,
                    teamIndex = GetTeam(),
                    attackerFiltering = AttackerFiltering.NeverHitSelf,
                    position = characterBody ? characterBody.footPosition : transform.position,
                    radius = blastRadius,
                    baseDamage = damageStat * blastDamageCoefficient,
                    baseForce = 0f,
                    crit = RollCrit(),
                    procCoefficient = 1f,
                    damageType = DamageType.ClayGoo,
                    falloffModel = BlastAttack.FalloffModel.None
                }.Fire();
            }

            public override InterruptPriority GetMinimumInterruptPriority()
            {
                return InterruptPriority.PrioritySkill;
            }
        }

        /// <summary>
        /// Every death of the pot ends here: it bursts in a goo blast, then the body is removed.
        /// </summary>
        public class PotMobileDeath : BaseState
        {
            public static float blastRadius = 9f;
            /// <summary>
            /// Blast damage in body damage: at body damage 12, a hit at the centre deals 36.
            /// </summary>
            public static float blastDamageCoefficient = 3f;
            public static float blastForce = 1500f;
            public static float duration = 0.3f;
            public static string deathSoundString = "Play_clayboss_M1_explo";

            public override void OnEnter()
            {
                base.OnEnter();
                Util.PlaySound(deathSoundString, gameObject);
                if (NetworkServer.active)
                {
                    ExplodeServer();
                }
            }

            public override void FixedUpdate()
            {
                base.FixedUpdate();
                // The body is kept only long enough for the burst to be seen.
                if (NetworkServer.active && fixedAge >= duration)
                {
                    Destroy(gameObject);
                }
            }

            /// <summary>
            /// The blast falls off linearly from the centre and leaves the pot's team alone.
            /// </summary>
            public void ExplodeServer()
            {
                new BlastAttack
                {
                    attacker = gameObject,
                    inflictor = gameObject,
                    teamIndex = GetTeam(),
                    attackerFiltering = AttackerFiltering.NeverHitSelf,
                    position = characterBody ? characterBody.corePosition : transform.position,
                    radius = blastRadius,
                    baseDamage = damageStat * blastDamageCoefficient,
                    baseForce = blastForce,
                    crit = RollCrit(),
                    procCoefficient = 1f,
                    damageType = DamageType.ClayGoo,
                    falloffModel = BlastAttack.FalloffModel.Linear
                }.Fire();
            }

            public override InterruptPriority GetMinimumInterruptPriority()
            {
                return InterruptPriority.Death;
            }
        }

        /// <summary>
        /// The pot grows from nothing to its full size over the spawn, then moves on to the main
        /// state.
        /// </summary>
        public class PotMobileSpawn : BaseState
        {
            public static float duration = 1f;
            public static string spawnSoundString = "Play_clayBruiser_spawn";

            private Transform modelTransform;
            private Vector3 fullScale;

            public override void OnEnter()
            {
                base.OnEnter();
                Util.PlaySound(spawnSoundString, gameObject);
                modelTransform = GetModelTransform();
                if (modelTransform)
                {
                    // The model's own scale is the target, so a changed model size is kept.
                    fullScale = modelTransform.localScale;
                    modelTransform.localScale = Vector3.zero;
                }
            }

            public override void Update()
            {
                base.Update();
                if (modelTransform)
                {
                    modelTransform.localScale = fullScale * Mathf.Clamp01(age / duration);
                }
            }

            public override void FixedUpdate()
            {
                base.FixedUpdate();
                if (fixedAge >= duration && isAuthority)
                {
                    outer.SetNextStateToMain();
                }
            }

            public override void OnExit()
            {
                // Leaving early, by death for example, still puts the model back at full size.
                if (modelTransform)
                {
                    modelTransform.localScale = fullScale;
                }
                base.OnExit();
            }

            public override InterruptPriority GetMinimumInterruptPriority()
            {
                return InterruptPriority.Death;
            }
        }
    }
}

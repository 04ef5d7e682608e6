/*
 * Defines an equipment that freezes and damages an aimed-at enemy, but only while that enemy's
 * outOfCombatStopwatch is low, meaning it was recently in combat. The nested targeter picks the
 * enemy and keeps the validity flags: on the server it reads the stopwatch itself, while a client
 * sends a request message to the server instead. When the user triggers the equipment, the hook on
 * CallCmdExecuteIfReady replaces the normal execute command with a message carrying the targeter's
 * flag. OnActivationServer then either applies freeze, damage, sounds and effect, or returns false
 * to keep the charge. PopulateItemDisplayRules attaches the display model to a bone on each
 * supported character model.
 */
namespace TalneLin.Content.Equipment
{
    using R2API;
    using R2API.Networking;
    using R2API.Networking.Interfaces;
    using R2API.Utils;
    using RoR2;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Networking;
    using DralaTo;
    using static DralaTo.SpikestripEquipBase<ImpulseFrostShield>;
    using EntityStates;
    using TalneLin.Core;
    using TalneLin.Networking;

    public class ImpulseFrostShield : SpikestripEquipBase<ImpulseFrostShield>
    {
        /// <summary>
        /// Filled in Init from the plugin's table keyed by EquipmentName; the token, pickup,
        /// description, icon and cooldown properties below all read from it, so they depend on that
        /// lookup having succeeded.
        /// </summary>
        public static SSEquipBaseSO scriptableObject;

        public override string EquipmentName => "Impulse Frost Shield";

        public override string EquipmentToken => scriptableObject.EquipToken;

        public override string EquipmentPickup => scriptableObject.EquipPickup;

        public override string EquipmentDescription => scriptableObject.EquipDescription;

        public override string EquipmentLore => ""; // There are none!

        public override Sprite EquipmentIcon => scriptableObject.Icon;

        /// <summary>
        /// The hook and OnActivationServer both fetch this component with GetComponent on the
        /// EquipmentSlot's object, so the flags they read live here.
        /// </summary>
        public override Type EquipmentBehaviour => typeof(ImpulseFrostTargeter);

        public override float Cooldown => scriptableObject.Cooldown;
        /// <summary>
        /// Holds the per-user lock state: targetIsValid tracks whether the current target is in
        /// combat, and its crosshair prefab shows that state to the player.
        /// </summary>
        public class ImpulseFrostTargeter : EquipmentSingleTargetBehaviour
        {
            /// <summary>
            /// Enemies only, up to 225 units away and within 10 degrees of the aim direction, with
            /// the smallest angle preferred when several qualify.
            /// </summary>
            public override float MaxDistance => 225f;
            public override float MaxAngleFilter => 10f;
            public override BullseyeSearch.SortMode SortMode => BullseyeSearch.SortMode.Angle;
            public override TargetOption TargetType => TargetOption.EnemiesOnly;

            /// <summary>
            /// Only assigned in GetTargetIndicatorPrefab on the server, and read there to detect
            /// the moment a lock is gained.
            /// </summary>
            public bool targetIsValid = false;
            /// <summary>
            /// Either this flag or targetIsValid lets an activation go through; OnActivationServer
            /// clears it after a successful use, so it is good for one activation at most.
            /// </summary>
            public bool forceTargetIsValid = false;

            /// <summary>
            /// Static registry of every targeter, keyed by Unity instance ID.
            /// </summary>
            public static Dictionary<int, ImpulseFrostTargeter> instances = new Dictionary<int, ImpulseFrostTargeter>();

            public override void OnAwake()
            {
                base.OnAwake();

                // Dictionary.Add throws on a duplicate key; instance IDs differ between live
                // objects, so each targeter registers once here.
                instances.Add(this.GetInstanceID(), this);
            }

            public override GameObject GetTargetIndicatorPrefab(EquipmentSlot.UserTargetInfo info)
            {
                // Needs a hurt box whose health component has a body, because the stopwatch is
                // read from the body; with no target, only the flags decide the crosshair below.
                if (info.hurtBox && info.hurtBox.healthComponent && info.hurtBox.healthComponent.body)
                {
                    if (NetworkServer.active)
                    {
                        // The lock window is 0.75 seconds since the body was last in combat: a
                        // stopwatch of 0.5 gives a valid target, 0.8 does not.
                        bool validTarget = info.hurtBox.healthComponent.body.GetFieldValue<float>("outOfCombatStopwatch") <= 0.75f;
                        // Comparing with the old flag plays the lock-on sound once, on the
                        // false-to-true change, rather than on every call while the lock holds.
                        if (validTarget && !this.targetIsValid)
                        {
                            Util.PlaySound("Play_engi_seekerMissile_lockOn", this.body.gameObject);
                        }
                        this.targetIsValid = validTarget;
                    }
                    else
                    {
                        // A client cannot read the body's stopwatch, so it sends its targeter's
                        // identity and the target body to the server; nothing here changes the
                        // local flags, so the crosshair shows whatever values they already hold.
                        new IFSClientTargetRequestNetworkMessage
                        {
                            targeterInstance = this.gameObject.GetComponent<NetworkIdentity>(),
                            bodyGameObject = info.hurtBox.healthComponent.body.gameObject,
                        }.Send(NetworkDestination.Server); ;
                    }
                }

                // Picks the active crosshair prefab when either flag is set, otherwise the
                // inactive one.
                if (this.targetIsValid || this.forceTargetIsValid)
                {
                    return SyneRelPlugin.crosshairIFSActive;
                }
                return SyneRelPlugin.crosshairIFSInactive;
            }
        }
        public override void Init()
        {
            // Registered before the ScriptableObject lookup and base.Init, so the execute hook is
            // in place whether or not the lookup succeeds.
            On.RoR2.EquipmentSlot.CallCmdExecuteIfReady += EquipmentSlot_CallCmdExecuteIfReady;

            // TryGetValue leaves scriptableObject null when no entry matches, which sends control
            // to the warning branch.
            SyneRelPlugin.equipBaseScriptableObjects.TryGetValue(EquipmentName, out scriptableObject);

            if (scriptableObject)
            {
                // Both models are assigned before base.Init runs, so they are set by the time it
                // executes.
                EquipmentPickupModel = scriptableObject.pickupObject; // lmao just do it here
                EquipmentDisplayModel = scriptableObject.displayObject; // fuck it we ball
                PlasmaLog.Log("Found associated ScriptableObject for EquipBase " + EquipmentName);
            }
            else
            {
                PlasmaLog.LogWarn("Missing associated ScriptableObject for EquipBase " + EquipmentName);
            }
            // Runs in both branches, including when the ScriptableObject was not found.
            base.Init();
        }

        /// <summary>
        /// Intercepts the client's request to run its equipment so this equipment can pass its lock
        /// state along.
        /// </summary>
        private void EquipmentSlot_CallCmdExecuteIfReady(On.RoR2.EquipmentSlot.orig_CallCmdExecuteIfReady orig, EquipmentSlot self)
        {
            // Only slots holding this equipment are diverted; every other equipment goes through
            // the original call unchanged.
            if (self.equipmentIndex == EquipmentDef.equipmentIndex)
            {
                // This assumes every slot holding this equipment also carries an
                // ImpulseFrostTargeter. If it does not, targeter is null and the read below
                // throws.
                ImpulseFrostTargeter targeter = self.GetComponent<ImpulseFrostTargeter>();

                // orig is not called in this branch, so the standard execute command is never
                // issued for this equipment; the server is reached only through this message,
                // which carries the client-side targetIsValid.
                new IFSACtivateEquipmentNetworkMessage
                {
                    targeterInstance = self.gameObject.GetComponent<NetworkIdentity>(),
                    isValid = targeter.targetIsValid
                }.Send(NetworkDestination.Server);
            }
            else
            {
                // Any other equipment keeps its normal activation path.
                orig(self);
            }
        }

        public override void AssignEquipmentValues()
        {

        }

        /// <summary>
        /// Returning true spends the activation; returning false keeps it, which this method uses
        /// for near misses and missing targets.
        /// </summary>
        public override bool OnActivationServer(EquipmentSlot equipmentSlot)
        {
            ImpulseFrostTargeter targeter = equipmentSlot.GetComponent<ImpulseFrostTargeter>();
            // currentTarget comes from the single-target base class and reflects the targeter's
            // latest search.
            HurtBox hurtBox = targeter.currentTarget.hurtBox;

            if (hurtBox && hurtBox.healthComponent)
            {
                HealthComponent healthComponent = hurtBox.healthComponent;
                if (healthComponent && healthComponent.body)
                {
                    // Read before branching because only the failure branch uses it, to choose
                    // between keeping and spending the charge.
                    float outOfCombatStopwatch = healthComponent.body.GetFieldValue<float>("outOfCombatStopwatch");

                    // we intentionally passed this to the server!
                    if (targeter.targetIsValid || targeter.forceTargetIsValid)
                    {
                        // Cleared first so a forced validation covers this one activation only.
                        targeter.forceTargetIsValid = false;

                        // The freeze and weapon reset are applied only if the target has state
                        // machines named "Body" and "Weapon"; each is skipped on its own when
                        // missing.
                        EntityStateMachine bodyState = EntityStateMachine.FindByCustomName(healthComponent.body.gameObject, "Body");
                        EntityStateMachine weaponState = EntityStateMachine.FindByCustomName(healthComponent.body.gameObject, "Weapon");

                        if (bodyState)
                        {
                            EntityStates.FrozenState newState = new EntityStates.FrozenState();
                            // The freeze lasts 4 seconds, and it is set as an interrupt at Stun
                            // priority rather than as a plain next state.
                            newState.freezeDuration = 4f;
                            bodyState.SetInterruptState(newState, InterruptPriority.Stun);
                        }

                        if (weaponState)
                        {
                            // Returns the target's weapon machine to its main state, ending
                            // whatever attack state it was in.
                            weaponState.SetNextStateToMain();
                        }

                        Util.PlaySound("Play_mage_m2_shoot", equipmentSlot.characterBody.gameObject);
                        Util.PlaySound("Play_wCrit", healthComponent.gameObject);

                        // Deals a tenth of full combined health, non-lethal, with no crit, force
                        // or procs: a target with 1000 combined health takes 100 and cannot die
                        // from this hit.
                        healthComponent.TakeDamage(new DamageInfo
                        {
                            damage = healthComponent.fullCombinedHealth / 10,
                            crit = false,
                            inflictor = equipmentSlot.characterBody.gameObject,
                            attacker = equipmentSlot.characterBody.gameObject,
                            force = Vector3.zero,
                            position = healthComponent.transform.position,
                            procCoefficient = 0f,
                            damageType = DamageType.NonLethal,
                            damageColorIndex = DamageColorIndex.Bleed
                        });

                        // The effect is scaled by the target's bestFitRadius, so larger bodies get
                        // a larger freeze visual.
                        EffectManager.SpawnEffect(SyneRelPlugin.freezeEffectIFS, new EffectData { scale = healthComponent.body.bestFitRadius, origin = healthComponent.transform.position }, true);

                        return true;
                    }
                    else
                    {
                        // KEEP the equipment! Fail the activation
                        if (outOfCombatStopwatch <= 1.1f)
                        {
                            // Failed lock within a 1.1-second grace window keeps the charge: a
                            // stopwatch of 0.9 returns false, while 2.0 falls through and spends
                            // it with no effect.
                            return false;
                        }
                        // or nah
                        return true;
                    }
                }
            }
            // Reached when the target has no hurt box, health component or body, so the activation
            // is not spent.
            return false;
        }

        /// <summary>
        /// Adds one ParentedPrefab rule per character model name, attaching EquipmentDisplayModel
        /// to a named child transform with hand-tuned position, rotation and scale.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            #region Commando
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmL",
                    localPos = new UnityEngine.Vector3(0.00986F, 0.16259F, -0.05033F),
                    localAngles = new UnityEngine.Vector3(0.15186F, 359.9667F, 88.39442F),
                    localScale = new UnityEngine.Vector3(0.1036F, 0.1036F, 0.1036F),

                }
            });
            #endregion

            #region Huntress
            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmL",
                    localPos = new UnityEngine.Vector3(0.00125F, 0.14577F, -0.06114F),
                    localAngles = new UnityEngine.Vector3(356.1169F, 358.9397F, 105.2859F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),

                }
            });
            #endregion

            #region MUL-T
            // This model, like Croco and Scav, uses a far larger scale than the 0.1 used by the
            // human-sized characters, in line with its larger body.
            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmR",
                    localPos = new UnityEngine.Vector3(-0.15085F, 2.33217F, 0.72157F),
                    localAngles = new UnityEngine.Vector3(354.1447F, 180F, 90F),
                    localScale = new UnityEngine.Vector3(1F, 1F, 1F),

                }
            });
            #endregion

            #region Engineer
            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmL",
                    localPos = new UnityEngine.Vector3(0.02823F, 0.13761F, -0.05102F),
                    localAngles = new UnityEngine.Vector3(356.7065F, 0F, 90F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),

                }
            });
            #endregion

            #region Mage
            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    // Attached to the upper arm rather than the lower arm used by most other
                    // characters.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "UpperArmL",
                    localPos = new UnityEngine.Vector3(0.06414F, 0.18576F, 0.00454F),
                    localAngles = new UnityEngine.Vector3(355.1956F, 275.6926F, 90F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),

                }
            });
            #endregion

            #region Merc
            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmR",
                    localPos = new UnityEngine.Vector3(0.0061F, 0.16259F, -0.09576F),
                    localAngles = new UnityEngine.Vector3(356.4101F, 0F, 90F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),

                }
            });
            #endregion

            #region TreeBot
            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    // This character has no arm bone in use here, so the model sits on a front
                    // foot at 0.25 scale.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "FootFrontL",
                    localPos = new UnityEngine.Vector3(-0.00014F, 0.48531F, -0.2035F),
                    localAngles = new UnityEngine.Vector3(0F, 0F, 90F),
                    localScale = new UnityEngine.Vector3(0.25F, 0.25F, 0.25F),

                }
            });
            #endregion

            #region Loader
            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    // Parented to the mechanical lower arm bone, not the plain LowerArmL used
                    // elsewhere.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "MechLowerArmL",
                    localPos = new UnityEngine.Vector3(0.02135F, 0.35605F, -0.14987F),
                    localAngles = new UnityEngine.Vector3(0F, 0F, 97.81449F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            #endregion

            #region Croco
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmL",
                    localPos = new UnityEngine.Vector3(-1.15393F, 1.72311F, 0.13479F),
                    localAngles = new UnityEngine.Vector3(4.02749F, 107.6041F, 91.27666F),
                    localScale = new UnityEngine.Vector3(0.80125F, 0.80125F, 0.80125F),

                }
            });
            #endregion

            #region Captain
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmL",
                    localPos = new UnityEngine.Vector3(-0.02971F, 0.10757F, -0.06635F),
                    localAngles = new UnityEngine.Vector3(355.5442F, 37.41209F, 88.19579F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),

                }
            });
            #endregion

            #region Bandit
            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmL",
                    localPos = new UnityEngine.Vector3(-0.03F, 0.10113F, -0.04034F),
                    localAngles = new UnityEngine.Vector3(359.176F, 38.95728F, 85.88149F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            #endregion

            #region Scav
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmL",
                    localPos = new UnityEngine.Vector3(-0.25123F, 1.24F, 1.28747F),
                    localAngles = new UnityEngine.Vector3(355.3492F, 165.8023F, 90.29515F),
                    localScale = new UnityEngine.Vector3(1.75F, 1.75F, 1.75F),
                }
            });
            #endregion

            #region Turret
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    // Mounted on the head with a non-uniform scale of 0.25, 0.2, 0.25, the only
                    // rule here not scaled evenly.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Head",
                    localPos = new UnityEngine.Vector3(-1.02194F, 0.77255F, 0.2958F),
                    localAngles = new UnityEngine.Vector3(38.61912F, 112.9375F, 175.9272F),
                    localScale = new UnityEngine.Vector3(0.25F, 0.2F, 0.25F),

                }
            });
            #endregion

            #region RailGunner
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "LowerArmL",
                    localPos = new UnityEngine.Vector3(-0.00869F, 0.14618F, -0.06005F),
                    localAngles = new UnityEngine.Vector3(353.7924F, 348.4818F, 96.72074F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),

                }
            });
            #endregion

            #region VoidSurvivor
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    // Uses the ForeArmL bone name that this character's model provides in place of
                    // LowerArmL.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "ForeArmL",
                    localPos = new UnityEngine.Vector3(0.13608F, 0.1567F, 0.01445F),
                    localAngles = new UnityEngine.Vector3(11.4892F, 270F, 90F),
                    localScale = new UnityEngine.Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            #endregion
        }
    }
}

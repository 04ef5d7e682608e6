/*
 * Adds an alternate Huntress utility skill that puts her into a void state. While in it she takes
 * growing damage based on her health, her hits "integrate" enemies with an endless
 * damage-over-time, and hooks change what is rendered, the music, and where enemy AI aims. The
 * skill runs InVoidPortal on a separate "SpikestripVoid" state machine that Init adds to the body
 * prefab. While the state is active, the utility slot is overridden by a cancel skill that sets
 * that machine back to Idle. Each victim carries a RemoveVoidDotServer listing its contributors,
 * and the void stacks are stripped once every contributor has left the state. Init fills the
 * static buff, DoT index, cancel skill and prefab fields that the state and effects read.
 */
using System.Collections.Generic;
using RoR2.Skills;
using R2API.Networking.Interfaces;
using RoR2;
using EntityStates;
using R2API;
using R2API.Networking;
using UnityEngine;
using UnityEngine.Networking;
using HG;

namespace DralaTo.Content
{
    public class HuntressVoidPortal : SpikestripVoidAltSkillsBase<HuntressVoidPortal>
    {
        /// <summary>
        /// The normal tracking indicator prefab, kept so OnExit can put it back after OnEnter swaps
        /// in the void-colored clone.
        /// </summary>
        public static GameObject huntressTrackingIndicator = LegacyLoad<GameObject>("Prefabs/HuntressTrackingIndicator");
        /// <summary>
        /// Clone of huntressTrackingIndicator with recolored sprites, built in Init.
        /// </summary>
        public static GameObject voidHuntressTrackingIndicator;
        public static Material matVoidWardCrabOverlay = AdressablesLoad<Material>("0752a526857b5994d9891256da5f7307");
        public static GameObject voidBlinkEffect;
        /// <summary>
        /// The buff tied to the void DoT, so any body holding it has been integrated; the
        /// visibility and AI hooks use it to tell bodies inside the void from those outside.
        /// </summary>
        public static BuffDef voidPortalBuff;
        public static DotController.DotIndex voidPortalDotIndex;
        public static SkillDef cancelSkillDef;
        public override string SkillName => "「Network」";
        public override string SkillDescription => $"Enter the Void, <style=cIsVoid>draining your health</style> over time. Attacks <style=cIsVoid>integrate</style> enemies, inflicting <style=cIsVoid>{Percent(0.5f)}% damage per second</style>.";
        public override string SkillToken => "VOIDPORTAL";
        public override string PrerequisiteIdentifier => null;
        public override string CharacterName => "Huntress";
        public override string AchievementName => "Soundless Depths";
        public override Sprite SkillIcon => Base.GroovyAssetBundle.LoadAsset<Sprite>("texPortalIcon.png");
        public override GameObject OwnerBodyPrefab => LegacyLoad<GameObject>("Prefabs/CharacterBodies/HuntressBody");
        public override SkillFamily[] SkillFamilies => new SkillFamily[] { LegacyLoad<SkillFamily>("SkillDefs/HuntressBody/HuntressBodyUtilityFamily") };
        public override System.Type[] EntityStateTypes => new System.Type[] { typeof(InVoidPortal) };

        /// <summary>
        /// Added to Huntress in OnEnter and destroyed in OnExit, so only hits dealt while in the
        /// state integrate enemies.
        /// </summary>
        public class ApplyVoidDoT : MonoBehaviour, IOnDamageDealtServerReceiver
        {
            public void OnDamageDealtServer(DamageReport damageReport)
            {
                var dmgInfo = damageReport.damageInfo;
                // Hits with zero proc coefficient never apply the DoT.
                if (dmgInfo.procCoefficient > 0f && damageReport.victimBody)
                {
                    InflictDotInfo dotInfo = default;
                    dotInfo.attackerObject = damageReport.attacker;
                    dotInfo.dotIndex = voidPortalDotIndex;
                    dotInfo.damageMultiplier = 1f;
                    // With infinite duration the stack never expires on its own; only
                    // RemoveVoidDotServer takes it off.
                    dotInfo.duration = Mathf.Infinity;
                    dotInfo.victimObject = damageReport.victimBody.gameObject;
                    DotController.InflictDot(ref dotInfo);

                    RemoveVoidDotServer removeVoidDotServer = damageReport.victimBody.GetComponent<RemoveVoidDotServer>();
                    // The component is missing only on a victim's first integration, so the blink
                    // effect plays once per victim, not on every hit.
                    if (!removeVoidDotServer)
                    {
                        removeVoidDotServer = damageReport.victimBody.gameObject.AddComponent<RemoveVoidDotServer>();
                        CreateVoidBlinkEffect(damageReport.victimBody);
                    }
                    // Each attacker is listed once, so a single RemoveContributorServer call fully
                    // drops that attacker.
                    if (!removeVoidDotServer.contributors.Contains(damageReport.attackerBody))
                    {
                        removeVoidDotServer.contributors.Add(damageReport.attackerBody);
                    }
                }
            }
        }

        /// <summary>
        /// Lives on an integrated victim and records which bodies integrated it; the DoT stays
        /// until the last of them is removed.
        /// </summary>
        public class RemoveVoidDotServer : MonoBehaviour
        {
            public void RemoveContributorServer(CharacterBody contributor)
            {
                // Only the server changes DoT stacks, so clients return at once.
                if (!NetworkServer.active) return;

                contributors.Remove(contributor);

                // While other contributors remain in the void, the victim stays integrated.
                if (contributors.Count == 0)
                {
                    if (DotController.dotControllerLocator.TryGetValue(gameObject.GetInstanceID(), out DotController dotController))
                    {
                        // Walks backwards because removing a stack shifts the indices of the
                        // stacks after it.
                        for (int i = dotController.dotStackList.Count - 1; i >= 0; i--)
                        {
                            if (dotController.dotStackList[i].dotIndex == voidPortalDotIndex)
                            {
                                dotController.RemoveDotStackAtServer(i);
                            }
                        }
                    }

                    CharacterBody body = GetComponent<CharacterBody>();
                    if (body)
                    {
                        CreateVoidBlinkEffect(body);
                    }

                    // Removing the component also drops it from instancesList through OnDisable,
                    // and a later hit adds a fresh one with a new blink.
                    Destroy(this);
                }
            }
            public List<CharacterBody> contributors = new List<CharacterBody>();

            /// <summary>
            /// Registry of enabled victims, so OnExit can release every victim without searching
            /// the scene.
            /// </summary>
            public static List<RemoveVoidDotServer> instancesList = new List<RemoveVoidDotServer>();

            private void OnEnable()
            {
                instancesList.Add(this);
            }

            private void OnDisable()
            {
                instancesList.Remove(this);
            }
        }

        public class InVoidPortal : BaseState
        {
            /// <summary>
            /// Worked example: damage per tick = 0.02 × (1 + fixedAge × 0.1) × 0.25 × full combined
            /// health. With 1000 health, that is 5 per tick (2% per second) on entry and 10 per
            /// tick (4% per second) after 10 seconds.
            /// </summary>
            public static float tickPeriodSeconds = 0.25f;
            public static float healthFractionPerSecond = 0.02f;
            public static float healthFractionRampCoefficientPerSecond = 0.1f;

            private ApplyVoidDoT applyVoidDoT;
            private Vector3 entryPosition;
            private CameraRigController lastRecordedCameraRigController;
            /// <summary>
            /// Accumulates fixed-step time on the server; subtracting the period keeps the
            /// leftover, so ticks do not drift.
            /// </summary>
            private float damageTimer;

            public override void OnEnter()
            {
                base.OnEnter();

                // Saved as the decoy spot that Target_GetBullseyePosition hands to AIs outside the
                // void.
                entryPosition = characterBody ? characterBody.corePosition : transform.position;
                Indicator indicator = GetComponent<HuntressTracker>().indicator;
                indicator.visualizerPrefab = voidHuntressTrackingIndicator;
                // Makes this body's hits integrate enemies until OnExit destroys the component.
                applyVoidDoT = gameObject.AddComponent<ApplyVoidDoT>();

                // Taken from EntityStates.VoidSurvivor.CorruptMode.OnEnter()
                if (NetworkServer.active)
                {
                    characterBody.AddBuff(RoR2Content.Buffs.VoidFogMild);
                }
                AddVelocity();
                if (skillLocator && skillLocator.utility)
                {
                    // Swaps the utility button to the cancel skill. The same source, skill and
                    // priority are passed to UnsetSkillOverride in OnExit so that the override
                    // comes off.
                    skillLocator.utility.SetSkillOverride(this, cancelSkillDef, GenericSkill.SkillOverridePriority.Contextual);
                }
                CreateVoidBlinkEffect(characterBody);

                // Temporarily adjust the music levels
                On.RoR2.MusicController.UpdateTeleporterParameters += MusicController_UpdateTeleporterParameters;

                // Taken from RoR2.VoidFogMildController.UpdateVisuals()
                On.RoR2.CharacterModel.UpdateForCamera += CharacterModel_UpdateForCamera;
                On.RoR2.CharacterModel.UpdateOverlays += CharacterModel_UpdateOverlays;

                // Don't allow enemies outside the void to know where Huntress is
                On.RoR2.CharacterAI.BaseAI.Target.GetBullseyePosition += Target_GetBullseyePosition;
            }

            private void MusicController_UpdateTeleporterParameters(On.RoR2.MusicController.orig_UpdateTeleporterParameters orig, MusicController self, TeleporterInteraction teleporter, Transform cameraTransform, CharacterBody targetBody)
            {
                // Runs the original first, then caps the value at zero only for the camera
                // following this Huntress.
                orig(self, teleporter, cameraTransform, targetBody);
                if (targetBody == characterBody)
                {
                    // The music mixer fades out at 50 combat, and the void fog causes 100 constant combat. It broke immersion!
                    self.rtpcTeleporterPlayerStatus.value = Mathf.Min(self.rtpcTeleporterPlayerStatus.value, 0f);
                }
            }

            private void CharacterModel_UpdateForCamera(On.RoR2.CharacterModel.orig_UpdateForCamera orig, CharacterModel self, CameraRigController cameraRigController)
            {
                // This private method contains nonlinear math to determine when a character model becomes completely invisible. Don't want to reimplement that
                lastRecordedCameraRigController = cameraRigController;
                orig(self, cameraRigController);
            }
            private void CharacterModel_UpdateOverlays(On.RoR2.CharacterModel.orig_UpdateOverlays orig, CharacterModel self)
            {
                // Check if the character model is made invisible with the void fog effect
                if (lastRecordedCameraRigController && lastRecordedCameraRigController.targetBody && self.body)
                {
                    // Two cases hide a model. When this Huntress's own camera is viewing, any
                    // other body without voidPortalBuff is hidden. When any other camera is
                    // viewing, this Huntress is hidden. Integrated enemies therefore stay visible
                    // to her.
                    if (lastRecordedCameraRigController.targetBody == characterBody && !self.body.HasBuff(voidPortalBuff) && self.body != characterBody || lastRecordedCameraRigController.targetBody != characterBody && self.body == characterBody)
                    {
                        // Set before orig runs, so the original overlay update already sees the
                        // model as invisible.
                        self.visibility = VisibilityLevel.Invisible;
                    }
                }
                orig(self);
            }

            private bool Target_GetBullseyePosition(On.RoR2.CharacterAI.BaseAI.Target.orig_GetBullseyePosition orig, RoR2.CharacterAI.BaseAI.Target self, out Vector3 position)
            {
                // Applies only when an AI targets this Huntress from a body that is not
                // integrated; such an AI gets the entry point and false, while integrated enemies
                // get her real position from orig.
                if (self.characterBody == characterBody && self.owner.body && !self.owner.body.HasBuff(voidPortalBuff))
                {
                    position = entryPosition;
                    return false;
                }
                else
                {
                    return orig(self, out position);
                }
            }

            private void AddVelocity()
            {
                // Motor velocity is driven by the authority side, so the same push of 10 forward
                // and 5 up is applied only there, on entry and on exit.
                if (isAuthority && characterDirection && characterMotor)
                {
                    characterMotor.velocity += characterDirection.forward * 10f + Vector3.up * 5f;
                }
            }

            public override void FixedUpdate()
            {
                base.FixedUpdate();
                if (NetworkServer.active)
                {
                    damageTimer += Time.fixedDeltaTime;
                    if (damageTimer > tickPeriodSeconds)
                    {
                        damageTimer -= tickPeriodSeconds;
                        float damage = healthFractionPerSecond * (1f + fixedAge * healthFractionRampCoefficientPerSecond) * tickPeriodSeconds * healthComponent.fullCombinedHealth;
                        // Skips the hit when full combined health is zero.
                        if (damage > 0f)
                        {
                            // No attacker is set, and bypassing armor and block means neither
                            // reduces the drain.
                            healthComponent.TakeDamage(new DamageInfo
                            {
                                damage = damage,
                                position = characterBody.corePosition,
                                damageType = DamageType.BypassArmor | DamageType.BypassBlock,
                                damageColorIndex = DamageColorIndex.Void
                            });
                        }
                    }
                }
            }

            public override void OnExit()
            {
                Indicator indicator = GetComponent<HuntressTracker>().indicator;
                // Restores the normal indicator that OnEnter replaced.
                indicator.visualizerPrefab = huntressTrackingIndicator;
                if (applyVoidDoT)
                {
                    Destroy(applyVoidDoT);
                }

                // Taken from EntityStates.VoidSurvivor.CorruptMode.OnExit()
                if (NetworkServer.active)
                {
                    characterBody.RemoveBuff(RoR2Content.Buffs.VoidFogMild);
                    // Unity defers Destroy to the end of the frame, so RemoveContributorServer
                    // does not shrink instancesList while this loop walks it.
                    for (int i = 0; i < RemoveVoidDotServer.instancesList.Count; i++)
                    {
                        RemoveVoidDotServer removeVoidDotServer = RemoveVoidDotServer.instancesList[i];
                        if (removeVoidDotServer.contributors.Contains(characterBody))
                        {
                            removeVoidDotServer.RemoveContributorServer(characterBody);
                        }
                    }
                }
                AddVelocity();
                if (skillLocator && skillLocator.utility)
                {
                    skillLocator.utility.UnsetSkillOverride(this, cancelSkillDef, GenericSkill.SkillOverridePriority.Contextual);
                }
                // Plays the blink again so leaving the void is marked the same way as entering.
                CreateVoidBlinkEffect(characterBody);

                // Restore functionality
                On.RoR2.MusicController.UpdateTeleporterParameters -= MusicController_UpdateTeleporterParameters;
                On.RoR2.CharacterModel.UpdateForCamera -= CharacterModel_UpdateForCamera;
                On.RoR2.CharacterModel.UpdateOverlays -= CharacterModel_UpdateOverlays;
                On.RoR2.CharacterAI.BaseAI.Target.GetBullseyePosition -= Target_GetBullseyePosition;

                base.OnExit();
            }

            public override InterruptPriority GetMinimumInterruptPriority()
            {
                // Any other state on the SpikestripVoid machine, including Idle from the cancel
                // skill, can end this state.
                return InterruptPriority.Any;
            }
        }

        /// <summary>
        /// Runs only on the server. It spawns the blink effect through EffectManager with transmit
        /// set, adds the overlay locally, and then sends SyncVoidOverlay so that each client adds
        /// the overlay too.
        /// </summary>
        public static void CreateVoidBlinkEffect(CharacterBody body)
        {   
            if (!NetworkServer.active)
            {
                return;
            }
            EffectData effectData = new EffectData();
            // Faces the way the body's animator faces, or its transform if it has no
            // CharacterDirection.
            effectData.rotation = Util.QuaternionSafeLookRotation(body.characterDirection ? body.characterDirection.animatorForward : body.transform.forward);
            effectData.origin = body.corePosition;
            // The scale follows the body's size; this works because Init sets applyScale on the
            // effect.
            effectData.scale = body.bestFitRadius;
            EffectManager.SpawnEffect(voidBlinkEffect, effectData, true);
            AddVoidOverlay(body);
            NetworkIdentity networkIdentity = body.networkIdentity;
            if (networkIdentity)
            {
                new SyncVoidOverlay(networkIdentity.netId).Send(R2API.Networking.NetworkDestination.Clients);
            }
        }

        /// <summary>
        /// Network message carrying a body's net id so that clients can add the overlay the server
        /// added. The empty constructor is used on receipt before Deserialize fills the id.
        /// </summary>
        public class SyncVoidOverlay : INetMessage, ISerializableObject
        {
            NetworkInstanceId GameObjectID;

            public SyncVoidOverlay()
            {
            }

            public SyncVoidOverlay(NetworkInstanceId gameObjectID)
            {
                GameObjectID = gameObjectID;
            }

            public void Serialize(NetworkWriter writer)
            {
                writer.Write(GameObjectID);
            }

            public void Deserialize(NetworkReader reader)
            {
                GameObjectID = reader.ReadNetworkId();
            }

            public void OnReceived()
            {
                // A host is already handled by CreateVoidBlinkEffect, so skipping here keeps it
                // from getting a second overlay.
                if (NetworkServer.active)
                {
                    return;
                }
                // The body may not exist on this client, so every lookup is checked before use.
                GameObject bodyObject = Util.FindNetworkObject(GameObjectID);
                if (bodyObject)
                {
                    CharacterBody body = bodyObject.GetComponent<CharacterBody>();
                    if (body)
                    {
                        AddVoidOverlay(body);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a one-second overlay whose alpha eases from 1 down to 0 and then removes itself;
        /// bodies without a CharacterModel get nothing.
        /// </summary>
        private static void AddVoidOverlay(CharacterBody body)
        {
            Transform modelTransform = body.modelLocator ? body.modelLocator.modelTransform : null;
            CharacterModel characterModel = modelTransform ? modelTransform.GetComponent<CharacterModel>() : null;
            if (characterModel)
            {
                TemporaryOverlay temporaryOverlay = characterModel.gameObject.AddComponent<TemporaryOverlay>();
                temporaryOverlay.duration = 1f;
                temporaryOverlay.animateShaderAlpha = true;
                temporaryOverlay.alphaCurve = AnimationCurve.EaseInOut(0f, 1f, 1f, 0f);
                temporaryOverlay.destroyComponentOnEnd = true;
                temporaryOverlay.originalMaterial = matVoidWardCrabOverlay;
                temporaryOverlay.AddToCharacerModel(characterModel);
            }
        }

        public override SkillDef GetSkillDef()
        {
            SkillDef voidPortalSkillDef = ScriptableObject.CreateInstance<SkillDef>();
            voidPortalSkillDef.activationState = new SerializableEntityStateType(typeof(InVoidPortal));
            // Runs on the machine that Init adds, so the skill does not take over the body's other
            // state machines.
            voidPortalSkillDef.activationStateMachineName = "SpikestripVoid";
            voidPortalSkillDef.baseMaxStock = 1;
            voidPortalSkillDef.baseRechargeInterval = 7f;
            voidPortalSkillDef.cancelSprintingOnActivation = false;
            voidPortalSkillDef.interruptPriority = InterruptPriority.Any;
            voidPortalSkillDef.isCombatSkill = false;
            // The 7-second cooldown starts only once InVoidPortal ends, not when the skill is
            // pressed.
            voidPortalSkillDef.beginSkillCooldownOnSkillEnd = true;
            voidPortalSkillDef.mustKeyPress = true;
            voidPortalSkillDef.resetCooldownTimerOnUse = true;
            voidPortalSkillDef.fullRestockOnAssign = false;

            return voidPortalSkillDef;
        }

        public override void Init()
        {
            // base.Init runs first; the rest builds the content that the state, the DoT and the
            // effects rely on.
            base.Init();
            NetworkingAPI.RegisterMessageType<SyncVoidOverlay>();
            voidPortalBuff = ScriptableObject.CreateInstance<BuffDef>();
            voidPortalBuff.buffColor = ColorRGB(203, 121, 213);
            voidPortalBuff.canStack = true;
            voidPortalBuff.isDebuff = false;
            voidPortalBuff.isCooldown = false;
            voidPortalBuff.iconSprite = Base.GroovyAssetBundle.LoadAsset<Sprite>("texVoidPortalDOTIcon.png");
            buffDefContent.Add(voidPortalBuff);

            // Registers the void DoT: a tick every 0.5 seconds at 0.25 damage coefficient, or 0.5
            // per second, matching the description. The callback runs when a stack is added and
            // makes the stack bypass armor and block.
            voidPortalDotIndex = DotAPI.RegisterDotDef(0.5f, 0.25f, DamageColorIndex.Void, voidPortalBuff, delegate (DotController self, DotController.DotStack dotStack)
            {
                dotStack.damageType |= DamageType.BypassArmor | DamageType.BypassBlock;
                int i = 0;
                int count = self.dotStackList.Count;
                while (i < count)
                {
                    if (self.dotStackList[i].dotIndex == dotStack.dotIndex)
                    {
                        // Every stack of this DoT gets the larger of its own timer and the new
                        // one's, so older stacks last as long as the newest.
                        self.dotStackList[i].timer = Mathf.Max(self.dotStackList[i].timer, dotStack.timer);
                    }
                    i++;
                }
            }, null);

            // Registers the fog effect with a size taken from bestFitRadius and a condition of
            // holding voidPortalBuff, tying it to integrated bodies.
            SpikestripVisuals.RegisterTemporaryVFX(LegacyLoad<GameObject>("Prefabs/TemporaryVisualEffects/VoidFogMildEffect"), body => body.bestFitRadius, body => body.HasBuff(voidPortalBuff));

            // The cancel skill requires and consumes zero stock, so it can be pressed at once. It
            // activates Idle on SpikestripVoid, which ends InVoidPortal because that state allows
            // any interrupt.
            cancelSkillDef = ScriptableObject.CreateInstance<SkillDef>();
            cancelSkillDef.activationState = new SerializableEntityStateType(typeof(Idle));
            cancelSkillDef.activationStateMachineName = "SpikestripVoid";
            cancelSkillDef.baseMaxStock = 0;
            cancelSkillDef.baseRechargeInterval = 0f;
            cancelSkillDef.cancelSprintingOnActivation = false;
            cancelSkillDef.dontAllowPastMaxStocks = false;
            cancelSkillDef.fullRestockOnAssign = false;
            cancelSkillDef.icon = Base.GroovyAssetBundle.LoadAsset<Sprite>("texCancelPortalIcon.png");
            cancelSkillDef.interruptPriority = InterruptPriority.Any;
            cancelSkillDef.isCombatSkill = false;
            cancelSkillDef.mustKeyPress = true;
            cancelSkillDef.rechargeStock = 0;
            cancelSkillDef.requiredStock = 0;
            cancelSkillDef.resetCooldownTimerOnUse = false;
            cancelSkillDef.stockToConsume = 0;
            cancelSkillDef.skillName = "SPIKESTRIPSKILL_CANCELPORTAL";
            cancelSkillDef.skillNameToken = "SPIKESTRIPSKILL_SPIKESTRIPSKILL_CANCELPORTAL_NAME";
            cancelSkillDef.skillDescriptionToken = "SPIKESTRIPSKILL_CANCELPORTAL_DESCRIPTION";
            SpikestripContentBase.skillDefContent.Add(cancelSkillDef);
            // The cancel button shows the skill's own name.
            LanguageAPI.Add(cancelSkillDef.skillNameToken, SkillName);
            LanguageAPI.Add(cancelSkillDef.skillDescriptionToken, "<style=cIsHealing>Withdraw from the Void</style>, freeing all integrated enemies.");

            // Add the state machine
            EntityStateMachine voidStateMachine = OwnerBodyPrefab.AddComponent<EntityStateMachine>();
            voidStateMachine.customName = "SpikestripVoid";
            voidStateMachine.initialStateType = new SerializableEntityStateType(typeof(Idle));
            voidStateMachine.mainStateType = new SerializableEntityStateType(typeof(Idle));
            NetworkStateMachine networkStateMachine = OwnerBodyPrefab.GetComponent<NetworkStateMachine>();
            ArrayUtils.ArrayAppend(ref networkStateMachine.stateMachines, ref voidStateMachine);

            // Versions of effects and indicators that fit the alt-skill theme
            voidHuntressTrackingIndicator = PrefabAPI.InstantiateClone(huntressTrackingIndicator, "VoidHuntressTrackingIndicator", false);
            Sprite nibSprite = UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<Sprite>("cc00df736a97b3740b95a64c819c32f0").WaitForCompletion();
            foreach (SpriteRenderer spriteRenderer in voidHuntressTrackingIndicator.GetComponentsInChildren<SpriteRenderer>())
            {
                // Children are matched by object name; any others keep the original look.
                switch (spriteRenderer.gameObject.name)
                {
                    case "Nib":
                        spriteRenderer.sprite = nibSprite;
                        spriteRenderer.color = ColorRGB(238, 26, 121, 0.286f);
                        break;
                    case "Core, Dark":
                        spriteRenderer.color = ColorRGB(154, 0, 137, 0.9f);
                        break;
                    case "Core Pip":
                        spriteRenderer.color = ColorRGB(238, 26, 146, 0.286f);
                        spriteRenderer.transform.SetAsLastSibling();
                        break;
                }
            }

            GameObject defaultBlinkEffect = AddressablesLoad<GameObject>("8d071456afc8e504e90e1bf15da2c4c1");
            // Cloned so the changes below leave the original effect untouched; adding the
            // EffectDef below lets EffectManager spawn it.
            voidBlinkEffect = PrefabAPI.InstantiateClone(defaultBlinkEffect, "VoidPortalBlinkEffect", false);
            EffectComponent effectComponent = voidBlinkEffect.GetComponent<EffectComponent>();
            // Lets the scale set from bestFitRadius in CreateVoidBlinkEffect resize the effect.
            effectComponent.applyScale = true;
            effectComponent.soundName = "Play_voidDevastator_m2_primary_explo";
            effectDefContent.Add(new EffectDef(voidBlinkEffect));
        }
    }
}

/*
 * Defines a free lunar vault interactable, cloned from the blueprint station prefab, that shows a
 * lunar coin and drops it after a long charge. Using it marks it unavailable. The server syncs
 * that flag to clients, and a GetInteractability hook enforces it. Use also moves the vault's
 * "Main" state machine into a one-second activation state and then a 120-second opening state. The
 * opening state advances only while the PurchaseInteraction has no lock object, and it publishes
 * progress and lock status through LunarVaultBehaviour for an objective tracker and a world
 * indicator. When the server finishes the charge, the state's exit drops the coin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using R2API;
using R2API.Networking;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.UI;
using EntityStates;
using UnityEngine;
using UnityEngine.Networking;
using TMPro;
using RoR2.Stats;
using EntityStates.LunarGolem;
using RoR2.Navigation;

namespace DralaTo.Content
{
    public class LunarVault : SpikestripInteractableBase<LunarVault>
    {
        public override string InteractableName => "Lunar Vault";

        /// <summary>
        /// Uses a human-sized hull aligned to the floor. It stays off nodes flagged NoChestSpawn,
        /// costs 5 director credits and is skipped entirely when the Sacrifice artifact is enabled.
        /// </summary>
        public override void ModifySpawnCard()
        {
            base.ModifySpawnCard();
            InteractableSpawnCard.hullSize = HullClassification.Human;
            InteractableSpawnCard.requiredFlags = RoR2.Navigation.NodeFlags.None;
            InteractableSpawnCard.forbiddenFlags = RoR2.Navigation.NodeFlags.NoChestSpawn;
            InteractableSpawnCard.directorCreditCost = 5;
            InteractableSpawnCard.occupyPosition = true;
            InteractableSpawnCard.eliteRules = SpawnCard.EliteRules.Default;
            InteractableSpawnCard.orientToFloor = true;
            InteractableSpawnCard.slightlyRandomizeOrientation = false;
            InteractableSpawnCard.skipSpawnWhenSacrificeArtifactEnabled = true;
        }

        /// <summary>
        /// The weight of 1 is relative to the other cards in the "Chests" category the vault is
        /// added to.
        /// </summary>
        public override void ModifyDirectorCardAndAddInteractable()
        {
            base.ModifyDirectorCardAndAddInteractable();
            DirectorCard.selectionWeight = 1;
            AddInteractable("Chests");
        }

        public override void SetHooks()
        {
            On.RoR2.PurchaseInteraction.GetInteractability += PurchaseInteraction_GetInteractability;
        }

        /// <summary>
        /// Runs for every PurchaseInteraction, but only objects carrying LunarVaultBehaviour are
        /// affected. They report Disabled once available is false, so a vault cannot be used again
        /// during or after opening. On clients the flag comes from SyncLunarVaultAvailable, and all
        /// other interactables fall through to orig.
        /// </summary>
        static Interactability PurchaseInteraction_GetInteractability(On.RoR2.PurchaseInteraction.orig_GetInteractability orig, PurchaseInteraction self, Interactor activator)
        {
            LunarVaultBehaviour lunarVault = self.gameObject.GetComponent<LunarVaultBehaviour>();
            if (lunarVault && !lunarVault.available)
            {
                return Interactability.Disabled;
            }

            return orig(self, activator);
        }

        /// <summary>
        /// Indicator prefab built by OpeningIndicatorPrefab; the opening state instantiates one
        /// copy per opening vault.
        /// </summary>
        public static GameObject lunarVaultOpeningIndicator;
        public static GameObject openingEffect;
        public static GameObject activateEffect;

        /// <summary>
        /// Read once when the class is first used; the same material is applied to particle
        /// renderers in both effect prefabs.
        /// </summary>
        public static Material matNewtBubble = LegacyResourcesAPI.Load<GameObject>("prefabs/networkedobjects/BlueprintStation").transform.Find("mdlBazaarBlueprintTable/BubbleMesh").gameObject.GetComponent<MeshRenderer>().material;
        /// <summary>
        /// Builds two effects, each registered through effectDefContent so EffectManager can spawn
        /// them. openingEffect, shown when a vault finishes, is a cleanse effect scaled by 1.5 with
        /// a lunar wisp death sound. activateEffect is the shrine-use effect with its sound
        /// cleared, three particle children removed and a dimmer, bluish light.
        /// </summary>
        public static void EffectPrefabs()
        {
            openingEffect = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/effects/CleanseEffect"), "LunarVaultOpenEffect", false);
            EffectComponent openingEffectComponent = openingEffect.GetComponent<EffectComponent>();
            openingEffectComponent.soundName = "Play_lunar_wisp_death";
            openingEffect.transform.localScale = Vector3.one * 1.5f;
            openingEffect.transform.Find("ShockwaveIn").gameObject.GetComponent<ParticleSystemRenderer>().material = matNewtBubble;
            effectDefContent.Add(new EffectDef(openingEffect));

            activateEffect = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/effects/MonstersOnShrineUse"), "LunarVaultActivateEffect", false);
            EffectComponent activateEffectComponent = activateEffect.GetComponent<EffectComponent>();
            // An empty sound name makes the effect play no sound.
            activateEffectComponent.soundName = "";
            activateEffect.transform.Find("Rings").gameObject.GetComponent<ParticleSystemRenderer>().material = matNewtBubble;

            UnityEngine.Object.Destroy(activateEffect.transform.Find("BlastDark_Ps").gameObject);
            UnityEngine.Object.Destroy(activateEffect.transform.Find("Chunks01_Ps").gameObject);
            UnityEngine.Object.Destroy(activateEffect.transform.Find("Chunks01_Ps (1)").gameObject);

            Light light = activateEffect.GetComponentInChildren<Light>();
            // Keeps 75% of the original light intensity.
            light.intensity *= 0.75f;
            light.color = new Color(0.6039216f, 0.6745098f, 1);

            effectDefContent.Add(new EffectDef(activateEffect));
        }

        /// <summary>
        /// Clones the pillar charging indicator and swaps its ChargeIndicatorController for
        /// LunarVaultOpeningIndicatorController, copying several colors from the stock component.
        /// </summary>
        public static void OpeningIndicatorPrefab()
        {
            GameObject source = LegacyResourcesAPI.Load<GameObject>("prefabs/positionindicators/PillarChargingPositionIndicator");
            // Read from the source prefab, not the clone, so destroying the clone's component
            // below leaves these colors available.
            ChargeIndicatorController chargeIndicator = source.GetComponent<ChargeIndicatorController>();
            lunarVaultOpeningIndicator = PrefabAPI.InstantiateClone(source, "LunarVaultOpeningIndicator", false);
            UnityEngine.Object.Destroy(lunarVaultOpeningIndicator.GetComponent<ChargeIndicatorController>());

            GameObject mainIcon = lunarVaultOpeningIndicator.transform.Find("TeleporterSprite").gameObject;
            SpriteRenderer spriteRenderer = mainIcon.GetComponent<SpriteRenderer>();
            spriteRenderer.sprite = LegacyResourcesAPI.Load<Sprite>("textures/miscicons/texUnlockIcon");
            mainIcon.transform.localScale *= 0.5f;

            // The text is a child of the icon, so halving the icon and then doubling the text
            // leaves the text at its original overall size (0.5 × 2 = 1).
            RectTransform textObject = mainIcon.transform.Find("TextMeshPro") as RectTransform;
            textObject.localScale *= 2;
            // Raises the percentage text above the icon.
            textObject.localPosition = new Vector3(0, 4, 0);

            LunarVaultOpeningIndicatorController indicatorController = lunarVaultOpeningIndicator.AddComponent<LunarVaultOpeningIndicatorController>();
            // Both the main icon and the off-screen arrow sprite get the same color each frame.
            indicatorController.iconSprites = new SpriteRenderer[]
            {
                spriteRenderer,
                lunarVaultOpeningIndicator.transform.Find("OutsideFrameArrow/Sprite").gameObject.GetComponent<SpriteRenderer>(),
            };
            indicatorController.chargingText = lunarVaultOpeningIndicator.GetComponentInChildren<TextMeshPro>();
            indicatorController.spriteBaseColor = new Color(0.6039216f, 0.6745098f, 1);
            indicatorController.spriteChargedColor = chargeIndicator.spriteChargedColor;
            indicatorController.spriteChargingColor = new Color(0.6039216f, 0.6745098f, 1);
            indicatorController.spriteFlashColor = chargeIndicator.textChargingColor;
            indicatorController.textBaseColor = chargeIndicator.textBaseColor;
            indicatorController.textChargingColor = chargeIndicator.textChargingColor;
            // With these options the text shows only while charging, and the icon blinks while not
            // charging, toggling every 1/8 second at a frequency of 8.
            indicatorController.disableTextWhenCharged = true;
            indicatorController.disableTextWhenNotCharging = true;
            indicatorController.flashFrequency = 8;
            indicatorController.flashWhenNotCharging = true;

            lunarVaultOpeningIndicator.SetActive(true);
        }

        public override void AssignPrefab()
        {
            EffectPrefabs();
            OpeningIndicatorPrefab();

            // Registration lets SetNewAvailable send the message and lets clients handle it in
            // OnReceived.
            NetworkingAPI.RegisterMessageType<SyncLunarVaultAvailable>();


            // Both custom states are registered so the networked state machine can resolve them by
            // type.
            entityStateTypeContent.Add(typeof(LunarVaultOpening));
            entityStateTypeContent.Add(typeof(LunarVaultActivation));

            // The {0} placeholder is filled with currentPercent by OpenLunarVaultObjective.
            LanguageAPI.Add("OBJECTIVE_LUNARVAULT_OPEN", "Open the <style=cLunarObjective>Lunar Vault</style> ({0}%)");

            // Cloned as a networked prefab so it gets a NetworkIdentity, whose netId
            // SyncLunarVaultAvailable uses to find the vault on clients.
            InteractablePrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/networkedobjects/BlueprintStation"), "LunarVault", true);
            UnityEngine.Object.Destroy(InteractablePrefab.GetComponent<BlueprintTerminal>());
            UnityEngine.Object.Destroy(InteractablePrefab.GetComponent<RoR2.Hologram.HologramProjector>());
            UnityEngine.Object.Destroy(InteractablePrefab.GetComponent<BlueprintTerminal>());
            UnityEngine.Object.Destroy(InteractablePrefab.transform.Find("HologramPivot").gameObject);

            // The opening state later looks up this same child path by name, so renaming it breaks
            // that lookup.
            Transform model = InteractablePrefab.transform.Find("mdlBazaarBlueprintTable");



            //=================================//minor border changes
            Color borderColor = new Color(0.8039216f, 0.8941177f, 1); //using soft-white
            MeshRenderer borderRend = model.gameObject.GetComponent<MeshRenderer>();
            // Copies the material before tinting it, so the shared blueprint station material
            // keeps its color.
            Material newMatBorder = UnityEngine.Object.Instantiate(borderRend.material);
            newMatBorder.color = borderColor;
            borderRend.material = newMatBorder;
            //=================================//

            //=================================//Display Changes
            GameObject display = model.transform.Find("Display").gameObject;
            Transform dome = display.transform.Find("MainBubbleMesh");

            //make the dome bigger for shop terminal
            dome.transform.localScale = new Vector3(2.5f, dome.transform.localScale.y, dome.transform.localScale.z);
            //change the dome to use a meshcollider
            UnityEngine.Object.Destroy(dome.gameObject.GetComponent<SphereCollider>());
            // Replaces the sphere collider with a mesh collider built from the dome mesh, so the
            // hitbox follows the dome's widened, non-uniform scale.
            MeshCollider terminalHitbox = dome.gameObject.AddComponent<MeshCollider>();
            terminalHitbox.isTrigger = false;
            terminalHitbox.sharedMesh = dome.gameObject.GetComponent<MeshFilter>().sharedMesh;
            //=================================//

            LunarVaultBehaviour lunarVault = InteractablePrefab.AddComponent<LunarVaultBehaviour>();

            //=================================//PickupDisplay
            GameObject pickupDisplayPrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/networkedobjects/chest/MultiShopEquipmentTerminal").GetComponentInChildren<PickupDisplay>().gameObject, "LunarVaultPickupDisplay", false);
            // Cloned from the multishop equipment terminal's display. Its starting spin of 30 is
            // raised toward 90 by the opening state as the charge progresses.
            PickupDisplay pickupDisplay = pickupDisplayPrefab.GetComponent<PickupDisplay>();
            pickupDisplay.spinSpeed = 30f;
            pickupDisplay.highlight = pickupDisplayPrefab.GetComponent<Highlight>();
            // Placed on the model at a local z of 5.15; its transform also becomes the terminal's
            // drop point.
            pickupDisplayPrefab.transform.SetParent(model);
            pickupDisplayPrefab.transform.localPosition = new Vector3(0, 0, 5.15f);
            pickupDisplayPrefab.transform.localScale = Vector3.one * 0.97f;

            //=================================//Bubble
            //hide it because this fella aswell
            MeshRenderer[] bubbleMeshRends = model.gameObject.GetComponentsInChildren<MeshRenderer>();
            // Only renderers named exactly "BubbleMesh" are collected. "MainBubbleMesh" is not, so
            // it stays visible and is faded through its material alpha instead.
            foreach (MeshRenderer rend in bubbleMeshRends)
            {
                if (rend.gameObject.name == "BubbleMesh")
                {
                    ObjectScaleCurve vfxCurve = rend.gameObject.AddComponent<ObjectScaleCurve>();
                    vfxCurve.useOverallCurveOnly = true;
                    vfxCurve.overallCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
                    // This duration is replaced per instance in LunarVaultBehaviour.Start.
                    vfxCurve.timeMax = 0.2f;
                    lunarVault.bubbles.Add(rend.gameObject);
                    rend.gameObject.SetActive(false);
                }
            }

            //=================================//BubbleParticles
            //add this also
            GameObject bubbleParticles = model.Find("BubbleParticles").gameObject;
            // Added to the same list so SetBubblesActive toggles the particles along with the
            // bubble meshes.
            lunarVault.bubbles.Add(bubbleParticles);
            bubbleParticles.SetActive(false);

            //=================================//Particles
            //Modification of the Moon Battery InnerParticles

            GameObject particleObject = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/networkedobjects/MoonBatteryMass").transform.Find("Model/mdlMoonBattery/ChargingFX/InnerParticles").gameObject, "LunarVaultParticleObject", false);
            ParticleSystemRenderer renderer = particleObject.GetComponent<ParticleSystemRenderer>();
            Material mat = UnityEngine.Object.Instantiate(LegacyResourcesAPI.Load<GameObject>("prefabs/effects/tracers/TracerCaptainDefenseMatrix").transform.Find("TracerHead/Flash").gameObject.GetComponent<ParticleSystemRenderer>().material);
            mat.SetColor("_TintColor", new Color(15 / 255f, 45 / 255f, 255 / 255f));
            renderer.material = mat;

            particleObject.transform.SetParent(InteractablePrefab.transform);

            // Points the particles downward from 6 units above the vault's origin.
            particleObject.transform.localRotation = Util.QuaternionSafeLookRotation(Vector3.down);
            particleObject.transform.localPosition = new Vector3(0, 6, 0);

            particleObject.transform.localScale = Vector3.one * 0.6f;
            // Hidden until the opening state enables it, and hidden again in that state's exit.
            particleObject.SetActive(false);

            // Idles until OnUse pushes LunarVaultActivation. When opening finishes,
            // SetNextStateToMain returns it here to Idle.
            EntityStateMachine mainStateMachine = InteractablePrefab.AddComponent<EntityStateMachine>();
            mainStateMachine.customName = "Main";
            mainStateMachine.initialStateType = new SerializableEntityStateType(typeof(Idle));
            mainStateMachine.mainStateType = new SerializableEntityStateType(typeof(Idle));

            // Carries state changes made by the authority to the other peers.
            NetworkStateMachine networkStateMachine = InteractablePrefab.AddComponent<NetworkStateMachine>();
            networkStateMachine.stateMachines = new EntityStateMachine[]
            {
                mainStateMachine
            };

            ShopTerminalBehavior terminalBehaviour = InteractablePrefab.AddComponent<ShopTerminalBehavior>();
            terminalBehaviour.dropTransform = pickupDisplayPrefab.transform;
            terminalBehaviour.dropVelocity = Vector3.up * 10;
            terminalBehaviour.pickupDisplay = pickupDisplay;
            // With self-generation off, LunarVaultBehaviour.Start assigns the lunar coin pickup
            // instead.
            terminalBehaviour.selfGeneratePickup = false;

            PurchaseInteraction purchaseInteraction = InteractablePrefab.GetComponent<PurchaseInteraction>();
            purchaseInteraction.displayNameToken = "LUNARVAULT_NAME";
            purchaseInteraction.contextToken = "LUNARVAULT_CONTEXT";
            // No cost type, so using the vault costs nothing.
            purchaseInteraction.costType = CostTypeIndex.None;
            // A fresh event drops any listeners carried over from the source prefab;
            // LunarVaultBehaviour.Awake then adds OnUse.
            purchaseInteraction.onPurchase = new PurchaseEvent();

            LanguageAPI.Add(purchaseInteraction.displayNameToken, InteractableName);
            LanguageAPI.Add(purchaseInteraction.contextToken, "Open Lunar Vault");
            model.transform.localScale = Vector3.one;
        }

        /// <summary>
        /// Per-vault shared state. The bubbles list is filled while building the prefab, and the
        /// hook reads available. The opening state writes currentPercent and locked, which the
        /// objective tracker and indicator read.
        /// </summary>
        public class LunarVaultBehaviour : MonoBehaviour
        {
            public List<GameObject> bubbles = new List<GameObject>();
            public bool available = true;
            public float currentPercent;
            public bool locked;

            /// <summary>
            /// Does nothing on clients. On the server it sets the flag locally, then broadcasts it
            /// so clients apply the same value in OnReceived.
            /// </summary>
            public void SetNewAvailable(bool newAvailable)
            {
                if (!NetworkServer.active)
                {
                    return;
                }
                else
                {
                    available = newAvailable;
                    new SyncLunarVaultAvailable(newAvailable, GetComponent<NetworkIdentity>().netId).Send(NetworkDestination.Clients);
                }
            }

            public void Awake()
            {
                PurchaseInteraction purchaseInteraction = GetComponent<PurchaseInteraction>();
                // Subscribes to the event created in AssignPrefab, so every purchase reaches
                // OnUse.
                purchaseInteraction.onPurchase.AddListener(OnUse);
            }


            /// <summary>
            /// Runs only on the server. It clears available before starting activation, so the hook
            /// disables the terminal for the rest of its life.
            /// </summary>
            public void OnUse(Interactor interactor)
            {
                if (!NetworkServer.active)
                {
                    return;
                }
                SetNewAvailable(false);
                EntityStateMachine stateMachine = GetComponent<EntityStateMachine>();
                if (stateMachine)
                {
                    stateMachine.SetNextState(new LunarVaultActivation());
                }
            }

            private void Start()
            {
                var shop = GetComponent<ShopTerminalBehavior>();
                // Displays the lunar coin; this index is what DropPickup releases when opening
                // ends.
                shop.SetPickupIndex(PickupCatalog.FindPickupIndex("LunarCoin.Coin0"), false);
                for (int i = 0; i < bubbles.Count; ++i)
                {
                    ObjectScaleCurve objectScaleCurve = bubbles[i].GetComponent<ObjectScaleCurve>();
                    if (objectScaleCurve)
                    {
                        // Randomizes each bubble's grow time between 1 and 120 × 0.95 = 114
                        // seconds, so bubbles fill in at different rates once the opening state
                        // enables them.
                        objectScaleCurve.timeMax = UnityEngine.Random.Range(1f, LunarVaultOpening.duration * LunarVaultOpening.flashAlphaFraction);
                    }
                }
            }
        }
        /// <summary>
        /// Short wind-up between use and the long charge. It plays the lunar golem pre-shield sound
        /// and effect on entry and the shield sound on exit.
        /// </summary>
        public class LunarVaultActivation : BaseState
        {
            public static float duration = 1f;

            public override void OnEnter()
            {
                base.OnEnter();
                Util.PlaySound(EntityStates.LunarGolem.Shell.preShieldSoundString, base.gameObject);
                EffectManager.SpawnEffect(EntityStates.LunarGolem.Shell.preShieldEffect, new EffectData
                {
                    origin = base.transform.position,
                    rotation = base.transform.rotation
                }, false);
            }

            public override void FixedUpdate()
            {
                base.FixedUpdate();
                // Only the authority advances to LunarVaultOpening after one second; the network
                // state machine propagates the change.
                if (base.fixedAge >= duration && base.isAuthority)
                {
                    this.outer.SetNextState(new LunarVaultOpening());
                }
            }

            public override void OnExit()
            {
                Util.PlaySound(EntityStates.LunarGolem.Shell.shieldActivateSoundString, base.gameObject);
                base.OnExit();
            }
        }

        /// <summary>
        /// Main charging phase. It drives the objective, indicator and dome visuals from
        /// chargingAge, and its exit releases the coin and removes the opening visuals.
        /// </summary>
        public class LunarVaultOpening : BaseState
        {
            public static float duration = 120f;
            public static float flashAlphaFraction = 0.95f;
            public static float minAlpha = 0.4f;
            /// <summary>
            /// Alpha eases from 1 at a charge fraction of 0 down to 0.4 at 0.95; past that point
            /// GetFlashingAlpha takes over.
            /// </summary>
            public static AnimationCurve alphaCurve = AnimationCurve.EaseInOut(0, 1, flashAlphaFraction, minAlpha);

            /// <summary>
            /// Unlike fixedAge, this advances only while the vault is unlocked, so locked time does
            /// not count toward the 120 seconds.
            /// </summary>
            private float chargingAge;

            private Transform mdlTransform;
            private Material materialInstance;
            private GameObject openingIndicator;
            private PickupDisplay pickupDisplay;

            /// <summary>
            /// Example: at 60 seconds, 60/120 × 99 = 49.5, which floors to 49. The clamp caps it at
            /// 99, so 100 is never shown before the state ends.
            /// </summary>
            public float completionPercentage => Mathf.Clamp(Mathf.FloorToInt(chargingAge / duration * 99f), 0, 99);

            public override void OnEnter()
            {
                base.OnEnter();
                // Must stay paired with the unsubscribe in OnExit, or the objective keeps being
                // listed after the vault opens.
                ObjectivePanelController.collectObjectiveSources += ObjectivePanelController_collectObjectiveSources;
                mdlTransform = base.transform.Find("mdlBazaarBlueprintTable");
                pickupDisplay = base.gameObject.GetComponentInChildren<PickupDisplay>();
                SetBubblesActive(true);
                base.transform.Find("LunarVaultParticleObject").gameObject.SetActive(true);

                //lol tbh. this part is kind of unsure
                GameObject mainBubble = mdlTransform.Find("Display/MainBubbleMesh").gameObject;
                MeshRenderer renderer = mainBubble.GetComponent<MeshRenderer>();
                // A per-vault copy, so alpha changes affect only this vault; OnExit destroys it.
                this.materialInstance = UnityEngine.Object.Instantiate(renderer.material);
                renderer.material = this.materialInstance;

                // This loop is stopped by the matching Stop sound in OnExit.
                Util.PlaySound("Play_lunar_golem_attack1_aliveLoop", base.gameObject);

                // A plain local instance on each peer running the state; OnExit destroys it.
                openingIndicator = UnityEngine.Object.Instantiate(lunarVaultOpeningIndicator, base.transform.position, Quaternion.identity);
                openingIndicator.GetComponent<PositionIndicator>().targetTransform = mainBubble.transform;
                openingIndicator.GetComponent<LunarVaultOpeningIndicatorController>().trackedLunarVaultBehaviour = base.GetComponent<LunarVaultBehaviour>();
            }

            /// <summary>
            /// Adds the objective for every master the panel asks about, so each player sees it
            /// while any vault is opening.
            /// </summary>
            private void ObjectivePanelController_collectObjectiveSources(CharacterMaster master, List<ObjectivePanelController.ObjectiveSourceDescriptor> objectiveSources)
            {
                objectiveSources.Add(new ObjectivePanelController.ObjectiveSourceDescriptor
                {
                    master = master,
                    objectiveType = typeof(OpenLunarVaultObjective),
                    source = base.gameObject
                });
            }

            public override void FixedUpdate()
            {
                base.FixedUpdate();
                PurchaseInteraction purchase = base.GetComponent<PurchaseInteraction>();
                // A missing PurchaseInteraction counts as locked, as does one holding a lock
                // object.
                bool shouldCharge = purchase && !purchase.lockGameObject;
                if (shouldCharge)
                {
                    this.chargingAge += Time.fixedDeltaTime;
                }

                LunarVaultBehaviour lunarVault = base.GetComponent<LunarVaultBehaviour>();
                lunarVault.currentPercent = completionPercentage;
                lunarVault.locked = !shouldCharge;

                // Only the server ends the state. Each peer has its own chargingAge, but the
                // server's decides when the coin drops.
                if (this.chargingAge >= duration && NetworkServer.active)
                {
                    this.outer.SetNextStateToMain();
                }
            }

            public override void Update()
            {
                base.Update();
                // Example: at 60 seconds the fraction is 0.5, giving a curve alpha between 1 and
                // 0.4 and a spin speed of Lerp(30, 90, 0.5) = 60. After 114 seconds (fraction
                // 0.95) the dome flashes instead.
                float chargeFraction = Mathf.Clamp01(this.chargingAge / duration);

                if (this.materialInstance)
                {
                    float externalAlpha = (chargeFraction <= LunarVaultOpening.flashAlphaFraction) ? LunarVaultOpening.alphaCurve.Evaluate(chargeFraction) : this.GetFlashingAlpha();
                    this.materialInstance.SetFloat("_ExternalAlpha", externalAlpha);
                }

                if (this.pickupDisplay)
                {
                    this.pickupDisplay.spinSpeed = Mathf.Lerp(30, 90, chargeFraction);
                }
            }

            public override void OnExit()
            {
                if (openingIndicator)
                {
                    Destroy(openingIndicator);
                }
                Util.PlaySound("Stop_lunar_golem_attack1_aliveLoop", base.gameObject);
                base.transform.Find("LunarVaultParticleObject").gameObject.SetActive(false);
                ObjectivePanelController.collectObjectiveSources -= ObjectivePanelController_collectObjectiveSources;
                // The server disables the terminal and drops the coin before clearing it.
                // SetNoPickup must come after DropPickup, or the coin index would already be gone.
                if (NetworkServer.active)
                {
                    base.GetComponent<PurchaseInteraction>().SetAvailable(false);
                    base.GetComponent<ShopTerminalBehavior>().DropPickup();
                    base.GetComponent<ShopTerminalBehavior>().SetNoPickup();
                }
                if (pickupDisplay)
                {
                    EffectManager.SpawnEffect(openingEffect, new EffectData
                    {
                        origin = pickupDisplay.transform.position,
                        rotation = Quaternion.identity,
                    }, false);
                }

                // Hides the main dome and bubble particles after opening; the other bubble meshes
                // stay as they are.
                mdlTransform.Find("Display/MainBubbleMesh").gameObject.SetActive(false);
                mdlTransform.Find("BubbleParticles").gameObject.SetActive(false);
                if (this.materialInstance)
                {
                    UnityEngine.Object.Destroy(this.materialInstance);
                }
                base.OnExit();
            }

            /// <summary>
            /// Toggles every bubble mesh and the bubble particles collected while building the
            /// prefab.
            /// </summary>
            public void SetBubblesActive(bool newActive)
            {
                LunarVaultBehaviour lunarVault = base.GetComponent<LunarVaultBehaviour>();
                for (int i = 0; i < lunarVault.bubbles.Count; i++)
                {
                    lunarVault.bubbles[i].SetActive(newActive);
                }
            }

            /// <summary>
            /// Alternates every 0.1 second of fixed time between 0.4 and 0. Example: fixedTime 1.23
            /// gives 12, which is even, so the alpha is 0.
            /// </summary>
            public float GetFlashingAlpha()
            {
                if (Mathf.FloorToInt(Time.fixedTime * 10f) % 2 != 0)
                {
                    return LunarVaultOpening.minAlpha;
                }
                return 0f;
            }
        }

        //done like this cuz im lazy lol
        private class OpenLunarVaultObjective : ObjectivePanelController.ObjectiveTracker
        {
            /// <summary>
            /// Builds the objective text from the vault's currentPercent. While the vault is
            /// locked, the text is wrapped in the lunar style on alternate eighths of a second.
            /// Example: Time.time 0.3 gives 2, which is even, so it is wrapped.
            /// </summary>
            public override string GenerateString()
            {
                LunarVaultBehaviour lunarVault = ((GameObject)sourceDescriptor.source).GetComponent<LunarVaultBehaviour>();
                string percent = string.Format(Language.GetString("OBJECTIVE_LUNARVAULT_OPEN"), lunarVault.currentPercent);
                if (lunarVault.locked)
                {
                    if ((int)(Time.time * 8) % 2 == 0)
                    {
                        percent = string.Format("<style=cLunarObjective>{0}</style>", percent);
                    }
                }
                return percent;
            }

            public override bool IsDirty()
            {
                // Always dirty, so the text is rebuilt whenever the panel checks, keeping the
                // percent and the blinking current.
                return true;
            }
        }

        /// <summary>
        /// Drives the opening indicator's sprite colors and percentage text each frame from the
        /// tracked vault's currentPercent and locked flag.
        /// </summary>
        public class LunarVaultOpeningIndicatorController : MonoBehaviour
        {
            /// <summary>
            /// The float percent from the vault, truncated to a whole number.
            /// </summary>
            public uint chargeValue { get; set; }

            [Header("Cached Values")]
            public SpriteRenderer[] iconSprites;
            public TextMeshPro chargingText;

            public LunarVaultBehaviour trackedLunarVaultBehaviour;

            [Header("Color Values")]
            public Color spriteBaseColor;
            public Color spriteFlashColor;
            public Color spriteChargingColor;
            public Color spriteChargedColor;
            public Color textBaseColor;
            public Color textChargingColor;

            [Header("Options")]
            public bool disableTextWhenNotCharging;
            public bool disableTextWhenCharged;
            public bool flashWhenNotCharging;
            public float flashFrequency;

            [Header("Control Values - Don't assign via inspector!")]
            public bool isCharging;
            public bool isCharged;
            private float flashStopwatch;

            private void Update()
            {
                if (trackedLunarVaultBehaviour)
                {
                    chargeValue = (uint)trackedLunarVaultBehaviour.currentPercent;
                    isCharging = !trackedLunarVaultBehaviour.locked;
                }

                Color baseSpriteColor = spriteBaseColor;
                Color baseTextColor = textBaseColor;

                if (!isCharged)
                {
                    if (this.flashWhenNotCharging)
                    {
                        this.flashStopwatch += Time.deltaTime;
                        // Example with flashFrequency 8: a stopwatch of 0.3 gives 2.4, which
                        // truncates to 2 (even), so the flash color shows.
                        baseSpriteColor = ((int)(this.flashStopwatch * this.flashFrequency) % 2 == 0) ? this.spriteFlashColor : this.spriteBaseColor;
                    }

                    // Charging colors override any flash color chosen above.
                    if (isCharging)
                    {
                        baseSpriteColor = this.spriteChargingColor;
                        baseTextColor = this.textChargingColor;
                    }

                    if (disableTextWhenNotCharging)
                    {
                        chargingText.enabled = isCharging;
                    }
                    else
                    {
                        chargingText.enabled = true; //just return the damn text lmao
                    }
                }
                else
                {
                    baseSpriteColor = this.spriteChargedColor;

                    if (disableTextWhenCharged)
                    {
                        chargingText.enabled = false;
                    }
                }

                if (chargingText.enabled)
                {
                    // Uses a pooled StringBuilder that is returned right after the text is set.
                    StringBuilder stringBuilder = HG.StringBuilderPool.RentStringBuilder();
                    StringBuilderExtensions.AppendUint(stringBuilder, chargeValue, 1u, 3u).Append("%");
                    chargingText.SetText(stringBuilder);
                    HG.StringBuilderPool.ReturnStringBuilder(stringBuilder);
                }

                foreach (SpriteRenderer spriteRenderer in iconSprites)
                {
                    spriteRenderer.color = baseSpriteColor;
                }
                this.chargingText.color = baseTextColor;
            }
        }

        /// <summary>
        /// Carries a vault's available flag from the server to clients, keyed by the vault's
        /// network instance id.
        /// </summary>
        public class SyncLunarVaultAvailable : INetMessage, ISerializableObject
        {
            private bool NewAvailable;
            private NetworkInstanceId GameObjectID;
            /// <summary>
            /// This empty constructor gives the networking layer a message object that Deserialize
            /// then fills.
            /// </summary>
            public SyncLunarVaultAvailable()
            {
            }
            public SyncLunarVaultAvailable(bool newAvailable, NetworkInstanceId gameObjectID)
            {
                this.NewAvailable = newAvailable;
                this.GameObjectID = gameObjectID;
            }
            /// <summary>
            /// The write order must match the read order in Deserialize: flag first, then id.
            /// </summary>
            public void Serialize(NetworkWriter writer)
            {
                writer.Write(this.NewAvailable);
                writer.Write(this.GameObjectID);
            }
            public void Deserialize(NetworkReader reader)
            {
                this.NewAvailable = reader.ReadBoolean();
                this.GameObjectID = reader.ReadNetworkId();
            }
            public void OnReceived()
            {
                // The host already set the flag in SetNewAvailable, so the server skips it here.
                if (NetworkServer.active)
                {
                    return;
                }
                // If the object or its LunarVaultBehaviour cannot be found on this client, the
                // message is ignored.
                GameObject vaultObject = Util.FindNetworkObject(GameObjectID);
                if (vaultObject)
                {
                    LunarVaultBehaviour lunarVaultBehaviour = vaultObject.GetComponent<LunarVaultBehaviour>();
                    if (lunarVaultBehaviour)
                    {
                        lunarVaultBehaviour.available = this.NewAvailable;
                    }
                }
            }
        }
    }
}

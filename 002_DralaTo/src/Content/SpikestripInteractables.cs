/*
 * Defines two interactables. The Void Reaver corpse is a stripped combat-shrine clone with a
 * dead-reaver model. Using it on the server disables it, starts a two-second networked countdown
 * that then kills every body within 15 units with void death and destroys the corpse, and primes
 * the object's combat director to spawn void reavers. The Shrine of Tribulation is built in three
 * variants by one shared method: a single-use chance shrine with a 5% success roll and a tier-3
 * drop table, registered per stage set, with a component that swaps materials when availability
 * changes.
 */
using R2API;
using RoR2;
using RoR2.Orbs;
using RoR2.UI;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace DralaTo.Content
{
    public class NullifierCorpse : SpikestripInteractableBase<NullifierCorpse>
    {
        public override string InteractableName { get => "Void Reaver Corpse"; }

        public override bool IsEnabled => false;

        /// <summary>
        /// Adjusts the spawn card the base created: golem-sized hull, barred from nodes flagged
        /// NoChestSpawn, and a cost of 2 director credits per placement.
        /// </summary>
        public override void ModifySpawnCard()
        {
            base.ModifySpawnCard();
            InteractableSpawnCard.hullSize = HullClassification.Golem;
            InteractableSpawnCard.requiredFlags = RoR2.Navigation.NodeFlags.None;
            InteractableSpawnCard.forbiddenFlags = RoR2.Navigation.NodeFlags.NoChestSpawn;
            InteractableSpawnCard.directorCreditCost = 2;
            InteractableSpawnCard.occupyPosition = true;
            InteractableSpawnCard.eliteRules = SpawnCard.EliteRules.Default;
            InteractableSpawnCard.orientToFloor = true;
            InteractableSpawnCard.slightlyRandomizeOrientation = false;
            InteractableSpawnCard.skipSpawnWhenSacrificeArtifactEnabled = false;
        }

        /// <summary>
        /// Weight 5 sets its relative odds within the Barrels category, and 7 keeps it out until
        /// seven stages have been completed.
        /// </summary>
        public override void ModifyDirectorCardAndAddInteractable()
        {
            base.ModifyDirectorCardAndAddInteractable();
            DirectorCard.selectionWeight = 5;
            DirectorCard.minimumStageCompletions = 7;
            AddInteractable("Barrels");
        }

        public override void SetHooks()
        {
        }

        public override void AssignPrefab()
        {
            // Adds the custom state type to the content list so that SingularityBombState is known
            // when OnUse sets it on the networked state machine.
            entityStateTypeContent.Add(typeof(SingularityBombState));
            // OnUse later reads a CombatDirector from this object and nothing here adds one, so
            // the director must survive the stripping below.
            InteractablePrefab = PrefabAPI.InstantiateClone(RoR2.LegacyResourcesAPI.Load<GameObject>("prefabs/networkedobjects/shrines/ShrineCombat"), "NullifierCorpse");

            // Removes the shrine's visuals and several shrine components; Destroy takes effect at
            // the end of the frame, not at once.
            GameObject.Destroy(InteractablePrefab.transform.Find("Base").gameObject);
            GameObject.Destroy(InteractablePrefab.transform.Find("Symbol").gameObject);
            GameObject.Destroy(InteractablePrefab.GetComponent<DitherModel>());
            GameObject.Destroy(InteractablePrefab.GetComponent<GenericDisplayNameProvider>());
            GameObject.Destroy(InteractablePrefab.GetComponent<PurchaseAvailabilityIndicator>());
            GameObject.Destroy(InteractablePrefab.GetComponent<ModelLocator>());
            GameObject.Destroy(InteractablePrefab.GetComponent<ShrineCombatBehavior>());

            GameObject arenaMolt = RoR2.LegacyResourcesAPI.Load<GameObject>("prefabs/stagedisplay/ArenaDioramaDisplay").transform.Find("Props/ArenaNullifierMolt").gameObject;

            // The false argument makes the cloned model a non-networked prefab, since it only
            // exists as a child of the networked interactable.
            GameObject corpseModel = PrefabAPI.InstantiateClone(arenaMolt, "mdlDeadNullifier", false);

            corpseModel.transform.Find("NullifierMesh").SetAsFirstSibling();

            SkinnedMeshRenderer meshRender = corpseModel.GetComponentInChildren<SkinnedMeshRenderer>();

            // Points colliders on the model back to the root, so interaction hits on the corpse's
            // trigger resolve to the object that carries PurchaseInteraction.
            EntityLocator locator = corpseModel.AddComponent<EntityLocator>();
            locator.entity = InteractablePrefab;

            // direction 1 aligns the capsule with the model's local Y axis; the trigger also
            // serves as the dither bounds below.
            CapsuleCollider capsuleCollider = corpseModel.AddComponent<CapsuleCollider>();
            capsuleCollider.isTrigger = true;
            capsuleCollider.direction = 1;
            capsuleCollider.center = Vector3.zero;
            capsuleCollider.radius = 5f;
            capsuleCollider.height = 1.5f;

            corpseModel.transform.SetParent(InteractablePrefab.transform);
            corpseModel.transform.localPosition = new Vector3(0,0,0);

            // The highlight uses the first SkinnedMeshRenderer found in the hierarchy search, and
            // SetAsFirstSibling above puts NullifierMesh first in that order.
            InteractablePrefab.GetComponent<Highlight>().targetRenderer = meshRender;

            #region StateMachines
            // Idle is both the initial and the main state, so the corpse stays idle until OnUse
            // moves it on. The NetworkStateMachine carries the server's state changes to clients.
            EntityStateMachine mainEntityStateMachine = InteractablePrefab.AddComponent<EntityStateMachine>();
            mainEntityStateMachine.customName = "Main";
            mainEntityStateMachine.initialStateType = new EntityStates.SerializableEntityStateType(typeof(EntityStates.Idle));
            mainEntityStateMachine.mainStateType = new EntityStates.SerializableEntityStateType(typeof(EntityStates.Idle));

            RoR2.NetworkStateMachine networkStateMachine = InteractablePrefab.AddComponent<RoR2.NetworkStateMachine>();
            networkStateMachine.stateMachines = new EntityStateMachine[]{
                mainEntityStateMachine
            };
            #endregion

            InteractablePrefab.AddComponent<PingInfoProvider>().pingIconOverride = RoR2.LegacyResourcesAPI.Load<Sprite>("textures/miscicons/texAttackIcon");

            // A new DitherModel replaces the destroyed one and fades both corpse meshes. If either
            // mesh name is missing from the model, Find returns null and the GetComponent call
            // throws.
            DitherModel newDitherModel = InteractablePrefab.AddComponent<DitherModel>();
            newDitherModel.fade = 0;
            newDitherModel.bounds = capsuleCollider;
            newDitherModel.renderers = new Renderer[]
            {
                    corpseModel.transform.Find("NullifierArmorMesh").GetComponent<SkinnedMeshRenderer>(),
                    corpseModel.transform.Find("NullifierMesh").GetComponent<SkinnedMeshRenderer>(),
            };

            PurchaseInteraction purchaseInteraction = InteractablePrefab.GetComponent<PurchaseInteraction>();
            purchaseInteraction.displayNameToken = "NULLIFIERCORPSE_NAME";
            purchaseInteraction.contextToken = "NULLIFIERCORPSE_CONTEXT";
            // A new event drops any listeners serialized on the cloned shrine, so the only
            // listener left is the one VoidSingularityBehaviour adds in Awake.
            purchaseInteraction.onPurchase = new PurchaseEvent();

            LanguageAPI.Add(purchaseInteraction.displayNameToken, InteractableName);
            LanguageAPI.Add(purchaseInteraction.contextToken, "Examine Void Reaver Corpse");
            InteractablePrefab.AddComponent<VoidSingularityBehaviour>();
        }

        public class VoidSingularityBehaviour : MonoBehaviour
        {
            RoR2.DirectorCard chosenDirectorCard = new RoR2.DirectorCard
            {
                spawnCard = RoR2.LegacyResourcesAPI.Load<SpawnCard>("spawncards/characterspawncards/cscNullifier"),
                selectionWeight = 1,
                spawnDistance = DirectorCore.MonsterSpawnDistance.Standard,
                preventOverhead = false,
            };
            public int baseMonsterCredit = 100;
            /// <summary>
            /// Scales the base credit by the stage's entry difficulty: with 100 and a coefficient
            /// of 2.5 the director gets 250 extra credits. It needs Stage.instance when read.
            /// </summary>
            float monsterCredit
            {
                get
                {
                    return baseMonsterCredit * Stage.instance.entryDifficultyCoefficient;
                }
            }

            public void Awake()
            {
                PurchaseInteraction purchaseInteraction = GetComponent<PurchaseInteraction>();
                purchaseInteraction.onPurchase.AddListener(OnUse);
            }

            /// <summary>
            /// Acts only on the server. Availability is turned off first so the corpse cannot be
            /// used twice, then the countdown starts and the director is primed.
            /// </summary>
            public void OnUse(Interactor interactor)
            {
                if (!NetworkServer.active)
                {
                    return;
                }

                PurchaseInteraction purchaseInteraction = GetComponent<PurchaseInteraction>();
                purchaseInteraction.SetAvailable(false);
                EntityStateMachine stateMachine = GetComponent<EntityStateMachine>();
                if (stateMachine)
                    stateMachine.SetNextState(new SingularityBombState());

                // Enabling the director, adding credits, forcing the reaver card and zeroing the
                // spawn timer let it spend on void reavers without waiting out its timer.
                CombatDirector combatDirector = GetComponent<CombatDirector>();
                combatDirector.enabled = true;
                combatDirector.monsterCredit += monsterCredit;
                combatDirector.OverrideCurrentMonsterCard(chosenDirectorCard);
                combatDirector.monsterSpawnTimer = 0f;
            }
        }

        /// <summary>
        /// Because duration and deathExplosionRadius are static, changing either one affects every
        /// corpse.
        /// </summary>
        public class SingularityBombState : EntityStates.EntityState
        {
            private GameObject deathPreExplosionInstance;
            private Transform modelTransform;
            public static float duration = 2f;
            public static float deathExplosionRadius = 15f;

            public override void OnEnter()
            {
                base.OnEnter();
                modelTransform = base.transform.Find("mdlDeadNullifier");
            }

            public override void FixedUpdate()
            {
                base.FixedUpdate();
                // fixedAge counts fixed-update time since entry, so the blast fires on the first
                // step at or after 2 seconds. Clients only run the Destroy on the field, while the
                // server fires the blast and destroys the corpse.
                if (base.fixedAge >= duration)
                {
                    EntityStates.EntityState.Destroy(deathPreExplosionInstance);
                    if (NetworkServer.active)
                    {
                        FireVoidBombServer();
                        EntityStates.EntityState.Destroy(base.gameObject);
                    }
                }
            }

            /// <summary>
            /// No team check is made, so players and monsters in range alike die. The whole blast
            /// is skipped if the model was not found on entry.
            /// </summary>
            private void FireVoidBombServer()
            {
                if (modelTransform)
                {
                    Collider[] colliders = Physics.OverlapSphere(modelTransform.position, deathExplosionRadius, LayerIndex.entityPrecise.mask);
                    CharacterBody[] bodies = new CharacterBody[colliders.Length];
                    int bodyCount = 0;
                    for (int i = 0; i < colliders.Length; i++)
                    {
                        CharacterBody characterBody = Util.HurtBoxColliderToBody(colliders[i]);
                        // IndexOf searches only the filled prefix, so a body with several
                        // hurtboxes is counted once. Five colliders from two bodies give bodyCount
                        // 2 and leave slots 2 to 4 null, which the loop below skips.
                        if (characterBody && System.Array.IndexOf(bodies, characterBody, 0, bodyCount) == -1)
                        {
                            bodies[bodyCount++] = characterBody;
                        }
                    }

                    foreach (CharacterBody target in bodies)
                    {
                        if (target && target.healthComponent)
                        {
                            // The corpse is both attacker and inflictor for the forced kill.
                            target.healthComponent.Suicide(base.gameObject, base.gameObject, DamageType.VoidDeath);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// UsesDirector returns false. AssignPrefab builds the standard variant into the inherited
    /// fields and two more into the static fields below, and registers each one itself.
    /// </summary>
    public class ShrineAegis : SpikestripInteractableBase<ShrineAegis>
    {
        public override string InteractableName { get => "Shrine of Tribulation"; }
        public override bool UsesDirector { get => false; }

        /// <summary>
        /// Shared by all three variants. It must be created before the first
        /// CreateAegisShrinePrefab call, which assigns it to each symbol renderer.
        /// </summary>
        public static Material matShrineAegisSymbol;

        public static GameObject SnowyInteractablePrefab;
        public static InteractableSpawnCard SnowyInteractableSpawnCard;
        public static DirectorCard SnowyDirectorCard;
        public static GameObject SandyInteractablePrefab;
        public static InteractableSpawnCard SandyInteractableSpawnCard;
        public static DirectorCard SandyDirectorCard;

        public override void SetHooks()
        {
        }

        public override void AssignPrefab()
        {
            Material mt = AdressablesLoad<Material>("a5ae4f63a7fc9654b966c7fbde82d6a9");
            // The copy keeps these texture and tint edits off the loaded material asset.
            matShrineAegisSymbol = UnityEngine.Object.Instantiate(mt);
            matShrineAegisSymbol.SetTexture("_MainTex", Base.GroovyAssetBundle.LoadAsset<Texture>("texShrineAegisSymbol.png"));
            matShrineAegisSymbol.SetColor("_TintColor", ColorRGB(155, 20, 20, 1));

            LanguageAPI.Add("SHRINE_AEGIS_NAME", InteractableName);
            LanguageAPI.Add("SHRINE_AEGIS_CONTEXT", "Offer to " + InteractableName);

            string rarity = "Rare";

            // Fills the inherited prefab, spawn card and director card by ref; the calls after it
            // list the stages that get this variant.
            CreateAegisShrinePrefab(LegacyLoad<GameObject>("Prefabs/NetworkedObjects/Shrines/ShrineChance"),"AegisShrine", ref InteractablePrefab, ref InteractableSpawnCard, ref DirectorCard);
            AddInteractable(rarity,"golemplains");
            AddInteractable(rarity,"golemplains2");
            AddInteractable(rarity,"blackbeach");
            AddInteractable(rarity,"blackbeach2");
            AddInteractable(rarity,"foggyswamp");
            AddInteractable(rarity,"sulfurpools");
            AddInteractable(rarity,"wispgraveyard");
            AddInteractable(rarity,"dampcavesimple");
            AddInteractable(rarity,"shipgraveyard");
            AddInteractable(rarity,"rootjungle");
            AddInteractable(rarity,"skymeadow");
            AddInteractable(rarity,"artifactworld");

            // The snowy variant is registered for snowyforest and frozenwall, and the sandy
            // variant for goolake, through the expansion helper.
            CreateAegisShrinePrefab(AdressablesLoad<GameObject>("a232aa071f626734d9e6349ef4f984ca"), "AegisShrineSnowy", ref SnowyInteractablePrefab, ref SnowyInteractableSpawnCard, ref SnowyDirectorCard);
            SpikestripExpansionDirectorHelper.RegisterSpikestripInteractable(SnowyDirectorCard, rarity, "snowyforest");
            SpikestripExpansionDirectorHelper.RegisterSpikestripInteractable(SnowyDirectorCard, rarity, "frozenwall");
            CreateAegisShrinePrefab(AdressablesLoad<GameObject>("ccb461071fd3f6d4c9bc0bd96af47721"), "AegisShrineSandy", ref SandyInteractablePrefab, ref SandyInteractableSpawnCard, ref SandyDirectorCard);
            SpikestripExpansionDirectorHelper.RegisterSpikestripInteractable(SandyDirectorCard, rarity, "goolake");
        }

        /// <summary>
        /// Results come back through the ref parameters, so the caller picks which set of fields
        /// receives each variant. Each call creates a fresh clone, fresh materials and fresh cards.
        /// </summary>
        public void CreateAegisShrinePrefab(GameObject parentPrefab, string name, ref GameObject interactablePrefab, ref InteractableSpawnCard isc, ref DirectorCard directorCard)
        {
            interactablePrefab = PrefabAPI.InstantiateClone(parentPrefab, name);

            PurchaseInteraction purchaseInteraction = interactablePrefab.GetComponent<PurchaseInteraction>();
            purchaseInteraction.displayNameToken = "SHRINE_AEGIS_NAME";
            purchaseInteraction.contextToken = "SHRINE_AEGIS_CONTEXT";

            GenericDisplayNameProvider genericDisplayNameProvider = interactablePrefab.GetComponent<GenericDisplayNameProvider>();
            genericDisplayNameProvider.displayToken = "SHRINE_AEGIS_NAME";

            ShrineChanceBehavior shrineChanceBehavior = interactablePrefab.GetComponent<ShrineChanceBehavior>();
            shrineChanceBehavior.shrineColor = ColorRGB(236, 80, 80, 1);
            // A 0.95 failure chance with one allowed purchase means a single roll that succeeds 5%
            // of the time. The table weights only tier 3, so a success always draws from that
            // tier.
            shrineChanceBehavior.failureChance = 0.95f;
            shrineChanceBehavior.maxPurchaseCount = 1;

            BasicPickupDropTable newItemDropTable = ScriptableObject.CreateInstance<BasicPickupDropTable>();
            newItemDropTable.tier1Weight = 0f;
            newItemDropTable.tier2Weight = 0f;
            newItemDropTable.tier3Weight = 1f;
            shrineChanceBehavior.dropTable = newItemDropTable;

            MeshRenderer meshRenderer = interactablePrefab.GetComponentInChildren<MeshRenderer>();

            Material dullMaterial = UnityEngine.Object.Instantiate(meshRenderer.material);
            dullMaterial.shader = hopoothegames;
            dullMaterial.EnableKeyword("FORCE_SPEC");
            dullMaterial.color = ColorRGB(252, 200, 194, 1);

            // The emissive material copies the dull one and only adds emission, so the two differ
            // in glow alone.
            Material emissiveMaterial = UnityEngine.Object.Instantiate(dullMaterial);
            emissiveMaterial.SetTexture("_EmTex", Base.GroovyAssetBundle.LoadAsset<Texture>("ShrineAegisEmissive.png"));
            emissiveMaterial.SetFloat("_EmPower", 5);
            emissiveMaterial.SetColor("_EmColor", Color.red);

            meshRenderer.material = emissiveMaterial;

            MeshRenderer symbol = interactablePrefab.transform.Find("Symbol").GetComponent<MeshRenderer>();
            symbol.material = matShrineAegisSymbol;

            // Clones the golem's Eye child without network registration and places it above the
            // shrine at a local height of 4.6.
            GameObject golemFire = LegacyLoad<GameObject>("Prefabs/CharacterBodies/GolemBody").GetComponent<ModelLocator>().modelTransform.GetComponent<ChildLocator>().FindChild("Eye").gameObject;
            GameObject ShrineAegisEyeLight = PrefabAPI.InstantiateClone(golemFire, "ShrineAegisEyeLight", false);
            ShrineAegisEyeLight.transform.SetParent(interactablePrefab.transform);
            ShrineAegisEyeLight.transform.localPosition = new Vector3(0, 4.6f, 0.2f);

            Transform FlashEffect = ShrineAegisEyeLight.transform.Find("FireParticles");
            Transform DisabledEffect = ShrineAegisEyeLight.transform.Find("Line");

            // Line is moved out of the eye light, so its active state no longer follows the eye
            // light's. It becomes the indicator's object for the unavailable state.
            DisabledEffect.SetParent(interactablePrefab.transform);

            PurchaseAvailabilityIndicator shrinePIndicator = interactablePrefab.AddComponent<PurchaseAvailabilityIndicator>();
            shrinePIndicator.indicatorObject = ShrineAegisEyeLight;
            shrinePIndicator.disabledIndicatorObject = DisabledEffect.gameObject;

            ShrineAegisVisuals shrineAegisVisuals = interactablePrefab.AddComponent<ShrineAegisVisuals>();
            shrineAegisVisuals.flashEffect = FlashEffect.gameObject;
            shrineAegisVisuals.shrineRenderer = meshRenderer;
            shrineAegisVisuals.emissiveMat = emissiveMaterial;
            shrineAegisVisuals.dullMat = dullMaterial;

            // Each variant gets its own card: golem hull on ground nodes, no NoShrineSpawn nodes,
            // cost 40, skipped while Sacrifice is enabled.
            isc = ScriptableObject.CreateInstance<InteractableSpawnCard>();
            isc.name = "isc" + name;
            isc.prefab = interactablePrefab;
            isc.sendOverNetwork = true;
            isc.nodeGraphType = RoR2.Navigation.MapNodeGroup.GraphType.Ground;
            isc.hullSize = HullClassification.Golem;
            isc.requiredFlags = RoR2.Navigation.NodeFlags.None;
            isc.forbiddenFlags = RoR2.Navigation.NodeFlags.NoShrineSpawn;
            isc.directorCreditCost = 40;
            isc.occupyPosition = true;
            isc.eliteRules = SpawnCard.EliteRules.Default;
            isc.orientToFloor = false;
            isc.slightlyRandomizeOrientation = false;
            isc.skipSpawnWhenSacrificeArtifactEnabled = true;

            directorCard = new DirectorCard
            {
                spawnCard = isc,
                selectionWeight = 2,
            };
        }

        /// <summary>
        /// The cached flag starts false, so an available shrine takes the branch on its first fixed
        /// step and gets the emissive material.
        /// </summary>
        public class ShrineAegisVisuals : MonoBehaviour
        {
            bool available;
            PurchaseInteraction purchaseInteraction;

            public Material emissiveMat;
            public Material dullMat;
            public Renderer shrineRenderer;
            public GameObject flashEffect;

            public void Awake()
            {
                purchaseInteraction = GetComponent<PurchaseInteraction>();
            }

            public void FixedUpdate()
            {
                if (available != purchaseInteraction.available)
                {
                    available = purchaseInteraction.available;
                    // Activated on every change, including the switch to unavailable after the one
                    // purchase; nothing here deactivates it.
                    flashEffect.gameObject.SetActive(true);
                    if (shrineRenderer)
                    {
                        // The renderer check skips the material swap if the renderer has been
                        // destroyed.
                        shrineRenderer.material = available ? emissiveMat : dullMat;
                    }
                }
            }
        }
    }
}

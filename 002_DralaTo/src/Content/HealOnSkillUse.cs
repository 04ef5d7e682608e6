/*
 * Defines an uncommon healing item that restores a flat 4 health plus 1% of maximum health per
 * stack when its holder uses a skill. The item class supplies the item's text, tier, icon, models
 * and per-character display placement, and registers one network message type during Init. The
 * nested behaviour listens on the authority side for skill activation and filters out very short
 * cooldowns. It heals either right away or, for skills whose cooldown starts when the skill ends,
 * through a helper component that waits for the skill's state to finish. On the server the heal is
 * applied directly; a client instead sends a message, and the server recomputes the amount from
 * its own copy of the item stack.
 */
using R2API;
using R2API.Networking;
using R2API.Networking.Interfaces;
using RoR2;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

namespace DralaTo.Content
{
    public class HealOnSkillUse : SpikestripItemBase<HealOnSkillUse>
    {
        public override string ItemToken => "HEALONSKILLUSE";

        public override string ItemName => "Sunrise Smoothie";

        public override string ItemPickup => "Heal on skill use.";

        /// <summary>
        /// The numbers here must be kept in step with the formula in HealFromSkillAuthority and
        /// OnReceived: 4 + 0.01 × maximum health × stack.
        /// </summary>
        public override string ItemDescription => "<style=cIsHealing>Heal</style> for <style=cIsHealing>4</style> plus an additional <style=cIsHealing>1% <style=cStack>(+1% per stack)</style></style> of <style=cIsHealing>maximum health</style> upon using any skill.";

        public override string ItemLore => null;

        public override ItemTier Tier => ItemTier.Tier2;

        public override ItemTag[] ItemTags => new ItemTag[] { ItemTag.Healing };

        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texSmoothieIcon.png");

        public override Type ItemBehaviour => typeof(HealOnSkillUseBehaviour);

        /// <summary>
        /// False so the behaviour also exists on clients, because skill activation is observed on
        /// whichever machine has authority over the body, not only on the server.
        /// </summary>
        public override bool ServerOnlyBehaviour => false;

        /// <summary>
        /// The base setup runs first, then the message type is registered; the client's
        /// SkillUseHealServer send in HealFromSkillAuthority depends on this registration.
        /// </summary>
        public override void Init()
        {
            base.Init();

            NetworkingAPI.RegisterMessageType<HealOnSkillUseBehaviour.SkillUseHealServer>();
        }

        public override void AssignItemModels()
        {
            // The loaded prefab passes through the base class shader update before any materials
            // are replaced below.
            ItemPickupModel = UpdateGameObjectShader(Base.GroovyAssetBundle.LoadAsset<GameObject>("Smoothie.prefab"), true);

            //prefabs/pickupmodels/PickupBauble -> BaubleSand material
            Transform smoothieTransform = ItemPickupModel.transform.Find("mdlSmoothie");
            Material baubleMaterial = LegacyResourcesAPI.Load<GameObject>("prefabs/pickupmodels/PickupBauble").transform.Find("BaubleSand").GetComponent<MeshRenderer>().material;

            MeshRenderer smoothieMesh = smoothieTransform.GetComponent<MeshRenderer>();
            // The bauble material is copied before its texture, color and keyword are changed, so
            // the edits stay on the smoothie and do not spread to the bauble's material.
            smoothieMesh.material = UnityEngine.Object.Instantiate(baubleMaterial);
            smoothieMesh.material.mainTexture = null;
            smoothieMesh.material.color = ColorRGB(94, 94, 62);
            smoothieMesh.material.DisableKeyword("FLOWMAP");

            Transform glassTransform = ItemPickupModel.transform.Find("Glass");
            MeshRenderer glassMesh = glassTransform.GetComponent<MeshRenderer>();

            //prefabs/characterbodies/ArtifactShellBody -> ArtifactShellModel material
            Material shellMaterial = LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/ArtifactShellBody").transform.Find("ModelBase/ArtifactShellModel").GetComponent<MeshRenderer>().sharedMaterials[0];

            // The glass renderer gets two materials, infusionGlassMaterial first and the shell
            // material second, with 2 as the count to set.
            glassMesh.SetSharedMaterials(new Material[2] { infusionGlassMaterial, shellMaterial }, 2);

            // Pickup and display share one object, so the ItemDisplay component added next also
            // ends up on the pickup model.
            ItemDisplayModel = ItemPickupModel;

            ItemDisplay newDisplay = ItemDisplayModel.AddComponent<ItemDisplay>();
            newDisplay.rendererInfos = GenerateRendererInfos(ItemDisplayModel, false);
        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            // Each key is a character body model name; its rule parents the display model to the
            // named child transform with a local offset, rotation and uniform scale tuned for that
            // model.
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.16498F, -0.00007F, 0.12158F),
                    localAngles = new Vector3(7.23964F, 355.4908F, 192.3736F),
                    localScale = new Vector3(0.1275F, 0.1275F, 0.1275F)
                }
            });
            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.17725F, 0.00436F, 0.09635F),
                    localAngles = new Vector3(359.4211F, 310.0719F, 173.2909F),
                    localScale = new Vector3(0.12877F, 0.12877F, 0.12877F)
                }
            });
            // This model attaches to Chest rather than Pelvis and uses a much larger scale to
            // match its size.
            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-1.75356F, 0.00066F, -1.85672F),
                    localAngles = new Vector3(349.1329F, 229.1895F, 17.45403F),
                    localScale = new Vector3(0.86257F, 0.86257F, 0.86257F)
                }
            });
            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.14053F, 0.18327F, 0.18616F),
                    localAngles = new Vector3(350.5919F, 310.1438F, 187.89F),
                    localScale = new Vector3(0.15255F, 0.15255F, 0.15255F)
                }
            });
            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.23095F, 0.27055F, 0.07664F),
                    localAngles = new Vector3(16.19548F, 356.2919F, 183.1194F),
                    localScale = new Vector3(0.1112F, 0.1112F, 0.1112F)
                }
            });
            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.15907F, 0.19584F, 0.12209F),
                    localAngles = new Vector3(351.8815F, 296.6431F, 170.4009F),
                    localScale = new Vector3(0.12346F, 0.12346F, 0.12346F)
                }
            });
            // This model has no Pelvis entry here; the item hangs from FlowerBase.
            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "FlowerBase",
                    localPos = new Vector3(-0.04297F, 1.1141F, -0.65274F),
                    localAngles = new Vector3(354.9275F, 244.3535F, 1.9737F),
                    localScale = new Vector3(0.37975F, 0.37975F, 0.37975F)
                }
            });
            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.23052F, 0.24865F, 0.15326F),
                    localAngles = new Vector3(15.60437F, 328.7188F, 176.2106F),
                    localScale = new Vector3(0.11998F, 0.11998F, 0.11998F)
                }
            });
            // This model needs a scale over ten times that of most survivors, and its offsets are
            // larger in the same way.
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(1.53747F, 2.41937F, 1.04117F),
                    localAngles = new Vector3(325.9153F, 301.0302F, 202.5956F),
                    localScale = new Vector3(1.47837F, 1.47837F, 1.47837F)
                }
            });
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.37326F, 0.18336F, 0.13371F),
                    localAngles = new Vector3(8.75352F, 330.5828F, 172.4541F),
                    localScale = new Vector3(0.20691F, 0.20691F, 0.20691F)
                }
            });
            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.23159F, 0.04986F, -0.08552F),
                    localAngles = new Vector3(16.31518F, 9.15419F, 170.1658F),
                    localScale = new Vector3(0.13206F, 0.13206F, 0.13206F)
                }
            });
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.21485F, 0.28715F, 0.14081F),
                    localAngles = new Vector3(30.42123F, 10.19867F, 172.7789F),
                    localScale = new Vector3(0.13206F, 0.13206F, 0.13206F)
                }
            });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.01283F, 0.1037F, -0.21619F),
                    localAngles = new Vector3(8.75063F, 202.0849F, 197.3424F),
                    localScale = new Vector3(0.13206F, 0.13206F, 0.13206F)
                }
            });
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(-7.4532F, 6.50683F, 0.51419F),
                    localAngles = new Vector3(356.5008F, 163.627F, 187.0833F),
                    localScale = new Vector3(1.79252F, 1.79252F, 1.79252F)
                }
            });
            // The turret attaches to its Base transform, since it has no Pelvis.
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(-0.83256F, 1.90687F, 0.00129F),
                    localAngles = new Vector3(354.9125F, 345.6655F, 3.33064F),
                    localScale = new Vector3(0.50893F, 0.50893F, 0.50893F)
                }
            });
        }

        /// <summary>
        /// Attached to a body holding the item; stack is the holder's item count, and body is the
        /// owning CharacterBody.
        /// </summary>
        public class HealOnSkillUseBehaviour : CharacterBody.ItemBehavior
        {
            public void HealFromSkillAuthority(GenericSkill genericSkill)
            {
                // Only heals when the remaining stock has fallen to maxStock minus rechargeStock
                // or lower. Example: maxStock 1, rechargeStock 1 gives 0, so it heals once stock
                // is 0 after the use. Example: maxStock 4, rechargeStock 1 gives 3, so it heals
                // once stock drops to 3 or below. Example: maxStock 4, rechargeStock 4 gives 0, so
                // it heals only when all four are spent.
                int currentNotReadyStocks = Mathf.Min(genericSkill.rechargeStock, genericSkill.maxStock);
                int notReadySkillCount = genericSkill.maxStock - currentNotReadyStocks;

                if (genericSkill.stock > notReadySkillCount) return;

                HealthComponent healthComp = body.healthComponent;
                if (healthComp)
                {
                    // The sound is played locally before the heal is applied or requested, so it
                    // plays on the authority machine even when the heal happens on the server.
                    Util.PlaySound("Play_item_proc_crit_heal", base.gameObject);

                    // Example: 200 maximum health and 3 stacks give 0.01 × 200 × 3 + 4 = 10.
                    float healAmount = 0.01f * healthComp.fullHealth * stack + 4f;

                    if (NetworkServer.active)
                    {
                        healthComp.Heal(healAmount, default);
                    }
                    else
                    {
                        // A client cannot heal directly, so it asks the server by network id; the
                        // heal is skipped if the body has no NetworkIdentity.
                        var networkedBody = body.GetComponent<NetworkIdentity>();
                        if (networkedBody)
                        {
                            // The server ignores the amount sent here and recomputes it in
                            // OnReceived from its own values.
                            new SkillUseHealServer(healAmount, networkedBody.netId).Send(NetworkDestination.Server);
                        }
                    }
                }
            }

            /// <summary>
            /// Start subscribes and OnDestroy unsubscribes as a pair, so the event stops calling
            /// this behaviour once it is removed.
            /// </summary>
            public void Start()
            {
                body.onSkillActivatedAuthority += OnSkillActivatedAuthority;
            }
            public void OnDestroy()
            {
                body.onSkillActivatedAuthority -= OnSkillActivatedAuthority;
            }

            private void OnSkillActivatedAuthority(GenericSkill genericSkill)
            {
                // Skills with a base recharge of 0.5 seconds or less never trigger a heal.
                bool passesSkillChecks = genericSkill.baseRechargeInterval > 0.5f;
                if (passesSkillChecks)
                {
                    // If the cooldown starts on activation, the stock has already dropped, so the
                    // check can run now. Otherwise the heal is deferred until the skill's state
                    // ends.
                    if (!genericSkill.beginSkillCooldownOnSkillEnd)
                    {
                        HealFromSkillAuthority(genericSkill);
                    }
                    else
                    {
                        // A new waiter is added for every qualifying activation, each tracking its
                        // own skill.
                        WaitForHealAuthority healWaiter = body.gameObject.AddComponent<WaitForHealAuthority>();
                        healWaiter.trackedSkill = genericSkill;
                    }
                }
            }

            //Monobehaviour needed to check for when state change occurs.
            public class WaitForHealAuthority : MonoBehaviour
            {
                public GenericSkill trackedSkill;

                private bool sentHeal = false;
                /// <summary>
                /// Polls every physics step until the tracked skill's state machine leaves the
                /// state the skill entered when it was activated.
                /// </summary>
                public void FixedUpdate()
                {
                    // If the skill or its state machine is gone, the waiter removes itself without
                    // healing.
                    if (!trackedSkill || (trackedSkill && !trackedSkill.stateMachine))
                    {
                        Destroy(this);
                        return;
                    }

                    // Uses the pending next state when the current state is null.
                    var realState = trackedSkill.stateMachine.state ?? trackedSkill.stateMachine.nextState;

                    // Destroy is deferred until the end of the frame, and several FixedUpdates can
                    // run in one frame, so sentHeal stops a second heal in that window.
                    if (realState.GetType() != trackedSkill.activationState.stateType && !sentHeal)
                    {
                        // The waiter sits on the body's object, so the item behaviour is looked up
                        // there; if the item was lost meanwhile, nothing is healed.
                        HealOnSkillUseBehaviour healBehaviour = base.GetComponent<HealOnSkillUseBehaviour>();
                        if (healBehaviour)
                        {
                            healBehaviour.HealFromSkillAuthority(trackedSkill);
                        }

                        sentHeal = true;
                        Destroy(this);
                    }
                }
            }

            /// <summary>
            /// Client-to-server request carrying a heal amount and the body's network id.
            /// </summary>
            public class SkillUseHealServer : INetMessage, ISerializableObject
            {
                private float HealAmount;
                private NetworkInstanceId GameObjectID;

                /// <summary>
                /// The parameterless constructor leaves both fields unset until Deserialize fills
                /// them.
                /// </summary>
                public SkillUseHealServer()
                {
                }

                public SkillUseHealServer(float healAmount, NetworkInstanceId gameObjectID)
                {
                    HealAmount = healAmount;
                    GameObjectID = gameObjectID;
                }

                /// <summary>
                /// The write order, a float and then a network id, must match the read order in
                /// Deserialize.
                /// </summary>
                public void Serialize(NetworkWriter writer)
                {
                    writer.Write(HealAmount);
                    writer.Write(GameObjectID);
                }

                public void Deserialize(NetworkReader reader)
                {
                    HealAmount = reader.ReadSingle();
                    GameObjectID = reader.ReadNetworkId();
                }

                public void OnReceived()
                {
                    // Only the server handles this message; any other receiver returns at once.
                    if (!NetworkServer.active)
                    {
                        return;
                    }

                    GameObject body = Util.FindNetworkObject(GameObjectID);
                    if (body)
                    {
                        HealOnSkillUseBehaviour itemBehaviour = body.GetComponent<HealOnSkillUseBehaviour>();
                        // The request is ignored if the body no longer has the item behaviour or
                        // its stack is zero.
                        if (!itemBehaviour || itemBehaviour.stack <= 0)
                        {
                            return;
                        }

                        if (body.GetComponent<HealthComponent>() is HealthComponent healthComponent)
                        {
                            // Uses the server's own maximum health and stack with the same formula
                            // as HealFromSkillAuthority, not the amount that arrived in the
                            // message.
                            float serverHealAmount = 0.01f * healthComponent.fullHealth * itemBehaviour.stack + 4f;
                            healthComponent.Heal(serverHealAmount, default);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Lets damage-over-time ticks set off the attacker's on-hit effects, and adds the item's own
 * damage-over-time to heavy hits. Server hooks on damage, on-hit and DoT-stack creation share one
 * static proc chain mask. While a hit is processed, its mask is published there; any DoT stack
 * added meanwhile records that mask in the attacker's behaviour, keyed by controller and DoT type.
 * Later ticks of that DoT restore the recorded mask before running on-hit logic again. The rest
 * registers the buff, the DoT, the impact effect, the models and the display placement for each
 * character.
 */
using R2API;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using RoR2;

namespace DralaTo.Content
{
	/// <summary>
	/// Item definition plus static hooks. The hooks treat the presence of DotProcsBehaviourServer
	/// on the attacker as the sign that it holds the item, and then read the stack count from its
	/// inventory.
	/// </summary>
	public class DotProcs : SpikestripItemBase<DotProcs>
    {
        /// <summary>
        /// Non-stacking buff tied to the item's DoT; DotAPI shows it while the DoT is active.
        /// </summary>
        public static BuffDef bloodOrangeBuff;
        /// <summary>
        /// Index returned by DotAPI in Init. It is compared against stack and damage DoT indices,
        /// and it is also used to index the per-controller mask arrays.
        /// </summary>
        public static DotController.DotIndex bloodOrangeDotIndex;
        /// <summary>
        /// Red, scalable blood-spurt effect spawned on each DoT tick that procs on-hit items.
        /// </summary>
        public static GameObject dotProcImpactEffect;

        /// <summary>
        /// Mask of the hit currently being handled by TakeDamage or OnHitEnemy, reset to default
        /// afterwards. DoT stacks created inside those calls inherit it through
        /// CompoundOrResetMask; stacks created at any other time see an empty mask.
        /// </summary>
        public static ProcChainMask globalServerTrackedProcChainMask = default;
        /// <summary>
        /// Same numeric value that AddProcChainMask adds for Bleed stacks, so Bleed and the item's
        /// DoT mark the same proc type.
        /// </summary>
        public static ProcType bloodOrangeProcType = (ProcType)5;

        /// <summary>
        /// Registered once, when the class is first used, and passed to DotAPI so ticks of the
        /// item's DoT show this damage color.
        /// </summary>
        public static DamageColorIndex orangeDamageColorIndex = SpikestripDamageColors.RegisterDamageColor(ColorRGB( 225f, 101f, 65f));

        /// <summary>
        /// Per-attacker server state. For each DotController the attacker has stacks on, it keeps
        /// one proc chain mask per DoT type. Entries are written when a stack is added and read on
        /// every tick.
        /// </summary>
        public class DotProcsBehaviourServer : CharacterBody.ItemBehavior
        {
            /// <summary>
            /// The array length is the dotDefs count at creation time, and each slot is indexed by
            /// the DoT index of a stack.
            /// </summary>
            public Dictionary<DotController, ProcChainMask[]> storedProcChainMasks = new Dictionary<DotController, ProcChainMask[]>();

            public void AddProcChainMask(DotController dotController, DotController.DotStack dotStack)
            {
                ProcChainMask[] storedProcChainMask;
                // The first stack on a controller allocates that controller's array; every slot
                // starts as an empty mask.
                if(!storedProcChainMasks.TryGetValue(dotController, out storedProcChainMask))
                {
                    storedProcChainMask = new ProcChainMask[DotController.dotDefs.Length];
                    storedProcChainMasks.Add(dotController, storedProcChainMask);
                }

                // Held by ref, so the compound/reset and the AddProc calls below change the array
                // slot itself, not a copy.
                ref var dotTypeMask = ref storedProcChainMask[(int)dotStack.dotIndex];
                // Merges this hit's mask into any mask already stored for the type, or replaces it
                // when this is the only stack of the type.
                CompoundOrResetMask(ref dotTypeMask, dotController, dotStack);
                // Adds the DoT's own proc type to its mask. Ticks that carry this mask then count
                // that proc as already in the chain, so on-hit effects checking it, such as
                // TryApplyOrangeDot, are not re-triggered by the DoT's own ticks.
                if (dotStack.dotIndex == DotController.DotIndex.Bleed)
                {
                    dotTypeMask.AddProc((ProcType)5);
                }
                if (dotStack.dotIndex == bloodOrangeDotIndex)
                {
                    dotTypeMask.AddProc(bloodOrangeProcType);
                }
                if (dotStack.dotIndex == DotController.DotIndex.Fracture)
                {
                    dotTypeMask.AddProc((ProcType)19);
                }
            }

            /// <summary>
            /// The new stack is already in dotStackList when this runs, so it is skipped by
            /// reference. Example: if a Bleed stack from an earlier hit still exists, the earlier
            /// mask stays and the current hit's bits are ORed in. If the new stack is the only
            /// Bleed, the slot is overwritten, so stale bits from expired stacks are dropped.
            /// </summary>
            public void CompoundOrResetMask(ref ProcChainMask procChainMask, DotController dotController, DotController.DotStack dotStack)
            {
                for (int i = 0; i < dotController.dotStackList.Count; i++)
                {
                    DotController.DotStack otherStack = dotController.dotStackList[i];
                    if (otherStack.dotIndex == dotStack.dotIndex && otherStack != dotStack)
                    {
                        procChainMask.mask |= DotProcs.globalServerTrackedProcChainMask.mask;
                        return;
                    }
                }
                procChainMask.mask = DotProcs.globalServerTrackedProcChainMask.mask;
            }

            /// <summary>
            /// Each enabled behaviour subscribes its own copy of this handler. Every destroyed
            /// controller is therefore removed from every attacker's dictionary before the original
            /// OnDestroy runs, so no entries remain for destroyed controllers.
            /// </summary>
            private void DotController_OnDestroy(On.RoR2.DotController.orig_OnDestroy orig, DotController self)
            {
                if (storedProcChainMasks.ContainsKey(self))
                {
                    storedProcChainMasks.Remove(self);
                }
                orig(self);
            }

            /// <summary>
            /// Subscribing in OnEnable and removing in OnDisable ties the hook's lifetime to the
            /// behaviour; without the removal, a disabled behaviour would still receive destroy
            /// callbacks.
            /// </summary>
            public void OnEnable()
            {
                On.RoR2.DotController.OnDestroy += DotController_OnDestroy;
            }

            public void OnDisable()
            {
                On.RoR2.DotController.OnDestroy -= DotController_OnDestroy;
            }
        }

        public override string ItemToken => "DOTPROCS";

        public override string ItemName => "Blood Orange";

        public override string ItemPickup => "Damage-over-time effects activate your 'On Hit' items. High damage hits also inflict damage-over-time.";

        public override string ItemDescription => "Damage-over-time effects activate your <style=cIsDamage>On Hit</style> items at a rate of <style=cIsUtility>50%</style> <style=cStack>(+50% per stack)</style>. Hits that deal <style=cIsDamage>more than 400% damage</style> also deal an additional <style=cIsDamage>600% damage</style> over time.";

        public override string ItemLore => "Order: Blood Orange\r\nTracking Number: 976*****\r\nEstimated Delivery: 03/08/2087\r\nShipping Method: High Priority/Fragile\r\nShipping Address: 178654, Hallmark, Saturn\r\nShipping Details:\r\n\r\nI'd recommend keeping this one in the box...if you do feel the need to take it out, keep a SAFE DISTANCE! Mendelson went and touched the darn thing, started leeching the blood right out of his hand. His lower arm went grey faster than you can rhyme orange with banana. Luckily me and a few pals pulled him away; he's expected to make a full recovery within the month (needed a blood donor though, and wow are those getting pricy these days).\r\n\r\nAnyway, please don't be a Mendelson; I sort of like you. If I didn't like you then you wouldn't be recieving this wonderful gift, after all. :) - JJ\r\n";

        public override ItemTier Tier => ItemTier.Tier3;

        public override ItemTag[] ItemTags => new ItemTag[]
        {
            ItemTag.Utility
        };

        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texBloodOrangeIcon.png");

        public override Type ItemBehaviour => typeof(DotProcsBehaviourServer);

        public override bool ServerOnlyBehaviour => true;

        public override bool IsEnabled => true;

        /// <summary>
        /// Registration order matters here: the buff must exist before DotAPI registers the DoT
        /// that shows it.
        /// </summary>
        public override void Init()
        {
            base.Init();

            bloodOrangeBuff = ScriptableObject.CreateInstance<BuffDef>();
            bloodOrangeBuff.buffColor = Color.white;
            bloodOrangeBuff.canStack = false;
            bloodOrangeBuff.iconSprite = Base.GroovyAssetBundle.LoadAsset<Sprite>("texBuffBloodOrangeIcon.png");
            bloodOrangeBuff.isDebuff = false;
            bloodOrangeBuff.isHidden = false;
            buffDefContent.Add(bloodOrangeBuff);

            // Interval 0.25 s and a per-tick damage coefficient of 0.5. A 3-second inflict gives
            // about 12 ticks × 0.5, or 6× damage.
            bloodOrangeDotIndex = DotAPI.RegisterDotDef(0.25f, 0.5f, orangeDamageColorIndex, bloodOrangeBuff);

            // Cloned with registration off, so edits below do not touch the shared blood-spurt
            // prefab.
            dotProcImpactEffect = PrefabAPI.InstantiateClone(LegacyLoad<GameObject>("Prefabs/Effects/ImpactEffects/SpurtGenericBlood"), "DotProcImpact", false);
            ParticleSystem particleSystem = dotProcImpactEffect.GetComponentInChildren<ParticleSystem>();
            ParticleSystem.MainModule particleSysMain = particleSystem.main;
            // Hierarchy scaling makes the particles follow the transform scale, both the fixed ×4
            // here and the per-spawn scale that applyScale sets.
            particleSysMain.scalingMode = ParticleSystemScalingMode.Hierarchy;
            particleSystem.transform.localScale = Vector3.one * 4;
            ParticleSystemRenderer particleSystemRenderer = particleSystem.GetComponent<ParticleSystemRenderer>();
            // A material copy, so the red tint affects only this effect and not other users of the
            // source material.
            Material particleMaterial = UnityEngine.Object.Instantiate<Material>(particleSystemRenderer.material);
            particleMaterial.SetColor("_TintColor", Color.red);
            particleSystemRenderer.material = particleMaterial;
            EffectComponent effectComponent = dotProcImpactEffect.GetComponent<EffectComponent>();
            effectComponent.applyScale = true;
            effectDefContent.Add(new EffectDef(dotProcImpactEffect));

            On.RoR2.HealthComponent.TakeDamage += HealthComponent_TakeDamage;
            On.RoR2.GlobalEventManager.OnHitEnemy += GlobalEventManager_OnHitEnemy;
            On.RoR2.DotController.OnDotStackAddedServer += DotController_OnDotStackAddedServer;
        }

        /// <summary>
        /// Runs for every damage instance. Only DoT ticks from a controller, whose attacker has the
        /// behaviour and at least one stack of the item, are turned into on-hit procs; all other
        /// damage just gets the mask published around the original call.
        /// </summary>
        private void HealthComponent_TakeDamage(On.RoR2.HealthComponent.orig_TakeDamage orig, HealthComponent self, DamageInfo damageInfo)
        {
            bool triggerOnHit = false;
            if (damageInfo.dotIndex != DotController.DotIndex.None && damageInfo.attacker)
            {
                CharacterBody attackerbody = damageInfo.attacker.GetComponent<CharacterBody>();
                DotProcsBehaviourServer bloodOrangeBehaviour = damageInfo.attacker.GetComponent<DotProcsBehaviourServer>();
                DotController inflictorDotController = !damageInfo.inflictor ? null : damageInfo.inflictor.GetComponent<DotController>();
                if (attackerbody && attackerbody.inventory && bloodOrangeBehaviour && inflictorDotController)
                {
                    int itemCount = attackerbody.inventory.GetItemCount(ItemDef);
                    if (itemCount > 0)
                    {
                        // Each stack adds 0.5 to the tick's proc coefficient. With two stacks, a
                        // tick's coefficient goes up by 1.0.
                        damageInfo.procCoefficient += 0.5f * itemCount;
                        // Rolled again from the attacker's own crit chance, so the proc'd tick can
                        // crit like a normal hit.
                        damageInfo.crit = attackerbody.RollCrit();
                        ProcChainMask[] storedProcChainMask;
                        // If this controller never recorded a mask, for example when the stack was
                        // added before the attacker had the behaviour, the tick keeps its own
                        // mask.
                        if (bloodOrangeBehaviour.storedProcChainMasks.TryGetValue(inflictorDotController, out storedProcChainMask))
                        {
                            damageInfo.procChainMask = storedProcChainMask[(int)damageInfo.dotIndex];
                        }
                        EffectData effectData = new EffectData
                        {
                            origin = damageInfo.position,
                            rotation = Util.QuaternionSafeLookRotation(damageInfo.force != Vector3.zero ? damageInfo.force : UnityEngine.Random.onUnitSphere),
                            scale = self.GetComponent<CharacterBody>() ? self.GetComponent<CharacterBody>().radius : 1f
                        };
                        EffectManager.SpawnEffect(dotProcImpactEffect, effectData, true);
                        triggerOnHit = true;
                    }
                }
            }
            // Publishes the mask so that DoT stacks applied during the original damage handling
            // inherit it.
            DotProcs.globalServerTrackedProcChainMask = damageInfo.procChainMask;
            try
            {
                orig(self, damageInfo);
            }
            finally
            {
                // Cleared in finally, so a throw inside orig cannot leave a stale mask for later,
                // unrelated stacks.
                DotProcs.globalServerTrackedProcChainMask = default;
                if (triggerOnHit)
                {
                    // Runs after the mask is cleared; OnHitEnemy passes back through the hook
                    // below, which publishes the restored mask again. Both calls receive the
                    // modified damageInfo.
                    GlobalEventManager.instance.OnHitEnemy(damageInfo, self.gameObject);
                    GlobalEventManager.instance.OnHitAll(damageInfo, self.gameObject);
                }
            }
        }

        /// <summary>
        /// Wraps every on-hit call. Stacks inflicted by on-hit items inherit this hit's mask, and
        /// the item's own DoT is tried afterwards while the mask is still published.
        /// </summary>
        private void GlobalEventManager_OnHitEnemy(On.RoR2.GlobalEventManager.orig_OnHitEnemy orig, GlobalEventManager self, DamageInfo damageInfo, GameObject victim)
        {
            DotProcs.globalServerTrackedProcChainMask = damageInfo.procChainMask;
            try
            {
                orig(self, damageInfo, victim);

                // Kept inside try, so the stack this inflicts records the current mask and then
                // gains bloodOrangeProcType from AddProcChainMask.
                TryApplyOrangeDot(damageInfo, victim);
            }
            finally
            {
                DotProcs.globalServerTrackedProcChainMask = default;
            }
        }

        /// <summary>
        /// Runs only on the server, for hits with a positive, non-rejected proc coefficient from an
        /// attacker that holds the item. It also requires that the chain does not already hold
        /// bloodOrangeProcType.
        /// </summary>
        public void TryApplyOrangeDot(DamageInfo damageInfo, GameObject victim)
        {
            if (damageInfo.procCoefficient == 0f || damageInfo.rejected)
            {
                return;
            }
            if (!NetworkServer.active)
            {
                return;
            }
            if (damageInfo.attacker && victim && damageInfo.procCoefficient > 0f)
            {
                CharacterBody attackerBody = !damageInfo.attacker ? null : damageInfo.attacker.GetComponent<CharacterBody>();
                Inventory attackerInventory = !attackerBody ? null : attackerBody.inventory;
                if (attackerInventory && attackerInventory.GetItemCount(ItemDef) > 0 && !damageInfo.procChainMask.HasProc(bloodOrangeProcType)
                    && damageInfo.damage/attackerBody.damage >= 4f)
                {
                    InflictDotInfo inflictDotInfo = new InflictDotInfo
                    {
                        attackerObject = damageInfo.attacker,
                        victimObject = victim,
                        damageMultiplier = 1f,
                        dotIndex = bloodOrangeDotIndex,
                        duration = 3f * damageInfo.procCoefficient,
                        maxStacksFromAttacker = new uint?(1U),
                    };
                    DotController.InflictDot(ref inflictDotInfo);
                }
            }
        }

        /// <summary>
        /// Called after the original adds the stack, so the stack is already in dotStackList when
        /// CompoundOrResetMask scans it.
        /// </summary>
        private void DotController_OnDotStackAddedServer(On.RoR2.DotController.orig_OnDotStackAddedServer orig, DotController self, object dotStack)
        {
            orig(self, dotStack);
            // The hook passes the stack as object, and the cast recovers the DotStack.
            DotController.DotStack addedStack = (DotController.DotStack)dotStack;
            DotProcsBehaviourServer bloodOrangeBehaviour = !addedStack.attackerObject ? null : addedStack.attackerObject.GetComponent<DotProcsBehaviourServer>();
            if (bloodOrangeBehaviour)
            {
                bloodOrangeBehaviour.AddProcChainMask(self, addedStack);
            }
        }

        /// <summary>
        /// The display model is cloned from the pickup model partway through. Everything before the
        /// clone is shared by both; everything after affects only the pickup or only the display.
        /// </summary>
        public override void AssignItemModels()
        {
            ItemPickupModel = UpdateGameObjectShader(PrefabAPI.InstantiateClone(Base.GroovyAssetBundle.LoadAsset<GameObject>("BloodOrange.prefab"), "PickupBloodOrange", false), true);
            Transform orangeMeshTransform = ItemPickupModel.transform.Find("holder/orange");
            MeshRenderer orangeMeshRenderer = orangeMeshTransform.GetComponent<MeshRenderer>();
            orangeMeshRenderer.material.EnableKeyword("FORCE_SPEC");

            // An instanced copy of an addressable material, so enabling DITHER does not change the
            // shared asset.
            Material newMaterial = UnityEngine.Object.Instantiate<Material>(AdressablesLoad<Material>("c6b7321c381a7f74a9d362ba0eb515f3"));
            newMaterial.EnableKeyword("DITHER");

            Transform bloodmeshTransform = ItemPickupModel.transform.Find("holder/blood");
            MeshRenderer bloodmeshRenderer = bloodmeshTransform.GetComponent<MeshRenderer>();
            bloodmeshRenderer.material = newMaterial;

            Transform pointLightTransform = ItemPickupModel.transform.Find("holder/Point Light");
            Light pointLight = pointLightTransform.GetComponent<Light>();
            pointLight.intensity = 30;
            pointLight.range = 1.5f;
            // Two sine waves of amplitude 0.5 and 0.2 modulate the light's intensity.
            FlickerLight flickerLight = pointLightTransform.gameObject.AddComponent<FlickerLight>();
            flickerLight.light = pointLight;
            flickerLight.sinWaves = new Wave[]
            {
                new Wave
                {
                    amplitude = 0.5f,
                    frequency = 1
                },
                new Wave
                {
                    amplitude = 0.2f,
                    frequency = 0.5f
                },
            };

            // Taken before the trails get the new material, before the drips are added and before
            // the pin is removed. The display therefore has no drips but keeps its pin.
            ItemDisplayModel = PrefabAPI.InstantiateClone(ItemPickupModel, "DisplayBloodOrange", false);

            Transform trailsTransform = ItemPickupModel.transform.Find("holder/blood trails");
            MeshRenderer trailsMeshRenderer = trailsTransform.GetComponent<MeshRenderer>();
            trailsMeshRenderer.material = newMaterial;

            ParticleSystemRenderer legacyDripsRenderer = LegacyLoad<GameObject>("prefabs/temporaryvisualeffects/CrippleEffect").transform.Find("Visual/Drips").GetComponent<ParticleSystemRenderer>();
            GameObject blooddrips = PrefabAPI.InstantiateClone(legacyDripsRenderer.gameObject, "blood drips", false);
            // Parented under the pickup's holder and lowered 0.5 units, so the drips fall from
            // below the fruit.
            blooddrips.transform.SetParent(ItemPickupModel.transform.Find("holder"));
            blooddrips.transform.localPosition = new Vector3(0, -0.5f, 0);
            blooddrips.transform.localScale = new Vector3(1.5f, 1, 1.5f);

            ParticleSystemRenderer bloodDripsRenderer = blooddrips.GetComponent<ParticleSystemRenderer>();
            bloodDripsRenderer.mesh = null;
            bloodDripsRenderer.material = newMaterial;

            DestroyImmediate(ItemPickupModel.transform.Find("holder/pin").gameObject);
            // The trails are destroyed immediately, not at frame end, so GenerateRendererInfos
            // below no longer finds their renderer.
            DestroyImmediate(ItemDisplayModel.transform.Find("holder/blood trails").gameObject);
            // Shorter light range on the display than on the pickup (0.5 versus 1.5).
            ItemDisplayModel.transform.Find("holder/Point Light").GetComponent<Light>().range = 0.5f;
            ItemDisplay itemDisplay = ItemDisplayModel.AddComponent<ItemDisplay>();
            itemDisplay.rendererInfos = GenerateRendererInfos(ItemDisplayModel);
        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            // One ParentedPrefab rule per body model name, attaching the display model to the
            // named child transform. Scale follows body size, from about 0.055 on small survivors
            // to over 1 on mdlScav.
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(0.23863f, 0.52669f, -0.10322f),
				localAngles = new Vector3(316.8034f, 288.1698f, 69.26473f),
				localScale = new Vector3(0.0835f, 0.0835f, 0.0835f)
            }});
            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(0.2561f, 0.30105f, -0.00152f),
				localAngles = new Vector3(324.428f, 209.1001f, 115.9055f),
				localScale = new Vector3(0.0626f, 0.0626f, 0.0626f)
            }});
            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(2.08912f, 3.46538f, -1.49216f),
				localAngles = new Vector3(346.9209f, 270.5325f, 92.01743f),
				localScale = new Vector3(0.60822f, 0.60822f, 0.60822f)
            }});
            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(0.01806f, 0.61597f, -0.25157f),
				localAngles = new Vector3(27.34335f, 265.6688f, 82.72406f),
				localScale = new Vector3(0.11389f, 0.11389f, 0.11389f)
            }});
            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(0.13598f, 0.42375f, -0.07561f),
				localAngles = new Vector3(1.81937f, 245.0162f, 94.79094f),
				localScale = new Vector3(0.06598f, 0.06598f, 0.06598f)
            }});
            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(0.16931f, 0.40814f, -0.14655f),
				localAngles = new Vector3(340.1609f, 272.3493f, 82.76094f),
				localScale = new Vector3(0.07271f, 0.07271f, 0.07271f)
            }});
            // This body uses FlowerBase as its attachment point instead of a chest bone.
            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "FlowerBase",
				localPos = new Vector3(-0.30251f, 1.02777f, 0.34856f),
				localAngles = new Vector3(48.67057f, 327.506f, 60.1874f),
				localScale = new Vector3(0.22236f, 0.22236f, 0.22236f)
            }});
            // Mounted on the right upper arm, not the chest.
            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "UpperArmR",
				localPos = new Vector3(-0.00546f, 0.2461f, -0.1817f),
				localAngles = new Vector3(326.3639f, 297.9528f, 135.4316f),
				localScale = new Vector3(0.05818f, 0.05818f, 0.05818f)
            }});
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(-2.86652f, 1.99875f, 4.62465f),
				localAngles = new Vector3(358.9185f, 62.00133f, 150.2076f),
				localScale = new Vector3(0.8035f, 0.8035f, 0.8035f)
            }});
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(0.19629f, 0.51207f, -0.24692f),
				localAngles = new Vector3(5.26093f, 90.45467f, 32.77518f),
				localScale = new Vector3(0.07032f, 0.07032f, 0.07032f)
            }});
            // mdlBandit2 and mdlRailGunner both attach to ClavicleR.
            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "ClavicleR",
				localPos = new Vector3(0.18718f, 0.01198f, -0.12282f),
				localAngles = new Vector3(9.06273f, 236.7618f, 147.7266f),
				localScale = new Vector3(0.05524f, 0.05524f, 0.05524f)
            }});
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "ClavicleR",
				localPos = new Vector3(0.04502f, 0.21427f, -0.15626f),
				localAngles = new Vector3(331.2475f, 286.7206f, 105.9696f),
				localScale = new Vector3(0.05321f, 0.05321f, 0.05321f)
            }});
            // Mounted on the left upper arm.
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "UpperArmL",
				localPos = new Vector3(0.19285f, 0.12577f, -0.07271f),
				localAngles = new Vector3(331.0556f, 205.244f, 142.6228f),
				localScale = new Vector3(0.07048f, 0.07048f, 0.07048f)
            }});
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Chest",
				localPos = new Vector3(7.54384f, 4.36956f, 2.97733f),
				localAngles = new Vector3(330.2531f, 292.9532f, 19.69187f),
				localScale = new Vector3(1.16353f, 1.16353f, 1.16353f)
            }});
            // The turret has no chest entry here, so the model is mounted on its Head.
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[]{ new ItemDisplayRule
            {
				ruleType = ItemDisplayRuleType.ParentedPrefab,
				followerPrefab = ItemDisplayModel,
				childName = "Head",
				localPos = new Vector3(0.949f, 1.03647f, -0.23108f),
				localAngles = new Vector3(2.10367f, 340.7558f, 29.70926f),
				localScale = new Vector3(0.23194f, 0.23194f, 0.23194f)
            }});
        }
    }
}

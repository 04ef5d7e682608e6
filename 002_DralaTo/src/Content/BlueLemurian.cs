/*
 * An item that keeps a buffed allied Lemurian alive beside each holder and makes that Lemurian's
 * kills drop Lunar Coins. Init clones the Lemurian master and body, recolors the body, rewrites
 * the master's AI drivers, registers both prefabs, builds a spawn card and hooks the global death
 * event. On the server, the per-holder BlueLemurianBehaviourServer watches a shared deployable
 * slot. When the slot is empty it spawns the Lemurian through the spawn card, boosts it by stack
 * count and adds it to the slot. AssignItemModels must fill ItemDisplayModel before
 * PopulateItemDisplayRules reads it.
 */
using System;
using RoR2;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using BepInEx.Configuration;
using BepInEx;
using R2API;
using UnityEngine.AddressableAssets;
using RoR2.CharacterAI;
using RoR2.Projectile;
using RoR2.Audio;

namespace DralaTo.Content
{
    public class BlueLemurian : SpikestripItemBase<BlueLemurian>
    {
        /// <summary>
        /// The limit ignores the master and returns the multiplier it is handed, so item stacks
        /// never raise how many Lemurians a master may keep in this slot.
        /// </summary>
        public static R2API.DeployableAPI.GetDeployableSameSlotLimit GetBlueLemurianSlotLimit = delegate (CharacterMaster self, int multiplier)
        {
            return multiplier;
        };
        /// <summary>
        /// Registered once when the class is first used and shared by every holder: FixedUpdate
        /// reads its count and ModifiySpawnedBlueLemurian adds to it.
        /// </summary>
        public static DeployableSlot BlueLemurianDeployableSlot = DeployableAPI.RegisterDeployableSlot(GetBlueLemurianSlotLimit);

        /// <summary>
        /// Bonuses are fractions, so 1 means +100%. At spawn, ModifiySpawnedBlueLemurian gives
        /// (int)(stack * perStack + base) * 10 boost items.
        /// </summary>
        public static float healthBonusBase = 2f;
        public static float damageBonusBase = 0f;

        /// <summary>
        /// Trace for one stack: damage is (int)(1 * 1 + 0) * 10 = 10 BoostDamage and health is
        /// (int)(1 * 1 + 2) * 10 = 30 BoostHp. The cast truncates before the multiply, so a bonus
        /// of 2.5 would give 20 items, not 25.
        /// </summary>
        public static float healthBonusPerStack = 1f;
        public static float damageBonusPerStack = 1f;

        public static GameObject blueLemurianMasterObject;
        public static GameObject blueLemurianBodyObject;
        public static CharacterSpawnCard blueLemurianSpawnCard;
        public static Material matBlueLemurian;

        public override string ItemToken => "BLUELEMURIAN";

        public override string ItemName => "Smouldering Comet";
        public override string ItemPickup => "Recruit a friendly Blue Lemurian that drops Lunar Coins on kills.";
        /// <summary>
        /// The text is rebuilt from the static bonus fields each time it is read. With the current
        /// values the damage figure is (1 + 0) * 100 = 100% with +100% per stack, and the health
        /// figure is (1 + 2) * 100 = 300% with +100% per stack.
        /// </summary>
        public override string ItemDescription => "<style=cIsUtility>Recruit a friendly Blue Lemurian</style> with bonus" +
                                                  " <style=cIsDamage>" + ((damageBonusPerStack + damageBonusBase) * 100f).ToString() + "% <style=cStack>(+" + (damageBonusPerStack * 100f).ToString() + "% per stack)</style> damage</style>" +
                                                  " and <style=cIsHealing>" + ((healthBonusPerStack + healthBonusBase) * 100f).ToString() + "% <style=cStack>(+" + (healthBonusPerStack * 100f).ToString() + "% per stack)</style> health</style>." +
                                                  " Enemies slain by the Blue Lemurian are <style=cIsUtility>guaranteed to drop Lunar Coins</style>.";
        public override string ItemLore => null;

        public override ItemTier Tier => ItemTier.Tier2;
        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texCometIcon.png");
        /// <summary>
        /// This component type is attached to bodies that hold the item. It carries the summoning
        /// and cleanup logic.
        /// </summary>
        public override Type ItemBehaviour => typeof(BlueLemurianBehaviourServer);
        /// <summary>
        /// The behaviour makes no NetworkServer check of its own, so this flag is what keeps its
        /// spawning on the server side.
        /// </summary>
        public override bool ServerOnlyBehaviour => true;

        /// <summary>
        /// Builds every prefab and asset the behaviour and death hook depend on. It must finish
        /// before any holder's FixedUpdate tries to spawn with blueLemurianSpawnCard.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The clone gets a Deployable so that ModifiySpawnedBlueLemurian can find it and
            // register the spawned master in the item's slot.
            blueLemurianMasterObject = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/charactermasters/LemurianMaster"), "BlueLemurianMaster", true);
            blueLemurianMasterObject.AddComponent<Deployable>();

            blueLemurianBodyObject = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/LemurianBody"), "BlueLemurianBody", true);
            // The empty marker component is how the death hook tells this body's kills apart from
            // those of ordinary Lemurians.
            blueLemurianBodyObject.AddComponent<BlueLemurianController>();

            ModelLocator modelLocator = blueLemurianBodyObject.GetComponent<ModelLocator>();
            Transform lemurianMesh = modelLocator.modelTransform.Find("LemurianMesh");
            SkinnedMeshRenderer renderer = lemurianMesh.GetComponent<SkinnedMeshRenderer>();

            // The tint and emission texture go onto a separate copy of the material, which leaves
            // the plain Lemurian's look as it is.
            matBlueLemurian = UnityEngine.Object.Instantiate(renderer.material);
            matBlueLemurian.color = ColorRGB(180f, 233f, 255f);
            matBlueLemurian.SetTexture("_EmTex", Base.GroovyAssetBundle.LoadAsset<Texture>("texBlueLemurianEmission.png"));

            CharacterModel characterModel = modelLocator.modelTransform.GetComponent<CharacterModel>();
            // Index 0 is taken to be the LemurianMesh entry. The model's renderer info and the
            // renderer itself are both set, so the CharacterModel's material handling and the
            // renderer agree.
            characterModel.baseRendererInfos[0].defaultMaterial = matBlueLemurian;
            renderer.material = matBlueLemurian;

            CharacterBody characterBody = blueLemurianBodyObject.GetComponent<CharacterBody>();
            characterBody.baseMoveSpeed = 12f;
            characterBody.baseRegen = 1.5f;
            characterBody.levelRegen = 0.3f;
            characterBody.portraitIcon = Base.GroovyAssetBundle.LoadAsset<Texture>("texBlueLemurianIcon");
            characterBody.baseNameToken = "BLUELEMURIAN_BODY_NAME";
            LanguageAPI.Add(characterBody.baseNameToken, "Blue Lemurian");

            DeathRewards deathRewards = blueLemurianBodyObject.GetComponent<DeathRewards>();
            // With the log unlockable cleared, this body's death grants no monster log entry.
            deathRewards.logUnlockableDef = null;

            CharacterMaster master = blueLemurianMasterObject.GetComponent<CharacterMaster>();
            // Points the cloned master at the cloned body, so spawning the master brings up the
            // recolored body with the changed stats.
            master.bodyPrefab = blueLemurianBodyObject;

            // CreateAI edits the master clone's drivers, so it must run after the clone exists and
            // before the prefab is registered.
            CreateAI();

            masterPrefabContent.Add(blueLemurianMasterObject);
            PrefabAPI.RegisterNetworkPrefab(blueLemurianMasterObject);

            bodyPrefabContent.Add(blueLemurianBodyObject);
            PrefabAPI.RegisterNetworkPrefab(blueLemurianBodyObject);

            // The card costs no director credits, spawns on ground nodes for a human-sized hull
            // and avoids nodes flagged NoCharacterSpawn. Because occupyPosition is false, repeated
            // summons may land on the same node.
            blueLemurianSpawnCard = ScriptableObject.CreateInstance<CharacterSpawnCard>();
            blueLemurianSpawnCard.prefab = blueLemurianMasterObject;
            blueLemurianSpawnCard.sendOverNetwork = true;
            blueLemurianSpawnCard.hullSize = HullClassification.Human;
            blueLemurianSpawnCard.nodeGraphType = RoR2.Navigation.MapNodeGroup.GraphType.Ground;
            blueLemurianSpawnCard.requiredFlags = RoR2.Navigation.NodeFlags.None;
            blueLemurianSpawnCard.forbiddenFlags = RoR2.Navigation.NodeFlags.NoCharacterSpawn;
            blueLemurianSpawnCard.directorCreditCost = 0;
            blueLemurianSpawnCard.occupyPosition = false;
            blueLemurianSpawnCard.eliteRules = SpawnCard.EliteRules.Default;
            blueLemurianSpawnCard.noElites = false;
            blueLemurianSpawnCard.forbiddenAsBoss = false;

            // Subscribed inside Init, so each call to Init adds one more handler.
            GlobalEventManager.onCharacterDeathGlobal += GlobalEventManager_onCharacterDeathGlobal;
        }

        /// <summary>
        /// The AI tries skill drivers in component order and uses the first whose conditions match.
        /// The kept bite drivers come first, followed by the added ones in the order they are
        /// created here. The loop runs backwards over a snapshot array and keeps only the two named
        /// chase-and-bite drivers. It sets their minimum health fraction to 0.3, so biting is only
        /// chosen while the Lemurian is above 30% health.
        /// </summary>
        public void CreateAI()
        {
            AISkillDriver[] skills = blueLemurianMasterObject.GetComponents<AISkillDriver>();
            for (int i = skills.Length - 1; i >= 0; i--)
            {
                if (skills[i].customName != "ChaseAndBiteOffNodegraphWhileSlowingDown" && skills[i].customName != "ChaseAndBiteOffNodegraph")
                {
                    Destroy(skills[i]);
                    continue;
                }
                skills[i].minUserHealthFraction = 0.3f;
            }
            // Leash: once the leader is 100 or more units away, this wins over every later driver.
            // The Lemurian chases the leader, holds the choice for 3 seconds and drops its current
            // enemy.
            AISkillDriver returnToOwner = blueLemurianMasterObject.AddComponent<RoR2.CharacterAI.AISkillDriver>();
            returnToOwner.customName = "ReturnToOwnerLeash";
            returnToOwner.minDistance = 100f;
            returnToOwner.moveTargetType = AISkillDriver.TargetType.CurrentLeader;
            returnToOwner.movementType = AISkillDriver.MovementType.ChaseMoveTarget;
            returnToOwner.aimType = AISkillDriver.AimType.AtCurrentEnemy;
            returnToOwner.driverUpdateTimerOverride = 3f;
            returnToOwner.resetCurrentEnemyOnNextDriverSelection = true;
            returnToOwner.skillSlot = SkillSlot.None;

            // Closes the gap to an enemy 6 to 15 units away without using a skill, but only above
            // 30% health, so the bite drivers can take over once it is near.
            AISkillDriver meleeEnemy = blueLemurianMasterObject.AddComponent<AISkillDriver>();
            meleeEnemy.customName = "EngageMelee";
            meleeEnemy.skillSlot = SkillSlot.None;
            meleeEnemy.minDistance = 6f;
            meleeEnemy.maxDistance = 15f;
            meleeEnemy.aimType = AISkillDriver.AimType.MoveDirection;
            meleeEnemy.activationRequiresAimConfirmation = true;
            meleeEnemy.movementType = AISkillDriver.MovementType.ChaseMoveTarget;
            meleeEnemy.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;
            meleeEnemy.minUserHealthFraction = 0.3f;

            // Fires the primary while strafing at 15 to 35 units. It needs line of sight and a
            // ready skill.
            AISkillDriver strafeCurrentEnemy = blueLemurianMasterObject.AddComponent<AISkillDriver>();
            strafeCurrentEnemy.customName = "StrafeAndShoot";
            strafeCurrentEnemy.skillSlot = SkillSlot.Primary;
            strafeCurrentEnemy.requireSkillReady = true;
            strafeCurrentEnemy.minDistance = 15f;
            strafeCurrentEnemy.maxDistance = 35f;
            strafeCurrentEnemy.selectionRequiresTargetLoS = true;
            strafeCurrentEnemy.aimType = AISkillDriver.AimType.MoveDirection;
            strafeCurrentEnemy.activationRequiresAimConfirmation = true;
            strafeCurrentEnemy.movementType = AISkillDriver.MovementType.StrafeMovetarget;
            strafeCurrentEnemy.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;

            // Same range and line-of-sight test as StrafeAndShoot but with no skill, so the
            // Lemurian keeps strafing while the primary is on cooldown.
            AISkillDriver strafeCurrentEnemyIdle = blueLemurianMasterObject.AddComponent<AISkillDriver>();
            strafeCurrentEnemyIdle.customName = "IdleStrafe";
            strafeCurrentEnemyIdle.minDistance = 15f;
            strafeCurrentEnemyIdle.maxDistance = 35f;
            strafeCurrentEnemyIdle.selectionRequiresTargetLoS = true;
            strafeCurrentEnemyIdle.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;
            strafeCurrentEnemyIdle.movementType = AISkillDriver.MovementType.StrafeMovetarget;
            strafeCurrentEnemyIdle.aimType = AISkillDriver.AimType.MoveDirection;
            strafeCurrentEnemyIdle.skillSlot = SkillSlot.None;

            // Trace: at 20% health with an enemy 10 units away, the bite and melee drivers fail
            // their health check and both strafe drivers fail their 15-unit minimum, so this flee
            // driver is picked.
            AISkillDriver fleeLowHealth = blueLemurianMasterObject.AddComponent<AISkillDriver>();
            fleeLowHealth.customName = "FleeLowHealth";
            fleeLowHealth.maxDistance = 15f;
            fleeLowHealth.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;
            fleeLowHealth.movementType = AISkillDriver.MovementType.FleeMoveTarget;
            fleeLowHealth.aimType = AISkillDriver.AimType.AtCurrentLeader;
            fleeLowHealth.skillSlot = SkillSlot.None;
            fleeLowHealth.maxUserHealthFraction = 0.3f;

            // With no enemy driver matching, the Lemurian heads back once it is more than 15 units
            // from the leader.
            AISkillDriver followLeader = blueLemurianMasterObject.AddComponent<AISkillDriver>();
            followLeader.customName = "ReturnToLeaderFinal";
            followLeader.minDistance = 15f;
            followLeader.moveTargetType = AISkillDriver.TargetType.CurrentLeader;
            followLeader.movementType = AISkillDriver.MovementType.ChaseMoveTarget;
            followLeader.aimType = AISkillDriver.AimType.MoveDirection;
            followLeader.skillSlot = SkillSlot.None;

            // This driver has no conditions, so it is the fallback that stops the Lemurian near
            // the leader when nothing earlier applies.
            AISkillDriver idleNearLeader = blueLemurianMasterObject.AddComponent<AISkillDriver>();
            idleNearLeader.customName = "IdleByLeader";
            idleNearLeader.aimType = AISkillDriver.AimType.AtCurrentEnemy;
            idleNearLeader.moveTargetType = AISkillDriver.TargetType.CurrentLeader;
            idleNearLeader.movementType = AISkillDriver.MovementType.Stop;
            idleNearLeader.skillSlot = SkillSlot.None;
        }

        /// <summary>
        /// Holds no data. Its presence on the attacker is the only test the death hook uses.
        /// </summary>
        public class BlueLemurianController : MonoBehaviour
        {
            
        }


        /// <summary>
        /// Runs for every character death. Only the server drops pickups, and the Unity null check
        /// on attacker also covers an attacker that has already been destroyed.
        /// </summary>
        private void GlobalEventManager_onCharacterDeathGlobal(DamageReport damageReport)
        {
            if (!NetworkServer.active) return;
            GameObject attacker = damageReport.attacker;
            if (attacker && attacker.GetComponent<BlueLemurianController>())
            {
                // Each qualifying kill drops a single coin droplet at the victim's position,
                // launched straight up at speed 10. The pickup index is looked up by name on every
                // kill.
                PickupDropletController.CreatePickupDroplet(PickupCatalog.FindPickupIndex("LunarCoin.Coin0"), damageReport.victim.transform.position, Vector3.up * 10);
            }
        }

        /// <summary>
        /// Builds the pickup model and an empty display parent whose ItemFollower spawns that
        /// pickup model as a follower. PopulateItemDisplayRules uses the display parent, so this
        /// method must run first.
        /// </summary>
        public override void AssignItemModels()
        {
            ItemPickupModel = PrefabAPI.InstantiateClone(Base.GroovyAssetBundle.LoadAsset<GameObject>("PickupComet.prefab"), "PickupComet", false);

            MeshRenderer orbRenderer = ItemPickupModel.GetComponentInChildren<MeshRenderer>();

            Material pickupPearlMaterial = LegacyResourcesAPI.Load<GameObject>("prefabs/pickupmodels/PickupPearl").GetComponentInChildren<MeshRenderer>().material;
            // Copies the pearl material so the tint and the disabled SPLATMAP keyword leave the
            // pearl pickup unchanged.
            Material cometMaterial = UnityEngine.Object.Instantiate(pickupPearlMaterial);
            cometMaterial.color = ColorRGB(101, 104, 137);
            cometMaterial.DisableKeyword("SPLATMAP");

            GameObject coinEmitter = UnityEngine.Object.Instantiate(LegacyResourcesAPI.Load<GameObject>("prefabs/pickupmodels/PickupLunarCoin").transform.Find("Coin5Mesh/Particle System").gameObject, ItemPickupModel.transform);
            ParticleSystem coinParticleSystem = coinEmitter.GetComponent<ParticleSystem>();
            ParticleSystem.MainModule coinMain = coinParticleSystem.main;
            // Hierarchy scaling lets the coin particles shrink and grow with the pickup model they
            // are parented under.
            coinMain.scalingMode = ParticleSystemScalingMode.Hierarchy;
            coin(coinEmitter);
            GameObject secondCoinEmitter = UnityEngine.Object.Instantiate(LegacyResourcesAPI.Load<GameObject>("prefabs/pickupmodels/PickupLunarCoin").transform.Find("Coin5Mesh/Particle System").gameObject, ItemPickupModel.transform);
            ParticleSystem secondCoinParticleSystem = secondCoinEmitter.GetComponent<ParticleSystem>();
            ParticleSystem.MainModule secondCoinMain = secondCoinParticleSystem.main;
            secondCoinMain.scalingMode = ParticleSystemScalingMode.Hierarchy;
            coin(secondCoinEmitter);

            // The second emitter takes the ghost mesh's second shared material, which gives it a
            // different look from the first emitter's coins.
            Material meltMaterial = LegacyResourcesAPI.Load<GameObject>("prefabs/projectileghosts/SawmerangGhost").transform.Find("Mesh/mdlVFXDonut2").gameObject.GetComponent<MeshRenderer>().sharedMaterials[1];
            secondCoinEmitter.GetComponent<ParticleSystemRenderer>().material = meltMaterial;

            orbRenderer.material = cometMaterial;

            ItemDisplayModel = EmptyPrefab("DisplayCometParent", false);

            ItemDisplay itemDisplay = ItemDisplayModel.AddComponent<ItemDisplay>();
            // The display has no renderers of its own; everything visible comes from the follower
            // instance.
            itemDisplay.rendererInfos = Array.Empty<CharacterModel.RendererInfo>();

            ItemFollower itemFollower = ItemDisplayModel.AddComponent<ItemFollower>();
            // The follower trails this display object, damped over 0.15 seconds and capped at 200
            // speed, instead of being rigidly attached.
            itemFollower.targetObject = ItemDisplayModel;
            itemFollower.followerPrefab = ItemPickupModel;
            itemFollower.distanceDampTime = 0.15f;
            itemFollower.distanceMaxSpeed = 200f;
        }

        /// <summary>
        /// Both emitters get the same scale and offset, so they overlap at one spot on the pickup.
        /// </summary>
        void coin(GameObject ps)
        {
            ps.transform.localScale = new Vector3(1.5f, 1.5f, 2f);
            ps.transform.localPosition = new Vector3(0f, 0.5f, 0.3f);
        }

        /// <summary>
        /// Each key must match a character model's name. Every rule parents ItemDisplayModel to
        /// that model's "Base" child, with an offset and scale tuned for that model.
        /// ItemDisplayModel is read when each rule is built, so it must already be set.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                     ruleType = ItemDisplayRuleType.ParentedPrefab,
                     followerPrefab = ItemDisplayModel,
                     childName = "Base",
                     localPos = new Vector3(-0.47388F, 0.28232F, -0.74573F),
                     localAngles = new Vector3(90F, 161F, 0F),
                     localScale = new Vector3(0.1F, 0.1F, 0.1F)
                }
            }
            );

            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[]
            {
                 new ItemDisplayRule
                 {
                      ruleType = ItemDisplayRuleType.ParentedPrefab,
                      followerPrefab = ItemDisplayModel,
                      childName = "Base",
                      localPos = new Vector3(-0.3799F, 0.12539F, -0.5105F),
                      localAngles = new Vector3(90F, 161F, 0F),
                      localScale = new Vector3(0.1F, 0.1F, 0.1F)
                 }
            }
            );

            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[]
            {
                 new ItemDisplayRule
                 {
                      ruleType = ItemDisplayRuleType.ParentedPrefab,
                      followerPrefab = ItemDisplayModel,
                      childName = "Base",
                      localPos = new Vector3(4.13126F, 1.57749F, 5.81278F),
                      localAngles = new Vector3(90F, 161F, 0F),
                      localScale = new Vector3(0.14379F, 0.14379F, 0.14379F)
                 }
            }
            );

            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[]
            {
                 new ItemDisplayRule
                 {
                      ruleType = ItemDisplayRuleType.ParentedPrefab,
                      followerPrefab = ItemDisplayModel,
                      childName = "Base",
                      localPos = new Vector3(-0.84157F, 0.10333F, -0.91052F),
                      localAngles = new Vector3(90F, 161F, 0F),
                      localScale = new Vector3(0.13107F, 0.13107F, 0.13107F)
                 }
            }
            );

            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[]
            {
                    new ItemDisplayRule
                    {
                         ruleType = ItemDisplayRuleType.ParentedPrefab,
                         followerPrefab = ItemDisplayModel,
                         childName = "Base",
                         localPos = new Vector3(-0.36147F, -0.10829F, -0.52512F),
                         localAngles = new Vector3(90F, 161F, 0F),
                         localScale = new Vector3(0.09723F, 0.09723F, 0.09723F)
                    }
            }
            );

            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(-0.48162F, 0.03988F, -0.57371F),
                    localAngles = new Vector3(90F, 161F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F)
                }
            }
            );

            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(-1.16754F, 0.21993F, -2.00235F),
                    localAngles = new Vector3(90F, 161F, 0F),
                    localScale = new Vector3(0.20793F, 0.20793F, 0.20793F)
                }
            }
            );

            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                     ruleType = ItemDisplayRuleType.ParentedPrefab,
                     followerPrefab = ItemDisplayModel,
                     childName = "Base",
                     localPos = new Vector3(-0.66794F, -0.0829F, -0.56528F),
                     localAngles = new Vector3(90F, 161F, 0F),
                     localScale = new Vector3(0.12612F, 0.12612F, 0.12612F)
                }
            }
            );

            // Acrid's rule uses a different rotation and a much larger offset than most survivors,
            // which share the (90, 161, 0) angles.
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                     ruleType = ItemDisplayRuleType.ParentedPrefab,
                     followerPrefab = ItemDisplayModel,
                     childName = "Base",
                     localPos = new Vector3(-4.89192F, -2.91616F, 5.46685F),
                     localAngles = new Vector3(90F, 0F, 0F),
                     localScale = new Vector3(0.2386F, 0.2386F, 0.2386F)
                }
            }
            );

            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[]
            {
                 new ItemDisplayRule
                 {
                      ruleType = ItemDisplayRuleType.ParentedPrefab,
                      followerPrefab = ItemDisplayModel,
                      childName = "Base",
                      localPos = new Vector3(-0.62068F, 0.06768F, -0.83758F),
                      localAngles = new Vector3(90F, 161F, 0F),
                      localScale = new Vector3(0.13429F, 0.13429F, 0.13429F)
                 }
            }
            );

            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                     ruleType = ItemDisplayRuleType.ParentedPrefab,
                     followerPrefab = ItemDisplayModel,
                     childName = "Base",
                     localPos = new Vector3(-0.08996F, -0.2715F, -0.61259F),
                     localAngles = new Vector3(90F, 161F, 0F),
                     localScale = new Vector3(0.11187F, 0.11187F, 0.11187F)
                }
            }
            );

            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[]
            {
                 new ItemDisplayRule
                 {
                      ruleType = ItemDisplayRuleType.ParentedPrefab,
                      followerPrefab = ItemDisplayModel,
                      childName = "Base",
                      localPos = new Vector3(-0.43685F, -0.16056F, -0.27313F),
                      localAngles = new Vector3(90F, 161F, 0F),
                      localScale = new Vector3(0.11187F, 0.11187F, 0.11187F)
                 }
            }
            );

            // Void Fiend uses its own freely tuned rotation instead of the shared one.
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[]
            {
                 new ItemDisplayRule
                 {
                      ruleType = ItemDisplayRuleType.ParentedPrefab,
                      followerPrefab = ItemDisplayModel,
                      childName = "Base",
                      localPos = new Vector3(-0.34489F, 0.34979F, 0.31015F),
                      localAngles = new Vector3(50.65422F, 3.82423F, 15.17577F),
                      localScale = new Vector3(0.11187F, 0.11187F, 0.11187F)
                 }
            }
            );

            // The Scavenger rule has the largest scale and offset, fitting that model's size.
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                     ruleType = ItemDisplayRuleType.ParentedPrefab,
                     followerPrefab = ItemDisplayModel,
                     childName = "Base",
                     localPos = new Vector3(-6.95107F, 3.02618F, 11.47887F),
                     localAngles = new Vector3(0F, 90F, 90F),
                     localScale = new Vector3(0.37861F, 0.37861F, 0.37861F)
                }
            }
            );

            // The Engineer turret rule lets its followers carry the display too, with no rotation.
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                     ruleType = ItemDisplayRuleType.ParentedPrefab,
                     followerPrefab = ItemDisplayModel,
                     childName = "Base",
                     localPos = new Vector3(-1.68009F, 3.21618F, -0.29491F),
                     localAngles = new Vector3(0F, 0F, 0F),
                     localScale = new Vector3(0.21709F, 0.21709F, 0.21709F)
                }
            }
            );
        }

        /// <summary>
        /// One instance lives on each holder body. resummonCooldown starts at 0, so the first
        /// FixedUpdate that finds no Lemurian spawns one right away.
        /// </summary>
        public class BlueLemurianBehaviourServer : CharacterBody.ItemBehavior
        {
            private float resummonCooldown;
            private Deployable deployableInstance = null;

            /// <summary>
            /// The cooldown ticks only while the slot is empty. Trace: after a spawn it is set to
            /// 10 and stays there while the Lemurian lives. Once the Lemurian dies and the count
            /// reads 0, 10 seconds pass before the next spawn attempt.
            /// </summary>
            public void FixedUpdate()
            {
                int deployableCount = body.master.GetDeployableCount(BlueLemurianDeployableSlot);
                if (deployableCount == 0)
                {
                    resummonCooldown -= Time.fixedDeltaTime;
                    if (resummonCooldown <= 0)
                    {
                        // The Lemurian is placed on the nearest node 3 to 40 units from the
                        // holder's transform, using the application-wide random generator.
                        DirectorSpawnRequest request = new DirectorSpawnRequest(blueLemurianSpawnCard, new DirectorPlacementRule()
                        {
                            placementMode = DirectorPlacementRule.PlacementMode.NearestNode,
                            minDistance = 3f,
                            maxDistance = 40f,
                            spawnOnTarget = transform
                        },
                        RoR2Application.rng);

                        // The holder is recorded as the summoner, and the callback below finishes
                        // setting up whatever spawns.
                        request.summonerBodyObject = base.gameObject;
                        request.onSpawnedServer = ModifiySpawnedBlueLemurian;
                        DirectorCore.instance.TrySpawnObject(request);

                        // Reset whether or not the spawn succeeded, so a failed placement is
                        // retried 10 seconds later rather than on every tick.
                        resummonCooldown = 10f;
                    }
                }
            }

            /// <summary>
            /// Handles the spawn result. The null check covers a spawn that produced nothing.
            /// </summary>
            private void ModifiySpawnedBlueLemurian(SpawnCard.SpawnResult spawnResult)
            {
                GameObject spawnedInstance = spawnResult.spawnedInstance;
                if (!spawnedInstance)
                {
                    return;
                }

                CharacterMaster blueLemurian = spawnedInstance.GetComponent<CharacterMaster>();
                if (blueLemurian)
                {
                    // Boosts are based on the stack count at spawn time. An existing Lemurian is
                    // not changed when the holder gains or loses stacks.
                    blueLemurian.inventory.GiveItem(RoR2.RoR2Content.Items.BoostDamage, (int)(stack * damageBonusPerStack + damageBonusBase) * 10);
                    blueLemurian.inventory.GiveItem(RoR2.RoR2Content.Items.BoostHp, (int)(stack * healthBonusPerStack + healthBonusBase) * 10);

                    // Only the most recent Lemurian is remembered, and OnDestroy relies on this
                    // reference.
                    deployableInstance = blueLemurian.GetComponent<Deployable>();
                    if (deployableInstance)
                    {
                        // A fresh event replaces any listeners on the instance, so undeploying
                        // this deployable only calls TrueKill on its master.
                        deployableInstance.onUndeploy = new UnityEvent();
                        deployableInstance.onUndeploy.AddListener(blueLemurian.TrueKill);
                        // Adding it to the holder's slot raises the count that FixedUpdate checks,
                        // which halts the respawn timer.
                        body.master.AddDeployable(deployableInstance, BlueLemurianDeployableSlot);
                    }
                }
            }

            /// <summary>
            /// When this behaviour goes away, the remembered Lemurian is killed through its
            /// undeploy event. The Unity check skips one that is already destroyed.
            /// </summary>
            public void OnDestroy()
            {
                if (deployableInstance)
                {
                    deployableInstance.onUndeploy.Invoke();
                }
            }
        }
    }
}

/*
 * Defines a legendary item that, on the server, periodically launches a falling spike projectile
 * from the holder's body, or from the item's worn display, at a rate scaled by attack speed. Init
 * builds the projectile from the lunar secondary projectile once, replacing its explosion and
 * damage zone with PermaSpikeDotZone, and attaches InstantiatePermaSpikeVisual so every copy
 * carries a locally spawned spike model with a team indicator. PermaSpikeBehaviourServer fires
 * these projectiles, and each projectile then lingers as a damage zone. The zone removes itself
 * after its lifetime or once it has landed a fixed number of hits, spawning a destruction effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rewired.ComponentControls.Effects;
using R2API;
using UnityEngine;
using UnityEngine.Networking;
using RoR2;
using RoR2.Projectile;
using RoR2.UI;

namespace DralaTo.Content
{
    public class PermaSpike : SpikestripItemBase<PermaSpike>
    {
        /// <summary>
        /// Prefabs built once in Init and shared by every holder and projectile; the nested
        /// behaviours read them statically, so Init must run before any spike is fired.
        /// </summary>
        public static GameObject projectileGhostPrefab;
        public static GameObject permaSpikeVisualPrefab;
        public static GameObject projectilePrefab;
        public static GameObject destroyEffectPrefab;
        public static GameObject impactEffectPrefab;
        public static GameObject spawnEffectPrefab;

        /// <summary>
        /// Copied into PermaSpikeDotZone.maxHits in Init, and also used to compute the damage
        /// figures in ItemDescription.
        /// </summary>
        public static int maximumHitCount = 16;

        public override string ItemToken => "PERMASPIKE";

        public override string ItemName => "Perma-Spike Factory";

        public override string ItemPickup => "Produce near-permanent spike piles for massive damage.";

        /// <summary>
        /// With the shown values this reads 16 × 1.25 × 100 = 2000% base damage, plus 16 × 0.5 ×
        /// 100 = 800% per extra stack.
        /// </summary>
        public override string ItemDescription => $"Slowly produce <style=cIsUtility>near-permanent</style> spike piles that deal up to <style=cIsDamage>{maximumHitCount * PermaSpikeBehaviourServer.damageCoef * 100f}%</style> <style=cStack>(+{maximumHitCount * PermaSpikeBehaviourServer.stackingDamageCoef * 100f}% per stack)</style> base damage each. Production rate <style=cIsDamage>increases with attack speed</style>.";

        public override string ItemLore => null;

        public override ItemTier Tier => ItemTier.Tier3;

        public override ItemTag[] ItemTags => new ItemTag[] { ItemTag.Damage, ItemTag.Utility };

        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texPermaSpikeIcon.png");

        public override Type ItemBehaviour => typeof(PermaSpikeBehaviourServer);
        /// <summary>
        /// The behaviour is added only on the server, so firing and damage run there, and
        /// projectiles reach clients through the networked prefab.
        /// </summary>
        public override bool ServerOnlyBehaviour => true;

        public override void Init()
        {
            // Each cloned effect below is added to effectDefContent; EffectManager.SpawnEffect can
            // only spawn effects that have been registered as EffectDefs.
            base.Init();

            // get vanilla destruction effect and use it as the base of our own
            destroyEffectPrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/effects/impacteffects/CryoCanisterExplosionPrimary"), "PermaSpikeDestructionEffect", false);
            EffectComponent destroyEC = destroyEffectPrefab.GetComponent<EffectComponent>();
            destroyEC.soundName = "Play_item_use_recycler";
            effectDefContent.Add(new EffectDef(destroyEffectPrefab));

            // ditto impact effect
            impactEffectPrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/effects/impacteffects/Hitspark1"), "PermaSpikeImpactEffect", false);
            EffectComponent impactEC = impactEffectPrefab.GetComponent<EffectComponent>();
            impactEC.soundName = "Play_merc_shift_slice";
            effectDefContent.Add(new EffectDef(impactEffectPrefab));

            // ditto spawn effect except we will not call this from the projectile prefab
            spawnEffectPrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/effects/impacteffects/BehemothVFX"), "PermaSpikeSpawnedEffect", false);
            EffectComponent spawnEC = spawnEffectPrefab.GetComponent<EffectComponent>();
            spawnEC.soundName = "Play_MULT_m2_main_explode";
            effectDefContent.Add(new EffectDef(spawnEffectPrefab));

            // ditto spore grenade team indicator
            GameObject indicatorPrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/projectiles/SporeGrenadeProjectileDotZone").transform.Find("FX/ScaledOnImpact/TeamAreaIndicator, GroundOnly").gameObject, "PermaSpikeTeamIndicator", false);

            // The visual model is a local-only clone (last argument false), because
            // InstantiatePermaSpikeVisual spawns a copy on each machine rather than over the
            // network.
            permaSpikeVisualPrefab = UpdateGameObjectShader(PrefabAPI.InstantiateClone(Base.GroovyAssetBundle.LoadAsset<GameObject>("mdlPermaSpike.prefab"), "mdlPermaSpike", false), true);
            permaSpikeVisualPrefab.transform.localScale = Vector3.one * 0.3f;
            permaSpikeVisualPrefab.transform.localPosition = new Vector3(0f, 0f, -0.5f);
            // 0.2s startup animation
            ObjectScaleCurve visualCurveComponent = permaSpikeVisualPrefab.AddComponent<ObjectScaleCurve>();
            visualCurveComponent.useOverallCurveOnly = true;
            visualCurveComponent.timeMax = 0.2f;
            // Over 0.2 seconds the scale eases from 0.4 to 1, so the spike pops in instead of
            // appearing at full size.
            visualCurveComponent.overallCurve = AnimationCurve.EaseInOut(0f, 0.4f, 1f, 1f);

            // boxcollider for the display
            BoxCollider bc = permaSpikeVisualPrefab.AddComponent<BoxCollider>();
            // Trigger-only, so it does not block movement; it exists only to give the DitherModel
            // its bounds.
            bc.size = new Vector3(2f, 2f, 2f);
            bc.isTrigger = true;

            // ditheringmodel to prevent the spike from clipping into things
            MeshRenderer mr = permaSpikeVisualPrefab.GetComponent<MeshRenderer>();
            mr.material.SetFloat("_SpecularStrength", 0.5f);
            DitherModel dm = permaSpikeVisualPrefab.AddComponent<DitherModel>();
            dm.bounds = bc;
            // DitherModels need a renderer to know what needs to be faded...
            dm.renderers = new Renderer[] { mr };

            // indicator
            indicatorPrefab.transform.SetParent(permaSpikeVisualPrefab.transform);
            indicatorPrefab.transform.localPosition = Vector3.zero;
            indicatorPrefab.transform.localRotation = Util.QuaternionSafeLookRotation(Vector3.forward);
            indicatorPrefab.transform.localScale = 9f * Vector3.one;
            // the team filter is assigned per instance when the visual is spawned
            TeamAreaIndicator tai = indicatorPrefab.GetComponent<TeamAreaIndicator>();
            // Cleared on the prefab; InstantiatePermaSpikeVisual.Start assigns the projectile's
            // own TeamFilter so the ring shows the owner's team colour.
            tai.teamFilter = null;

            // use lunar secondary projectile as the base for the spike
            // looks nice and has an intuitive trajectory
            projectilePrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/projectiles/LunarSecondaryProjectile"), "PermaSpikeProjectile", true);

            // delete explosion bc we have our own dotzone mechanics doing that
            UnityEngine.Object.Destroy(projectilePrefab.GetComponent<ProjectileExplosion>());
            // With the explosion and fuse removed, the projectile ends only when PermaSpikeDotZone
            // destroys it.
            UnityEngine.Object.Destroy(projectilePrefab.GetComponent<ProjectileFuse>());
            // just make it fall
            Rigidbody rb = projectilePrefab.GetComponent<Rigidbody>();
            // Gravity turns the launch into an arc, so the aim direction set in FireSingle decides
            // where the pile lands.
            rb.useGravity = true;
            // this sound feels very directly connected to the impact
            RigidbodySoundOnImpact rsoi = projectilePrefab.GetComponent<RigidbodySoundOnImpact>();
            rsoi.networkedSoundEvent = nseFromString("Play_char_land");
            // ProjectileSimple.Awake gets called first lol
            // delete this shit because it plays a fucking sound out of nowhere
            ProjectileController pc = projectilePrefab.GetComponent<ProjectileController>();
            pc.flightSoundLoop = null;
            pc.startSound = "";
            // projectileghostprefab
            pc.ghostPrefab = null;
            // Low proc coefficient for the projectile itself; the zone's overlap hits use
            // overlapProcCoefficient 1 below.
            pc.procCoefficient = 0.2f;

            // perma lifetime, stopped by the dot zone
            ProjectileSimple ps = projectilePrefab.GetComponent<ProjectileSimple>();
            // Kept far above the zone's 120 second lifetime so ProjectileSimple does not remove
            // the spike before the zone ends it.
            ps.lifetime = 999f;

            // make these behave more like bolt dot zones (eel spores)
            ProjectileDotZone pdz = projectilePrefab.GetComponent<ProjectileDotZone>();
            // The stock zone is removed and replaced by a subclass that also counts hits; the
            // settings below are written onto the prefab once, and every fired copy inherits them.
            UnityEngine.Object.Destroy(pdz);
            // surely there's a better way to do this shit but i'm too lazy to figure it out
            // has to be a one time instantiation okay
            PermaSpikeDotZone psdz = projectilePrefab.AddComponent<PermaSpikeDotZone>();
            psdz.damageCoefficient = 1f;
            psdz.destroyEffect = destroyEffectPrefab;
            psdz.destroyEffectScale = 2f;
            // Fire and reset at 10 per second, so the zone strikes every 0.1 s and its overlap
            // resets just as often, letting the same target be struck on each tick.
            psdz.fireFrequency = 10f;
            psdz.forceVector = Vector3.zero;
            psdz.impactEffect = impactEffectPrefab;
            psdz.lifetime = 120f;
            // hit count
            psdz.maxHits = maximumHitCount;
            psdz.overlapProcCoefficient = 1f;
            psdz.resetFrequency = 10f;

            projectilePrefab.AddComponent<InstantiatePermaSpikeVisual>();

            // add to projectile content manually i guess because the registration thing is double personhours of writing to clarify what is already clear
            projectilePrefabContent.Add(projectilePrefab);
            // just in case lol
            PrefabAPI.RegisterNetworkPrefab(projectilePrefab);
        }

        /// <summary>
        /// The pickup model is also used as the display model, so the spinning gears show both on
        /// the ground and on characters.
        /// </summary>
        public override void AssignItemModels()
        {
            ItemPickupModel = UpdateGameObjectShader(Base.GroovyAssetBundle.LoadAsset<GameObject>("DisplaySpactory.prefab"), true);

            // Gear1 and Gear2 are set to opposite-signed speeds about their local Z axis, so they
            // turn against each other.
            RotateAroundAxis rotator1 = ItemPickupModel.transform.Find("Gear1").gameObject.AddComponent<RotateAroundAxis>();
            rotator1.fastRotationSpeed = 120f;
            rotator1.fastRotationSpeed = 60f;
            rotator1.relativeTo = Space.Self;
            rotator1.rotateAroundAxis = RotateAroundAxis.RotationAxis.Z;
            rotator1.speed = RotateAroundAxis.Speed.Fast;

            RotateAroundAxis rotator2 = ItemPickupModel.transform.Find("Gear2").gameObject.AddComponent<RotateAroundAxis>();
            rotator2.fastRotationSpeed = -120f;
            rotator2.fastRotationSpeed = -60f;
            rotator2.relativeTo = Space.Self;
            rotator2.rotateAroundAxis = RotateAroundAxis.RotationAxis.Z;
            rotator2.speed = RotateAroundAxis.Speed.Fast;

            ItemDisplayModel = ItemPickupModel;
            ItemDisplay id = ItemDisplayModel.AddComponent<ItemDisplay>();
            // Renderer infos let CharacterModel handle the display's renderers the same way it
            // handles a body's own.
            id.rendererInfos = GenerateRendererInfos(ItemDisplayModel, false);
        }

        /// <summary>
        /// Each entry maps a body model name to a parented display attached to the named child
        /// transform. The display's placement also matters to gameplay: FireSingle launches from
        /// the display's position along its local up axis, so these angles set the firing direction
        /// on each body.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[] {
              new ItemDisplayRule
               {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(0.02125f, 0.29282f, -0.27626f),
                localAngles = new Vector3(284.7305f, 6.42226f, 350.2798f),
                localScale = new Vector3(0.03225f, 0.03225f, 0.03225f)
               }
            });
            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(0.15123f, 0.07813f, -0.09049f),
                localAngles = new Vector3(0f, 35.01055f, 254.2948f),
                localScale = new Vector3(0.0295f, 0.0295f, 0.0295f)
              }
          });
            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(-0.02351f, 1.23755f, -2.83764f),
                localAngles = new Vector3(358.5504f, 270.2298f, 94.39895f),
                localScale = new Vector3(0.27846f, 0.27846f, 0.27846f)
              }
          });
            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(0.01912f, 0.25917f, -0.4138f),
                localAngles = new Vector3(2.90796f, 90.45725f, 279.1638f),
                localScale = new Vector3(0.04097f, 0.04097f, 0.04097f)
              }
          });
            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(0.00255f, 0.13168f, -0.41747f),
                localAngles = new Vector3(2.08449f, 269.7406f, 78.52254f),
                localScale = new Vector3(0.03492f, 0.03492f, 0.03492f)
              }
          });
            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(-0.00367f, 0.15076f, -0.28886f),
                localAngles = new Vector3(1.85309f, 272.9712f, 82.36889f),
                localScale = new Vector3(0.0339f, 0.0339f, 0.0339f)
              }
          });
            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "PlatformBase",
                localPos = new Vector3(-0.00367f, 0.25925f, -0.9625f),
                localAngles = new Vector3(270.8075f, 112.2631f, 247.4078f),
                localScale = new Vector3(0.09746f, 0.09746f, 0.09746f)
              }
          });
            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(-0.00058f, 0.1337f, -0.42667f),
                localAngles = new Vector3(1.52349f, 269.2571f, 77.58772f),
                localScale = new Vector3(0.035f, 0.035f, 0.035f)
              }
          });
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "SpineChest2",
                localPos = new Vector3(-0.18394f, 0.9527f, -0.24538f),
                localAngles = new Vector3(0.10063f, 269.654f, 13.89797f),
                localScale = new Vector3(0.28828f, 0.28828f, 0.28828f)
              }
          });
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(-0.04154f, 0.05967f, -0.3635f),
                localAngles = new Vector3(2.97072f, 277.484f, 89.98537f),
                localScale = new Vector3(0.03882f, 0.03882f, 0.03882f)
              }
          });
            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(-0.00063f, 0.14312f, -0.22772f),
                localAngles = new Vector3(2.18026f, 272.3965f, 97.56212f),
                localScale = new Vector3(0.02704f, 0.02704f, 0.02704f)
              }
          });
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Backpack",
                localPos = new Vector3(0.01332f, -0.04792f, -0.20783f),
                localAngles = new Vector3(3.45252f, 265.3984f, 92.98593f),
                localScale = new Vector3(0.02939f, 0.02939f, 0.02939f)
              }
          });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(0.02019f, -0.04208f, -0.28914f),
                localAngles = new Vector3(8.48233f, 272.2287f, 117.4198f),
                localScale = new Vector3(0.02829f, 0.02829f, 0.02829f)
              }
          });
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Weapon",
                localPos = new Vector3(0.06079f, 17.01487f, 0.07803f),
                localAngles = new Vector3(2.24629f, 273.3501f, 0.08317f),
                localScale = new Vector3(0.43131f, 0.43131f, 0.43131f)
              }
          });
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[] {
              new ItemDisplayRule
              {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(-0.00058f, 1.28464f, -0.23108f),
                localAngles = new Vector3(0f, 270f, 0f),
                localScale = new Vector3(0.14161f, 0.14161f, 0.14161f)
              }
          });
        }

        /// <summary>
        /// Added per holder on the server. The stack count comes from ItemBehavior and is read in
        /// FireSingle for damage.
        /// </summary>
        public class PermaSpikeBehaviourServer : CharacterBody.ItemBehavior
        {
            /// <summary>
            /// Seconds between shots at attack speed 1.
            /// </summary>
            public static float baseFireInterval = 5f;
            public static float damageCoef = 1.25f;
            public static float stackingDamageCoef = 0.5f;

            float fireTimer;

            void FixedUpdate()
            {
                // Accumulates time each physics tick; subtracting the interval instead of zeroing
                // keeps any leftover time, so the average rate holds. At most one shot fires per
                // tick.
                fireTimer += Time.fixedDeltaTime;
                // attackspeed increases firing speed
                float adjustedFireInterval = baseFireInterval / body.attackSpeed;

                if (fireTimer >= adjustedFireInterval)
                {
                    fireTimer -= adjustedFireInterval;
                    FireSingle();
                }
            }

            /// <summary>
            /// Chooses a launch point and direction, adds spread that grows with tilt, and fires
            /// one projectile with damage scaled by stack count.
            /// </summary>
            public void FireSingle()
            {
                // extra safe
                Transform aimRayTransform = body.coreTransform ? body.coreTransform : body.transform;
                Vector3 aimRayDir = aimRayTransform.up;
                Vector3 aimRayPos = body.corePosition;

                ModelLocator modelLocator = body.modelLocator;
                if (modelLocator && modelLocator.modelTransform)
                {
                    CharacterModel characterModel = modelLocator.modelTransform.GetComponent<CharacterModel>();
                    if (characterModel)
                    {
                        // Walks the displays in reverse and overrides the aim for each display of
                        // this item, so when several match, the lowest-index one sets the final
                        // aim. A spawn effect plays at every matching display.
                        for (int i = characterModel.parentedPrefabDisplays.Count - 1; i >= 0; i--)
                        {
                            CharacterModel.ParentedPrefabDisplay parentedPrefabDisplay = characterModel.parentedPrefabDisplays[i];
                            if (parentedPrefabDisplay.itemIndex == SpikestripContentBase<PermaSpike>.instance.ItemDef.itemIndex)
                            {
                                GameObject displayObj = parentedPrefabDisplay.instance;
                                aimRayDir = displayObj.transform.up;
                                aimRayPos = displayObj.transform.position;

                                // spectacle VFX
                                EffectManager.SpawnEffect(spawnEffectPrefab, new EffectData
                                {
                                    origin = displayObj.transform.position,
                                    scale = 1.5f
                                }, true);
                            }
                        }
                    }
                }

                // get abs angle of the projectile relative to going straight down
                float angleFromDownVector = Vector3.Angle(-aimRayTransform.forward, aimRayDir);
                float clampedAngle = Mathf.Clamp01(angleFromDownVector / 90f);
                // 45 is from the honestly nice arc of the lunar projectile
                float adjustedMaxSpread = Mathf.Lerp(0f, 45f, clampedAngle);

                // Only a maximum spread is passed; the other spread arguments are left at their
                // neutral values.
                Vector3 adjustedAimRayDir = Util.ApplySpread(aimRayDir, 0f, adjustedMaxSpread, 1f, 1f, 0f, 0f);

                FireProjectileInfo fireProjectileInfo = new FireProjectileInfo
                {
                    crit = body.RollCrit(),
                    damage = body.damage * (damageCoef + (stack - 1) * stackingDamageCoef),
                    owner = body.gameObject,
                    position = aimRayPos,
                    rotation = Quaternion.LookRotation(adjustedAimRayDir),
                    projectilePrefab = projectilePrefab,
                    force = 0f,
                    speedOverride = 20f,
                    useSpeedOverride = true,
                    damageTypeOverride = DamageType.SlowOnHit
                };
                ProjectileManager.instance.FireProjectile(fireProjectileInfo);
            }
        }

        /// <summary>
        /// Replaces the base zone's update with one that also ends the zone after a cumulative
        /// number of hits. The fields below are set from Init.
        /// </summary>
        public class PermaSpikeDotZone : ProjectileDotZone
        {
            // How many ticks can hit an entity before this dot zone expires
            public int maxHits = 30;
            // Modifier to destroyEffect size
            public float destroyEffectScale = 1f;
            // Effect spawned when the dot zone is destroyed
            public GameObject destroyEffect;

            /// <summary>
            /// Counts every hurtbox struck, summed across all ticks; one target hit on 5 ticks adds
            /// 5, and the same as 5 targets hit on one tick.
            /// </summary>
            private int hitCount;

            public void FixedUpdate()
            {
                // All timing, hitting and destruction run only on the server; clients see the
                // result through the networked object being destroyed.
                if (NetworkServer.active)
                {
                    this.totalStopwatch += Time.fixedDeltaTime;
                    this.resetStopwatch += Time.fixedDeltaTime;
                    this.fireStopwatch += Time.fixedDeltaTime;

                    // Resetting the overlap lets targets that were already hit be hit again. The
                    // interval is subtracted rather than zeroed so leftover time carries over.
                    if (this.resetStopwatch >= 1f / this.resetFrequency)
                    {
                        base.ResetOverlap();
                        this.resetStopwatch -= 1f / this.resetFrequency;
                    }
                    if (this.fireStopwatch >= 1f / this.fireFrequency)
                    {
                        List<HurtBox> enemiesHit = new List<HurtBox>();
                        // OverlapAttack.Fire fills the list with the hurtboxes it hit on this
                        // tick, which is what feeds the hit limit.
                        this.attack.Fire(enemiesHit);
                        hitCount += enemiesHit.Count;
                        this.fireStopwatch -= 1f / this.fireFrequency;
                    }
                    // A lifetime of 0 or less turns off time expiry, leaving only the hit limit to
                    // end the zone.
                    if ((this.lifetime > 0f && this.totalStopwatch >= this.lifetime) || hitCount >= maxHits)
                    {
                        EffectManager.SpawnEffect(destroyEffect, new EffectData
                        {
                            origin = base.transform.position,
                            scale = destroyEffectScale
                        }, true);
                        this.onEnd.Invoke();
                        if (!string.IsNullOrEmpty(this.soundLoopStopString))
                        {
                            Util.PlaySound(this.soundLoopStopString, base.gameObject);
                        }
                        // Destroying the projectile also triggers
                        // InstantiatePermaSpikeVisual.OnDestroy, which removes the local spike
                        // model.
                        UnityEngine.Object.Destroy(base.gameObject);
                    }
                }
            }
        }

        /// <summary>
        /// Sits on the projectile prefab and runs on every machine where the projectile exists,
        /// giving each one a local, non-networked spike model in place of a ghost.
        /// </summary>
        public class InstantiatePermaSpikeVisual : MonoBehaviour
        {
            public GameObject visualInstance;

            /// <summary>
            /// Half a unit below the projectile so the model sits down into the ground where it
            /// landed.
            /// </summary>
            public static Vector3 offset = Vector3.down * 0.5f;

            void Start()
            {
                // Points the model's forward axis up, then spins it about world up by a random
                // angle so neighbouring piles don't look identical.
                visualInstance = Instantiate(permaSpikeVisualPrefab, transform.position + offset, Util.QuaternionSafeLookRotation(Vector3.up));
                visualInstance.transform.Rotate(Vector3.up, UnityEngine.Random.Range(0f, 360f), Space.World);
                // Hands the projectile's TeamFilter to the ring that Init left unassigned, so the
                // ring matches the firing team.
                visualInstance.GetComponentInChildren<TeamAreaIndicator>().teamFilter = GetComponent<TeamFilter>();
            }

            void Update()
            {
                if (visualInstance)
                {
                    // The projectile is not parented to the model, so the model's position is
                    // copied every frame while the spike falls.
                    visualInstance.transform.position = (transform.position + offset);
                }
            }

            void OnDestroy()
            {
                // The model is a separate object, so it has to be removed here or it would outlive
                // the projectile.
                if (visualInstance)
                {
                    Destroy(visualInstance);
                }
            }
        }
    }
}

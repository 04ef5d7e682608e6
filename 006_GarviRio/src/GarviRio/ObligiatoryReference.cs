/*
 * Runs a lunar item that moves part of a character's base health into shield, stops that shield
 * from regenerating on its own, and refills it as the holder lands hits. On the server, the hit
 * hook converts each qualifying hit into multiples of the attacker's base damage and feeds it to
 * the per-body ReferenceBehavior. That behaviour recharges shield when the tally crosses a
 * stack-scaled threshold and sends the new tally to clients in a SyncDamageCount message. On every
 * machine, the health-bar hook uses the synced tally to draw a shield-coloured overlay showing
 * progress toward the next recharge. The stat hook sets how much health becomes shield.
 */
using BepInEx.Configuration;
using DralaTo;
using MonoMod.RuntimeDetour;
using GarviRioContent.Core;
using R2API;
using R2API.Networking;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.UI;
using System;
using Unity;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using static R2API.RecalculateStatsAPI;
using static RoR2.UI.HealthBar;

namespace GarviRio
{
    /// <summary>
    /// Item definition plus the hooks that give the item its effect; ReferenceBehavior holds the
    /// per-body damage tally that the hooks share.
    /// </summary>
    class ObligiatoryReference : SpikestripItemBase<ObligiatoryReference>
    {
        public override string ItemName => "Imperfect Construct";

        public override string ItemToken => "SHIELDREMOVAL";

        public override string ItemPickup => "Recharge shield by attacking enemies... <color=#FF7F7F>But replace a potion of your health with shield that cannot recharge naturally.</style>";

        public override string ItemDescription => "Gain a <style=cIsHealing>Shield</style> that replaces <style=cIsHealing>40%</style> <style=cStack>(-10% per stack)</style> of your <style=cIsHealing>Max Health</style>. <style=cIsHealing>Recharge 10% of your shield</style> after dealing a total of <style=cIsDamage>7500%</style> <style=cStack>(-15% per stack)</style> of base damage. <style=cIsUtility>Natural shield regeneration is disabled.</style> ";

        public override string ItemLore => @"<style=cMono>
========================================
====   MyBabel Machine Translator   ====
====     [Version 12.45.1.009 ]   ======
========================================
Training… <100000000 cycles>
Training… <100000000 cycles>
Training… <100000000 cycles>
Unknown Language Detected
Display partial result? Y/N
Y
================================</style> 
Hollow. 

< Disease > spreads. 

It's consuming me. 

My Insides. 

Hollow. 

I fear that I do not have enough time left. 

I need to be brave. 

I need to be a hero. 

They said we (Drifters) would be heroes. 

Yet... 

... 

... 

<style=cWorldEvent>The dog</style> leads me. 

Should I follow?  

 <style=cMono> END OF TRANSLATION </style>";

        public override ItemTag[] ItemTags => new ItemTag[] { ItemTag.Utility, ItemTag.Damage };

        public override ItemTier Tier => ItemTier.Lunar;

        /// <summary>
        /// The hit and health-bar hooks find this component with GetComponent on the character, so
        /// a body without it gets none of the item's recharge or overlay.
        /// </summary>
        public override Type ItemBehaviour => typeof(ReferenceBehavior);

        /// <summary>
        /// The behaviour is needed on clients too, because ApplyBar draws from the client's synced
        /// damageCount.
        /// </summary>
        public override bool ServerOnlyBehaviour => false;

        public override Sprite ItemIconSprite => NoobBase.NoobAssets.LoadAsset<Sprite>("ConstructIcon.png");

        /// <summary>
        /// Fraction of base health turned into shield at one stack; AddMaxShield scales it down by
        /// 0.9 for each extra stack.
        /// </summary>
        public static float Shield = 0.40f;

        /// <summary>
        /// Registering SyncDamageCount lets clients decode the tally updates that
        /// NetworkDamageCount sends.
        /// </summary>
        public override void Init()
        {
            base.Init();
            NetworkingAPI.RegisterMessageType<ReferenceBehavior.SyncDamageCount>();
            On.RoR2.GlobalEventManager.OnHitEnemy += GlobalEventManager_OnHitEnemy;
            RecalculateStatsAPI.GetStatCoefficients += AddMaxShield;
            On.RoR2.HealthComponent.ServerFixedUpdate += HealthComponent_ServerFixedUpdate;
            On.RoR2.UI.HealthBar.UpdateHealthbar += HealthBar_UpdateHealthbar;
        }

        /// <summary>
        /// Hides the real shield value while the game's server update runs, so that update treats
        /// the shield as full and doesn't regenerate it.
        /// </summary>
        private void HealthComponent_ServerFixedUpdate(On.RoR2.HealthComponent.orig_ServerFixedUpdate orig, HealthComponent self)
        {
            float? storedShield = null;
            var inv = self.body.inventory;
            // Bodies without an inventory or without the item run the normal update untouched.
            if (!inv || inv.GetItemCount(ItemDef) <= 0)
            {
                orig(self);
                return;
            }
            storedShield = self.shield;

            // Filling the shield to max before orig makes the built-in regeneration see nothing to
            // restore; after orig, the pre-update value is written back, so only hits through
            // AddNetworkDamage raise it.
            self.shield = self.body.maxShield;
            orig(self);

            self.shield = storedShield.Value;
        }

        /// <summary>
        /// Runs the original hit logic first, then credits the attacker on the server only, because
        /// the tally is server-owned and sent to clients from there.
        /// </summary>
        private void GlobalEventManager_OnHitEnemy(On.RoR2.GlobalEventManager.orig_OnHitEnemy orig, GlobalEventManager self, DamageInfo damageInfo, GameObject victim)
        {
            orig(self, damageInfo, victim);
            // Hits with no proc coefficient or rejected hits don't count toward recharge.
            if (damageInfo.procCoefficient <= 0f || damageInfo.rejected)
                return;
            if (!NetworkServer.active)
                return;

            if (damageInfo.attacker)
            {
                var attackerBehavior = damageInfo.attacker.GetComponent<ReferenceBehavior>();
                var attackerBody = damageInfo.attacker.GetComponent<CharacterBody>();
                if (attackerBehavior && attackerBody)
                {
                    // Damage is measured in multiples of the attacker's base damage. For example,
                    // a 36-damage hit from a body with 12 base damage adds 3.0 toward the
                    // threshold of 75.
                    attackerBehavior.AddNetworkDamage(damageInfo.damage / attackerBody.damage);
                }
            }
        }

        /// <summary>
        /// Moves a share of leveled base max health from health into shield. Both adjustments go
        /// through the same args, so combined health stays the same.
        /// </summary>
        private void AddMaxShield(CharacterBody sender, StatHookEventArgs args)
        {
            int stacks = sender.inventory ? sender.inventory.GetItemCount(ItemDef) : 0;
            if (stacks <= 0) return;
            //so shield is .4, .36, .324
            float shield = Shield * Mathf.Pow(0.9f, stacks - 1);
            // With one stack and 110 base max health, 44 is added as shield and 44 removed from health.
            float baseHealth = sender.baseMaxHealth + sender.levelMaxHealth * (sender.level - 1f);
            // Example: base 110, levelMaxHealth 33 at level 3 gives 176; with two stacks (0.36),
            // 63.36 moves from health to shield.
            args.baseShieldAdd += baseHealth * shield;
            args.baseHealthAdd -= baseHealth * shield;
        }

        /// <summary>
        /// UpdateBar runs before the original to create or remove the overlay image. ApplyBar runs
        /// after it so the overlay's sprite, colour and anchors are set last in the frame.
        /// </summary>
        private void HealthBar_UpdateHealthbar(On.RoR2.UI.HealthBar.orig_UpdateHealthbar orig, HealthBar self, float deltaTime)
        {
            ReferenceBehavior behavior = null;
            if (self.source)
            {
                behavior = self.source.GetComponent<ReferenceBehavior>();
                if (behavior)
                {
                    behavior.UpdateBar(self);
                }
            }
            orig(self, deltaTime);
            if (behavior)
            {
                behavior.ApplyBar(self);
            }
        }

        /// <summary>
        /// The pickup model doubles as a drone, and the display prefab only hosts an ItemFollower.
        /// The follower spawns the pickup model and trails the display point with 0.3 damping and a
        /// speed cap of 200.
        /// </summary>
        public override void AssignItemModels()
        {
            GameObject asset = NoobBase.NoobAssets.LoadAsset<GameObject>("construct.prefab");

            ItemPickupModel = SpikestripContentBase.UpdateGameObjectShader(asset);
            ItemPickupModel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

            ItemDisplayModel = SpikestripContentBase.EmptyPrefab("DisplayDrone");
            var itemDisplay = ItemDisplayModel.AddComponent<ItemDisplay>();
            // An empty renderer list means the display prefab has nothing of its own to render;
            // only the follower shows.
            itemDisplay.rendererInfos = Array.Empty<CharacterModel.RendererInfo>();
            var drone = ItemDisplayModel.AddComponent<ItemFollower>();
            drone.targetObject = ItemDisplayModel;
            drone.followerPrefab = ItemPickupModel;
            drone.distanceDampTime = 0.3f;
            drone.distanceMaxSpeed = 200;
        }

        /// <summary>
        /// Gives each listed body model one parented rule on its "Base" child. Many models share
        /// the same offset, while larger bodies get their own positions and scales.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            itemDisplayRuleDict.Add("mdlCommandoDualies", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.04961F, -0.38856F, -1.25984F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlHuntress", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.04961F, -0.38856F, -1.25984F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlToolbot", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.32543F, -1.17691F, 10.97546F),
                    localAngles = new Vector3(280.542F, 269.3459F, 270.4126F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlEngi", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.04961F, -0.38856F, -1.25984F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlMage", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.04961F, -0.38856F, -1.25984F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlMerc", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.04961F, -0.38856F, -1.25984F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlTreebot", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.08086F, -1.0055F, -3.60588F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.15F, 0.15F, 0.15F),
                }
            });
            itemDisplayRuleDict.Add("mdlLoader", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.04961F, -0.38856F, -1.25984F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlCroco", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.31207F, -0.3915F, 12.23377F),
                    localAngles = new Vector3(88.46455F, 204.9254F, 204.9175F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlCaptain", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.04961F, -0.48966F, -1.39771F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlBandit2", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.40291F, 0.10195F, -1.26003F),
                    localAngles = new Vector3(343.5631F, 269.9999F, 90.00006F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlRailGunner", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.04961F, -0.38856F, -1.25984F),
                    localAngles = new Vector3(270F, 0F, 0F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(-0.13028F, 0.7203F, 1.01341F),
                    localAngles = new Vector3(60.33562F, 57.1818F, 50.21627F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
            // This model uses a three-times scale and a far offset, matching its larger body.
            itemDisplayRuleDict.Add("mdlScav", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(0.05534F, -6.03361F, 14.71212F),
                    localAngles = new Vector3(87.22279F, 232.1215F, 230.3829F),
                    localScale = new Vector3(0.3F, 0.3F, 0.3F),
                }
            });
            itemDisplayRuleDict.Add("mdlEngiTurret", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(1.60967F, 4.90143F, 1.03799F),
                    localAngles = new Vector3(359.6393F, 12.06022F, 359.9229F),
                    localScale = new Vector3(0.1F, 0.1F, 0.1F),
                }
            });
        }

        /// <summary>
        /// Per-body state for the item: the server accumulates damageCount, clients get copies, and
        /// the same value drives the health-bar overlay.
        /// </summary>
        public class ReferenceBehavior : CharacterBody.ItemBehavior
        {
            /// <summary>
            /// Writing through this property also sends the value to all clients when the object
            /// has a NetworkIdentity. It is meant to be set on the server, and receivers write the
            /// field directly to avoid re-sending.
            /// </summary>
            public float NetworkDamageCount
            {
                get
                {
                    return damageCount;
                }
                set
                {
                    damageCount = value;
                    NetworkIdentity networkIdentity = base.GetComponent<NetworkIdentity>();
                    if (networkIdentity)
                    {
                        new SyncDamageCount(value, networkIdentity.netId).Send(NetworkDestination.Clients);
                    }
                }
            }

            //just worry about setting on server, setter will handle sending client'
            public void AddNetworkDamage(float damage)
            {
                if (!NetworkServer.active)
                    return;
                // While the shield is full the tally is frozen, not reset, so the overlay keeps
                // showing earlier progress.
                if (body.healthComponent.shield >= body.healthComponent.fullShield)
                {
                    //dont accum damage count if at max shield
                    return;
                }
                float newDamageCount = damageCount + damage;
                // Only one threshold is taken per hit. If a single hit adds more than twice the
                // threshold, the leftover stays at or above it until the next counted hit.
                if (newDamageCount >= damageThreshold)
                {
                    //consume damage count if it exceeds threshold
                    newDamageCount -= damageThreshold;
                    // The refill is 10% of fullCombinedHealth, measured from the health
                    // component's combined pool.
                    body.healthComponent.RechargeShield(body.healthComponent.fullCombinedHealth * rechargeFraction);
                }
                NetworkDamageCount = newDamageCount;
            }

            /// <summary>
            /// Shared by the recharge amount and by ApplyBar's overlay width, so changing it
            /// changes both.
            /// </summary>
            public static float rechargeFraction = 0.1f;

            /// <summary>
            /// Threshold in base-damage multiples: 75 at one stack, 63.75 at two, about 54.19 at
            /// three.
            /// </summary>
            public float damageThreshold
            {
                get
                {
                    return 75f * Mathf.Pow(0.85f, stack - 1);
                }
            }

            /// <summary>
            /// Written by the server through NetworkDamageCount and directly on clients by
            /// SyncDamageCount.OnReceived.
            /// </summary>
            public float damageCount;

            /// <summary>
            /// Overlay element owned by this component, created lazily by UpdateBar and destroyed
            /// here or when the tally reaches zero.
            /// </summary>
            private Image image;

            public void UpdateBar(HealthBar healthbar)
            {
                // Skips the work when the bar's container isn't in a valid scene.
                if (!healthbar.barAllocator.containerTransform.gameObject.scene.IsValid())
                {
                    return;
                }
                // A zero tally means there is nothing to show, so the overlay is removed and
                // created again when progress resumes.
                if (damageCount <= 0)
                {
                    //destroy sprite if damageCount isnt accumulating
                    if (image)
                    {
                        // Destroy is deferred and used in play mode; DestroyImmediate is used
                        // outside play mode.
                        if (Application.isPlaying)
                            UnityEngine.Object.Destroy(image.gameObject);
                        else
                            UnityEngine.Object.DestroyImmediate(image.gameObject);
                        image = null;
                    }
                    return;
                }

                if (!image)
                {
                    // The overlay is cloned from the allocator's own bar element, so it shares its
                    // layout and parent with the built-in bar segments.
                    image = UnityEngine.Object.Instantiate<GameObject>(healthbar.barAllocator.elementPrefab, healthbar.barAllocator.containerTransform).GetComponent<Image>();
                    GameObject overlayObject = image.gameObject;
                    if (healthbar.barAllocator.markElementsUnsavable)
                    {
                        overlayObject.hideFlags |= (HideFlags.DontSaveInEditor | HideFlags.DontSaveInBuild);
                    }
                    overlayObject.SetActive(true);
                    healthbar.barAllocator.AllocateElements(0);
                }
            }

            /// <summary>
            /// Places the overlay just past the current health-plus-shield fill, with its width
            /// showing how far the tally has progressed toward the next recharge.
            /// </summary>
            public void ApplyBar(HealthBar healthBar)
            {
                if (image && healthBar.source)
                {
                    image.type = healthBar.style.shieldBarStyle.imageType;
                    image.sprite = healthBar.style.shieldBarStyle.sprite;
                    HealthComponent.HealthBarValues hbv = healthBar.source.GetHealthBarValues();
                    // Uses a blue-grey colour for normal shields and a purple tint when the source
                    // has void shields.
                    image.color = (!hbv.hasVoidShields) ? SpikestripContentBase.ColorRGB(88, 113, 140) : SpikestripContentBase.ColorRGB(127, 88, 140);
                    float overlayStart = hbv.healthFraction + hbv.shieldFraction;
                    float progress = damageCount / damageThreshold;
                    // Dividing and then multiplying by the same fullCombinedHealth leaves (1 -
                    // curseFraction).
                    float uncursedFraction = (1f - hbv.curseFraction) / healthBar.source.fullCombinedHealth * healthBar.source.fullCombinedHealth;
                    // Example: health 0.5, shield 0.2, no curse, tally at half the threshold gives
                    // 0.7 to 0.75. The end is clamped so the overlay never reaches into the cursed
                    // part of the bar.
                    float overlayEnd = Mathf.Min(overlayStart + uncursedFraction * rechargeFraction * progress, 1f - hbv.curseFraction);
                    ObligiatoryReference.ReferenceBehavior.SetRectPosition(image.transform as RectTransform, overlayStart, overlayEnd, 1f);
                }
            }

            /// <summary>
            /// Anchors span xMin..xMax horizontally and the full height. With sizeDelta 1 the
            /// padding is (1.5, 2) pixels.
            /// </summary>
            public static void SetRectPosition(RectTransform rectTransform, float xMin, float xMax, float sizeDelta)
            {
                rectTransform.anchorMin = new Vector2(xMin, 0f);
                rectTransform.anchorMax = new Vector2(xMax, 1f);
                rectTransform.anchoredPosition = Vector2.zero;
                rectTransform.sizeDelta = new Vector2(sizeDelta * 0.5f + 1f, sizeDelta + 1f);
            }

            /// <summary>
            /// Removes the overlay along with the component, so no orphaned image stays on the
            /// health bar.
            /// </summary>
            public void OnDestroy()
            {
                if (image)
                {
                    if (Application.isPlaying)
                        UnityEngine.Object.Destroy(image.gameObject);
                    else
                        UnityEngine.Object.DestroyImmediate(image.gameObject);
                }
            }

            /// <summary>
            /// Carries a body's tally from server to clients, keyed by the body's network id.
            /// </summary>
            public class SyncDamageCount : INetMessage
            {
                float NewDamageCount;
                NetworkInstanceId GameObjectID;

                /// <summary>
                /// The empty constructor lets the receiving side create a blank message for
                /// Deserialize to fill.
                /// </summary>
                public SyncDamageCount()
                {
                }

                public SyncDamageCount(float newDamageCount, NetworkInstanceId gameObjectID)
                {
                    NewDamageCount = newDamageCount;
                    GameObjectID = gameObjectID;
                }

                /// <summary>
                /// Write order must match the read order in Deserialize: float first, then the
                /// network id.
                /// </summary>
                public void Serialize(NetworkWriter writer)
                {
                    writer.Write(NewDamageCount);
                    writer.Write(GameObjectID);
                }

                public void Deserialize(NetworkReader reader)
                {
                    NewDamageCount = reader.ReadSingle();
                    GameObjectID = reader.ReadNetworkId();
                }

                public void OnReceived()
                {
                    // The server already holds the value it sent, so a host ignores its own copy.
                    if (NetworkServer.active)
                        return;
                    // If the object or its behaviour can't be found on this client, the update is
                    // dropped.
                    GameObject gameObject = Util.FindNetworkObject(GameObjectID);
                    if (gameObject)
                    {
                        var behavior = gameObject.GetComponent<ReferenceBehavior>();
                        if (behavior)
                        {
                            behavior.damageCount = NewDamageCount;
                        }
                    }
                }
            }
        }
    }
}

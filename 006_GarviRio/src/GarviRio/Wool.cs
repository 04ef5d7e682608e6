/*
 * Defines a tier-one item that raises a body's armor by 5 per stack for each enemy within 20 m.
 * Init registers a stacking buff, builds a networked sphere indicator from a cloned prefab, and
 * hooks stat recalculation. On the server, each holder's WoolBehaviour counts bodies of other
 * non-neutral teams in range every 0.05 s and adds or removes buff stacks to match that count. The
 * stat hook then multiplies the buff count by the item count to get bonus armor. AssignItemModels
 * and PopulateItemDisplayRules build the pickup and display models and place the display on each
 * listed character model.
 */
using BepInEx.Configuration;
using DralaTo;
using static GarviRioContent.Core.NoobBase;
using GarviRioContent.Utils.MaterialControllerComponents;
using R2API;
using R2API.Networking;
using RoR2;
using RoR2.Artifacts;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace GarviRio
{
    // The base SpikestripItemBase takes in its own type as a generic type for singleton initialization.
    class Wool : SpikestripItemBase<Wool>
    {
        // The item's name, as it appears in the log.
        public override string ItemName => "Talberia's Wool";
        // The item's token.
        public override string ItemToken => "ARMORWOOL";
        // The short text that appears in the pickup box.
        public override string ItemPickup => "Gain armor for every nearby enemy.";
        // The actual item description. Can feature coloring and numbers.
        public override string ItemDescription => "<style=cIsHealing>Increase armor</style> by <style=cIsHealing>5</style> <style=cStack>(+5 per stack)</style> for every enemy in a <style=cIsUtility>20m</style> radius. ";
        // The item's lore text that appears in the logbook once unlocked.
        public override string ItemLore => "\"huhahwa?\" \n\n\"Oh my guhawd, how are you this bad, dude?\" \n\n\"Dude, I don't think you understand the spawners in this map are like placed in the epic spots, Dude.\"\n\n\"3... 2... Wait for it... wait for it- Yeah.\"\n\nBlockhead was blown up by Creeper\n\n\"WHYYYY ARE THERE SO MANY CREEPERS\"\n\n\"WAIT, how did you know that Firewa- Firewaze- Is this you- are you Herobrine?\"\n\"...\"\n\"...\"\n\n\"Uh... Listen\"\n\n\"Spell Firewaze backwards. Think about it.\"";
        // The item tier, as it appears in-game.
        public override ItemTier Tier => ItemTier.Tier1;
        // The item icon.
        public override Sprite ItemIconSprite => NoobAssets.LoadAsset<Sprite>("NeedleIcon.png");
        // The item's attached behavior.
        // If your item has no attached behavior, simply use typeof(BaseItemBodyBehavior) and override any behavior related methods.
        public override Type ItemBehaviour => typeof(WoolBehaviour);
        // The item's tags. These determine how an item interacts with the game environment (such as a printer, a cleansing pool, and so on).
        // You can have multiple tags.
        public override ItemTag[] ItemTags => new ItemTag[] { ItemTag.Utility };
        // Should this item only be active on server instances?
        public override bool ServerOnlyBehaviour => true;


        /// <summary>
        /// Shared stacking buff whose stack count equals the number of nearby enemies; it is
        /// written by WoolBehaviour.SetBuffCount and read by the armor hook.
        /// </summary>
        public static BuffDef NearbyEnemyBuff;
        /// <summary>
        /// Registered network prefab for the 20 m sphere indicator, built once in Init and
        /// instantiated per holder by WoolBehaviour.indicatorEnabled.
        /// </summary>
        public static GameObject FocusClone;

        // This method is where you need to add any logic you need to apply on induction. 
        public override void Init()
        {
            // Item is induced into the item catalog.
            base.Init();

            // The hook runs on every stat recalculation for every body, so the handler must
            // tolerate bodies without an inventory or without the item.
            RecalculateStatsAPI.GetStatCoefficients += RecalculateStatsAPI_GetStatCoefficients;

            NearbyEnemyBuff = ScriptableObject.CreateInstance<BuffDef>();
            // Stacking is required because the stack count itself carries the enemy count; without
            // it, SetBuffCount could never go above one stack.
            NearbyEnemyBuff.canStack = true;
            NearbyEnemyBuff.iconSprite = NoobAssets.LoadAsset<Sprite>("texWoolBuffIcon.png");
            NearbyEnemyBuff.buffColor = SpikestripContentBase.ColorRGB(136, 154, 184, 1f);
            // The buff must be added to the content pack here so it has a valid index before any
            // body tries to add it.
            buffDefContent.Add(NearbyEnemyBuff);

            // Cloning the loaded prefab under a new name leaves the source prefab untouched while
            // the clone's sphere and material are changed.
            FocusClone = PrefabAPI.InstantiateClone(SpikestripContentBase.LegacyLoad<GameObject>("Prefabs/NetworkedObjects/NearbyDamageBonusIndicator"), "WoolEffect");

            var indicatorRadius = FocusClone.transform.Find("Radius, Spherical");
            // The sphere is scaled to 40 (20 × 2), which pairs with the 20 m range that
            // FixedUpdate enforces through its squared-distance check of 400.
            indicatorRadius.localScale = Vector3.one * 20f * 2f;
            var hgIntersectionController = indicatorRadius.gameObject.AddComponent<HGIntersectionController>();
            var meshRenderer = indicatorRadius.GetComponent<MeshRenderer>();
            // The intersection controller needs the sphere's own renderer so it can drive the
            // material on that mesh.
            hgIntersectionController.renderer = meshRenderer;

            Material mat = SpikestripContentBase.AddressablesLoad<Material>("d0eb35f70367cdc4882f3bb794b65f2b");
            // The loaded material is copied so the remap texture, tint and brightness changes
            // below affect only this indicator and not other users of the source material.
            Material bubbleMat = UnityEngine.Object.Instantiate<Material>(mat);
            bubbleMat.SetTexture("_RemapTex", SpikestripContentBase.AddressablesLoad<Texture>("385005992afbfce4089807386adc07b0"));
            bubbleMat.SetColor("_TintColor", (SpikestripContentBase.ColorRGB(50, 82, 115, 1f)));
            meshRenderer.material = bubbleMat;
            // The renderer and the intersection controller share the same material instance, so
            // the brightness set on the next line reaches both even though it comes after the
            // assignments.
            hgIntersectionController.material = bubbleMat;
            bubbleMat.SetFloat("_BrightnessBoost", 0.1f);

            // Adding the clone to the networked object content and registering it as a network
            // prefab lets NetworkedBodyAttachment spawn it on clients later.
            networkedObjectContent.Add(FocusClone);

            PrefabAPI.RegisterNetworkPrefab(FocusClone);
        }
        /// <summary>
        /// Adds 5 armor for each item stack times each buff stack. For example, 2 item stacks with
        /// 3 enemies in range give 5 × (2 × 3) = 30 armor, and with no enemies the buff count is 0,
        /// so no armor is added.
        /// </summary>
        private void RecalculateStatsAPI_GetStatCoefficients(CharacterBody sender, RecalculateStatsAPI.StatHookEventArgs args)
        {
            // Bodies without an inventory are skipped, since GetItemCount would otherwise be
            // called on a missing reference.
            if (sender.inventory)
            {
                args.armorAdd += (5 * (sender.inventory.GetItemCount(ItemDef) * sender.GetBuffCount(NearbyEnemyBuff)));
            }
        }

        public override void AssignItemModels()
        {
            // The same loaded asset is the source for both the pickup model and the display clone,
            // so both share one hierarchy layout.
            var loadedItemPickup = NoobAssets.LoadAsset<GameObject>("TalberiaNeedle.prefab");
            ItemPickupModel = SpikestripContentBase.UpdateGameObjectShader(loadedItemPickup, dither: true);
            // The false argument keeps this display clone out of network registration, since it is
            // only a local visual parented to character models.
            ItemDisplayModel = PrefabAPI.InstantiateClone(loadedItemPickup, "Wooldisplay", false);
            var itemDisplay = ItemDisplayModel.AddComponent<ItemDisplay>();
            // Renderer infos are generated from the clone's renderers so the item display system
            // can manage them when the model is shown or hidden.
            itemDisplay.rendererInfos = SpikestripContentBase.GenerateRendererInfos(ItemDisplayModel, true);
            ItemDisplayModel = SpikestripContentBase.UpdateGameObjectShader(ItemDisplayModel, dither: true);

            // Every path here must exist under the display model; Transform.Find returns null for
            // a missing path and the loop below would then throw. Each path lists one bone of
            // three fabric chains, from the tip back to the root.
            var BoneRigs = new List<string>
            {
                "NeedleRig/needle/fabric1.1/fabric1.2/fabric1.3/fabric1.4/fabric1.4_end",
                "NeedleRig/needle/fabric1.1/fabric1.2/fabric1.3/fabric1.4",
                "NeedleRig/needle/fabric1.1/fabric1.2/fabric1.3",
                "NeedleRig/needle/fabric1.1/fabric1.2",
                "NeedleRig/needle/fabric1.1",
                "NeedleRig/needle/fabric2.1/fabric2.2/fabric2.3/fabric2.4/fabric2.4_end",
                "NeedleRig/needle/fabric2.1/fabric2.2/fabric2.3/fabric2.4",
                "NeedleRig/needle/fabric2.1/fabric2.2/fabric2.3",
                "NeedleRig/needle/fabric2.1/fabric2.2",
                "NeedleRig/needle/fabric2.1",
                "NeedleRig/needle/fabric3.1/fabric3.2/fabric3.3/fabric3.4/fabric3.4_end",
                "NeedleRig/needle/fabric3.1/fabric3.2/fabric3.3/fabric3.4",
                "NeedleRig/needle/fabric3.1/fabric3.2/fabric3.3",
                "NeedleRig/needle/fabric3.1/fabric3.2",
                "NeedleRig/needle/fabric3.1"
            };

            // Every bone in the list gets its own DynamicBone rooted at that bone, so each of the
            // 15 segments simulates independently rather than as one chain.
            for (var i = 0; i < BoneRigs.Count; i++)
            {
                DynamicBone dynamicBone = ItemDisplayModel.transform.Find(BoneRigs[i]).gameObject.AddComponent<DynamicBone>();
                // The bone physics updates 60 times per second.
                dynamicBone.m_UpdateRate = 60f;
                dynamicBone.enabled = true;
                dynamicBone.m_Damping = 0.05f;
                // With zero elasticity and stiffness and low damping, the fabric is not pulled
                // back to its rest pose and hangs loosely, driven by the downward gravity below.
                dynamicBone.m_Elasticity = 0;
                dynamicBone.m_Stiffness = 0;
                dynamicBone.m_Root = ItemDisplayModel.transform.Find(BoneRigs[i]);
                dynamicBone.m_Gravity = new Vector3(0.00f, -0.30f, 0.00f);
            }
        }


        /// <summary>
        /// Each entry is keyed by a character model name and parents the display model to a named
        /// child transform with hand-set position, rotation and scale. Scale follows model size,
        /// from 0.005 on mdlMEL-T2 up to 0.5 on mdlScav.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            // Key strings must match the model names exactly or that character gets no display.
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(-0.07427f, 0.28406f, 0.25414f),
                    localAngles = new Vector3(346.5472f, 88.74113f, 78.83873f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });

            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.11369f, 0.28323f, -0.16288f),
                    localAngles = new Vector3(11.18791f, 261.8953f, 54.63395f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });

            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.44511f, 3.15501f, -1.2433f),
                    localAngles = new Vector3(1.94447f, 267.1521f, 31.34281f),
                    localScale = new Vector3(0.2f, 0.2f, 0.2f)
                }
            });

            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "HeadCenter",
                    localPos = new Vector3(-0.0911f, 0.00289f, 0.2191f),
                    localAngles = new Vector3(353.7177f, 90.51432f, 104.3286f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });

            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.00177f, 0.19975f, -0.2197f),
                    localAngles = new Vector3(3.98929f, 267.1229f, 39.76271f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });

            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(-0.00927f, 0.20246f, 0.07204f),
                    localAngles = new Vector3(7.90918f, 260.0016f, 267.6993f),
                    localScale = new Vector3(0.03f, 0.03f, 0.03f)
                }
            });

            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "WeaponPlatform",
                    localPos = new Vector3(0.04246f, -0.68576f, 0.57164f),
                    localAngles = new Vector3(359.4588f, 285.2304f, 214.6219f),
                    localScale = new Vector3(0.05f, 0.05f, 0.05f)
                }
            });

            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.00482f, 0.27142f, -0.14343f),
                    localAngles = new Vector3(2.69595f, 264.5459f, 50.40258f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });

            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(0.00145f, 2.2478f, 2.90663f),
                    localAngles = new Vector3(357.4109f, 267.9452f, 276.0185f),
                    localScale = new Vector3(0.15f, 0.15f, 0.15f)
                }
            });

            // The captain entry holds four rules, so four copies of the display model appear on
            // the head, two on each side.
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(-0.26511f, 0.22384f, -0.1208f),
                    localAngles = new Vector3(359.8135f, 332.0312f, 48.96695f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                },
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(-0.2532f, 0.17021f, -0.16034f),
                    localAngles = new Vector3(359.8135f, 332.0312f, 48.96695f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                },
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.25728f, 0.22964f, -0.12746f),
                    localAngles = new Vector3(357.0807f, 214.2728f, 48.67583f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                },
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.27044f, 0.13057f, -0.18171f),
                    localAngles = new Vector3(357.0807f, 214.2728f, 63.80047f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });

            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.16195f, 0.32996f, -0.27335f),
                    localAngles = new Vector3(357.2213f, 251.3981f, 61.89581f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });

            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(-5.77488f, 5.88629f, -1.52399f),
                    localAngles = new Vector3(355.0395f, 100.0505f, 321.2255f),
                    localScale = new Vector3(0.5f, 0.5f, 0.5f)
                }
            });

            // The turret entry uses a larger scale of 0.2, matching the larger toolbot entry,
            // rather than the 0.02 used on most survivor heads.
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(-0.04615f, 1.58001f, -1.84334f),
                    localAngles = new Vector3(1.73079f, 270.4828f, 40.38388f),
                    localScale = new Vector3(0.2f, 0.2f, 0.2f)
                }
            });

            itemDisplayRuleDict.Add("mdlMEL-T2", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Body",
                    localPos = new Vector3(-0.00209f, 0.06079f, -0.07634f),
                    localAngles = new Vector3(3.24919f, 273.0562f, 60.90771f),
                    localScale = new Vector3(0.005f, 0.005f, 0.005f)
                }
            });

            // The railgunner display is parented to the backpack rather than the head, with only a
            // roll around the Z axis.
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Backpack",
                    localPos = new Vector3(-0.33793f, 0.29391f, 0.08776f),
                    localAngles = new Vector3(0f, 0f, 90.19666f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });

            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.11872f, 0.1176f, 0.11456f),
                    localAngles = new Vector3(13.19359f, 121.3558f, 35.55536f),
                    localScale = new Vector3(0.03f, 0.03f, 0.03f)
                }
            });
        }
        /// <summary>
        /// Per-body behaviour that keeps the buff stack count equal to the current enemy count and
        /// owns the body's indicator sphere. Because ServerOnlyBehaviour is true, buff changes and
        /// the indicator spawn happen on the server side.
        /// </summary>
        public class WoolBehaviour : CharacterBody.ItemBehavior
        {
            /// <summary>
            /// Time accumulated since the last enemy scan, in seconds; it resets to 0 whenever a
            /// scan runs.
            /// </summary>
            public float Timer;

            /// <summary>
            /// The spawned indicator instance for this body, or null when none exists.
            /// </summary>
            GameObject WoolIndicator;

            /// <summary>
            /// Scans at most once every 0.05 s instead of every physics step, which limits how
            /// often the team lists are walked. At a fixed step of 0.02 s, for example, a scan runs
            /// on every third step, once Timer reaches 0.06.
            /// </summary>
            public void FixedUpdate()
            {
                Timer = Timer + Time.fixedDeltaTime;
                if (Timer >= 0.05)
                {
                    Timer = 0;
                    // The holder's own team and the neutral team are excluded below, so every
                    // other team counts as enemy, including teams other than monsters.
                    var myTeamIndex = this.body.teamComponent.teamIndex;
                    int count = 0;
                    // The loop walks every team index from Neutral up to, but not including,
                    // TeamIndex.Count.
                    for (TeamIndex i = TeamIndex.Neutral; i < TeamIndex.Count; i++)
                    {
                        if (i != myTeamIndex && i != TeamIndex.Neutral)
                        {
                            foreach (var c in TeamComponent.GetTeamMembers(i))
                            {
                                // Comparing squared distance with 400 (20²) avoids a square root
                                // while keeping the 20 m radius. A body 15 m away gives 225 and is
                                // counted; one at 21 m gives 441 and is not.
                                if ((c.transform.position - body.corePosition).sqrMagnitude <= 400)
                                {
                                    count++;
                                }
                            }
                        }
                    }
                    // Applying the new count through SetBuffCount means the buff and the armor it
                    // grants follow enemies as they enter or leave the radius, down to zero.
                    SetBuffCount(count);
                }
            }

            /// <summary>
            /// Brings the buff stack count to exactly the given count by adding or removing the
            /// difference one stack at a time.
            /// </summary>
            public void SetBuffCount(int count)
            {
                var buffCount = body.GetBuffCount(NearbyEnemyBuff);
                // An unchanged count returns early, so a stable fight causes no buff changes and
                // no extra stat recalculations.
                if (buffCount == count) { return; }
                if (buffCount < count)
                {
                    // For example, with 3 stacks and a count of 5, the loop adds 2 stacks.
                    for (int i = 0; i < count - buffCount; i++)
                    {
                        body.AddBuff(NearbyEnemyBuff);
                    }
                }
                else if (buffCount > count)
                {
                    // For example, with 5 stacks and a count of 1, the loop removes 4 stacks; a
                    // count of 0 removes every stack.
                    for (int i = 0; i < buffCount - count; i++)
                    {
                        body.RemoveBuff(NearbyEnemyBuff);
                    }
                }
            }

            /// <summary>
            /// The indicator is created once the behaviour starts, so it exists for as long as the
            /// body holds the item.
            /// </summary>
            private void Start()
            {
                indicatorEnabled = true;
            }

            /// <summary>
            /// Turning the indicator off here destroys the attached sphere together with the
            /// behaviour, so no orphaned indicator is left behind.
            /// </summary>
            private void OnDestroy()
            {
                indicatorEnabled = false;
            }

            /// <summary>
            /// Reading the property reports whether an indicator instance currently exists; setting
            /// it creates or destroys that instance.
            /// </summary>
            private bool indicatorEnabled
            {
                get
                {
                    // Unity's implicit conversion to bool makes this false both when the field is
                    // null and when the object has already been destroyed.
                    return this.WoolIndicator;
                }
                set
                {
                    // The early return prevents a second indicator from being spawned, or Destroy
                    // from being called on an instance that is already gone.
                    if (this.indicatorEnabled == value)
                    {
                        return;
                    }
                    else
                    {
                        if (value == true)
                        {
                            this.WoolIndicator = Instantiate<GameObject>(FocusClone, body.corePosition, Quaternion.identity);
                            // The attachment component ties the indicator to this body's game
                            // object and spawns it over the network, which needs FocusClone to
                            // have been registered in Init.
                            this.WoolIndicator.GetComponent<NetworkedBodyAttachment>().AttachToGameObjectAndSpawn(base.gameObject, null);
                        }
                        else
                        {
                            Destroy(WoolIndicator);
                            // The field is cleared so the getter reports false right away instead
                            // of relying on a destroyed object comparing as false.
                            WoolIndicator = null;
                        }
                    }
                }
            }
        }
    }
}

/*
 * Defines a tier 2 item whose behaviour builds a stackable bleed buff while its holder is in
 * combat. Init creates that stacking buff and a cooldown buff, then hooks stat recalculation,
 * which turns the stack count into bleed chance whenever the cooldown is absent. MaskBehavior adds
 * one stack every 2 seconds of combat, up to a cap set by the item count. It registers with the
 * body's health component so that damage from another source clears all stacks and applies the
 * 5-second cooldown, and it strips its stacks when destroyed. A static helper sums item stacks
 * across a team's masters.
 */
using EntityStates;
using DralaTo;
using static GarviRioContent.Core.NoobBase;
using R2API;
using RoR2;
using System;
using System.Linq;
using UnityEngine;

namespace GarviRio
{
    class BloodyMask : SpikestripItemBase<BloodyMask>
    {
        #region General
        public override string ItemName => "Bloody Surgical Mask";

        public override string ItemToken => "BloodMask";

        public override string ItemPickup => "Gain a stacking chance to bleed enemies during combat. Taking damage removes all stacks and puts the item on cooldown";

        public override string ItemDescription => "For every <style=cIsUtility>2 seconds</style> spent in combat, gain a <style=cIsdamage>5% chance to bleed enemies</style>. The buff can be stacked <style=cIsUtility>5</style> <style=cStack>(+3 per stack)</style> times. Upon getting hit lose all stacks and go on a 5 second cooldown";

        public override string ItemLore => "Silence. All that could be heard was a dull beeping sound. As she reached out, an assistant quickly prepared a scalpal for her. This was her 100th successful surgery without fail. It had to be. \n\nThe patient had a bullet lodged in between the ribcage and the left lung. She made an incision. Tension filled the room; even she looked nervous. She reached out her hand again, and was supplied with tweezers. She carefully maneuvered the tweezers down towards the bullet. This was it. At least, it should've been.\n\nA cough.\n\nHarmless to most, sure. However, it startled her enough to make her lose her focus. The tweezers punctured his lungs. In a matter of seconds, the room was filled with an ear piercing beep.\n\nHe is gone.\n\n100 perfect surgeries, gone.\n\nOne cough.\n\nShe Snapped.\n\nWith a crazed look in her eyes, she lunged at him. Still stunned from what he had done, he didn't even see her coming until it was too late.\n\nWas it really worth the pay Jacob? <style=cMono>\n=======================================================================================\nFrom the testimony of security guard Michael D. Kristie \nTrial 3748: Erica S. Steam V Jacob L. Smith</style>";

        public override ItemTier Tier => ItemTier.Tier2;

        public override Sprite ItemIconSprite => NoobAssets.LoadAsset<Sprite>("SurgeonIcon.png");

        public override bool ServerOnlyBehaviour => true;

        public override bool IsEnabled => true;

        public override Type ItemBehaviour => typeof(MaskBehavior);

        /// <summary>
        /// Stackable buff whose count is the number of 5-point bleed chance steps the body
        /// currently holds.
        /// </summary>
        public static BuffDef bloody;
        /// <summary>
        /// Single-count cooldown marker. While it is present, stacks neither accumulate nor grant
        /// bleed chance.
        /// </summary>
        public static BuffDef bloodycd;
        #endregion

        #region Models
        public override void AssignItemModels()
        {
            // The loaded prefab becomes the pickup model after a shader update, and a separate
            // clone of it becomes the display model.
            var ParentModel = NoobAssets.LoadAsset<GameObject>("Surgical.prefab");

            ItemPickupModel = SpikestripContentBase.UpdateGameObjectShader(ParentModel, true);

            // The clone is made with registerNetwork set to false, so it is not registered for
            // network spawning.
            ItemDisplayModel = ParentModel.InstantiateClone("CartDisplay", false);

            var itemDisplayComponent = ItemDisplayModel.AddComponent<ItemDisplay>();

            // Renderer infos are gathered from the clone before its shader is updated on the next
            // line.
            itemDisplayComponent.rendererInfos = SpikestripContentBase.GenerateRendererInfos(ItemDisplayModel, false);

            ItemDisplayModel = SpikestripContentBase.UpdateGameObjectShader(ItemDisplayModel, true);
        }
        #endregion

        #region Hooks

        public override void Init()
        {
            base.Init();

            // The stat hook and MaskBehavior read these static fields, so both buffs are created
            // and registered here before the hook is attached below.
            bloody = ScriptableObject.CreateInstance<BuffDef>();
            bloody.canStack = true;
            bloody.buffColor = SpikestripContentBase.ColorRGB(166f, 18f, 45f, 1f);
            bloody.iconSprite = NoobAssets.LoadAsset<Sprite>("Noopfakebuff.png");

            SpikestripContentBase.buffDefContent.Add(bloody);
            
            bloodycd = ScriptableObject.CreateInstance<BuffDef>();
            bloodycd.canStack = false;
            // Flagged as a cooldown and used as the 5-second lockout applied in
            // OnIncomingDamageServer.
            bloodycd.isCooldown = true;
            bloodycd.iconSprite = NoobAssets.LoadAsset<Sprite>("Noopfakecd.png");
            bloodycd.buffColor = SpikestripContentBase.ColorRGB(82f, 81f, 81f, 1f);

            SpikestripContentBase.buffDefContent.Add(bloodycd);


            On.RoR2.CharacterBody.RecalculateStats += CharacterBody_RecalculateStats;


        }


        /// <summary>
        /// Counts every stack of every item type in the inventories of matching masters, not just
        /// stacks of this item. A master matches when it is on the given team, has a body if
        /// requiresAlive is set, and is connected if requiresConnected is set and it has a player
        /// controller. Masters without a player controller always pass the connection check.
        /// Example: two matching masters holding 3 and 4 items in total give 7.
        /// </summary>
        public static int FetchTotalItemCount(TeamIndex index, bool requiresAlive, bool requiresConnected = true)
        {
            var masters = CharacterMaster.readOnlyInstancesList;
            var count = 0;
            for (var i = 0; i < masters.Count; i++)
            {
                var master = masters[i];

                if (master.teamIndex == index && (!requiresAlive || master.hasBody) && (!(requiresConnected && master.playerCharacterMasterController)
                || master.playerCharacterMasterController.isConnected))
                {
                    foreach (var itemCount in master.inventory.itemStacks)
                    {
                        // itemStacks holds one count per item index, so adding them all gives the
                        // inventory's total item count.
                        count += itemCount;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Adds 5 bleed chance per bloody stack on top of the original stat calculation, but only
        /// while bloodycd is absent. Example: 3 stacks without the cooldown give +15, and during
        /// the cooldown the bonus is 0.
        /// </summary>
        private void CharacterBody_RecalculateStats(On.RoR2.CharacterBody.orig_RecalculateStats orig, CharacterBody self)
        {
            orig(self);
            // OnIncomingDamageServer zeroes this count. After a hit the bonus therefore stays 0
            // even once the cooldown ends, until new stacks build up.
            var bloodyCount = self.GetBuffCount(bloody);

            if (!self) return;

            // The cooldown buff is the only gate here. While it is present the stack count is read
            // but never added.
            if (!self.HasBuff(bloodycd))
            {
                orig(self);
                self.bleedChance += 5 * bloodyCount;
            }
        }

        #endregion

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            // Each entry keys on a body model name and parents the display prefab to a named child
            // transform, with a local position, rotation and scale tuned for that model. Most
            // entries use Head, while Engi, Treebot, Bandit2 and RailGunner attach to HeadCenter,
            // CalfBackR, Chest and GunScope.
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[]
            {
            new ItemDisplayRule
		    {
			    ruleType = ItemDisplayRuleType.ParentedPrefab,
			    followerPrefab = ItemDisplayModel,
			    childName = "Head",
			    localPos = new Vector3(0.00373f, 0.18251f, 0.1307f),
			    localAngles = new Vector3(356.662f, 1.95787f, 358.1002f),
			    localScale = new Vector3(0.16f, 0.16f, 0.16f)
		    }
            });
            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(0.00106f, 0.16048f, 0.07194f),
                localAngles = new Vector3(355.0983f, 5.07518f, 0.06199f),
                localScale = new Vector3(0.14f, 0.14f, 0.14f)
            }
            });
            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(0.44267f, 2.86875f, -0.89489f),
                localAngles = new Vector3(307.3764f, 185.3539f, 355.2917f),
                localScale = new Vector3(0.66148f, 0.7329f, 1f)
            }
            });
            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "HeadCenter",
                localPos = new Vector3(-0.00864f, -0.00226f, 0.08915f),
                localAngles = new Vector3(356.3204f, 354.9214f, 359.2408f),
                localScale = new Vector3(0.16128f, 0.16128f, 0.16128f)
            }
            });
            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(-0.00069f, 0.01666f, 0.08016f),
                localAngles = new Vector3(15.68266f, 7.53128f, 0.85813f),
                localScale = new Vector3(0.1f, 0.1f, 0.1f)
            }
            });
            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(-0.00162f, 0.07753f, 0.12121f),
                localAngles = new Vector3(10.95928f, 356.7965f, 0.48696f),
                localScale = new Vector3(0.12f, 0.12f, 0.12f)
            }
            });
            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "CalfBackR",
                localPos = new Vector3(-0.00362f, 0.64628f, -0.20254f),
                localAngles = new Vector3(307.4982f, 86.70875f, 271.2927f),
                localScale = new Vector3(0.2f, 0.2f, 0.2f)
            }
            });
            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(-0.0026f, 0.04271f, 0.08011f),
                localAngles = new Vector3(9.05266f, 358.1694f, 2.71994f),
                localScale = new Vector3(0.13f, 0.13f, 0.13f)
            }
            });
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(-0.04091f, 0.49214f, 0.46709f),
                localAngles = new Vector3(16.75191f, 358.5439f, 358.2056f),
                localScale = new Vector3(2, 2, 2)
            }
            });
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(0.00116f, 0.02018f, 0.11301f),
                localAngles = new Vector3(10.43888f, 358.6753f, 1.22045f),
                localScale = new Vector3(0.1f, 0.1f, 0.1f)
            }
            });
            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Chest",
                localPos = new Vector3(-0.00349f, -0.11756f, -0.14204f),
                localAngles = new Vector3(42.05348f, 51.29253f, 235.9125f),
                localScale = new Vector3(0.1f, 0.1f, 0.1f)
            }
            });
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(5.09172f, 4.10613f, -0.67357f),
                localAngles = new Vector3(300.3369f, 149.0084f, 208.0921f),
                localScale = new Vector3(2, 2, 2)
            }
            });
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "GunScope",
                localPos = new Vector3(-0.07483f, -0.15121f, 0.31329f),
                localAngles = new Vector3(352.7529f, 354.4491f, 358.4098f),
                localScale = new Vector3(0.05f, 0.05f, 0.05f)
            }
            });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[]
            {
            new ItemDisplayRule
            {
                ruleType = ItemDisplayRuleType.ParentedPrefab,
                followerPrefab = ItemDisplayModel,
                childName = "Head",
                localPos = new Vector3(0.06568f, 0.16389f, 0.04438f),
                localAngles = new Vector3(298.6464f, 73.51062f, 357.4098f),
                localScale = new Vector3(0.15f, 0.15f, 0.15f)
            }
            });
        }



        /// <summary>
        /// Reads the holder's item count from the inherited stack field and uses it to set the
        /// stack cap on every tick.
        /// </summary>
        public class MaskBehavior : CharacterBody.ItemBehavior, IOnIncomingDamageServerReceiver
        {
            /// <summary>
            /// Seconds left until the next stack. As a float field it starts at 0, so the first
            /// in-combat tick adds a stack at once.
            /// </summary>
            public float Timer;

            /// <summary>
            /// Loaded through the asset key each time a MaskBehavior is constructed.
            /// </summary>
            public UnityEngine.GameObject effect = SpikestripContentBase.AddressablesLoad<GameObject>("0734bb48bb67cb6468a02ee1dfc4628e");

            public void FixedUpdate()
            {
                // The item description advertises 5 stacks plus 3 per extra item, for example 8
                // with two items. The cap is recomputed every tick, so picking up more items
                // raises it immediately.
                var maxStacks = SpikestripContentBase.StackScaling(5, 3, stack);

                var bloodyCount = body.GetBuffCount(bloody);

                // Out of combat, or while bloodycd is present, Timer is frozen and existing stacks
                // are kept.
                if (!body.outOfCombat)
                {
                    if (!body.HasBuff(bloodycd))
                    {
                        Timer -= Time.fixedDeltaTime;

                        // Timer keeps falling while the cap is reached. If the cap later rises,
                        // each tick adds a stack and 2 seconds until Timer is above 0 again.
                        if (Timer <= 0f && bloodyCount < maxStacks)
                        {
                            // Adding 2 rather than setting it keeps any overshoot: at -0.02 the
                            // next stack is due in 1.98 seconds.
                            Timer += 2f;

                            if (body)
                            {
                                body.AddBuff(bloody);
                            }

                        }
                    }
                }
            }

            public void OnIncomingDamageServer(DamageInfo damageInfo)
            {
                // Damage whose attacker is this body's own object is ignored. Any other hit,
                // including one with no attacker, resets the item.
                if (damageInfo.attacker != body.gameObject)
                {

                    // The 5-second cooldown blocks both stack gain in FixedUpdate and the bleed
                    // bonus in the stat hook. Zeroing Timer makes the first stack arrive on the
                    // first combat tick after the cooldown expires.
                    body.AddTimedBuff(bloodycd, 5);
                    body.SetBuffCount(bloody.buffIndex, 0);
                    Timer = 0;
                }
            }


            public void Start()
            {
                // Registering in onIncomingDamageReceivers is what makes the health component call
                // OnIncomingDamageServer. A body without a health component never loses stacks to
                // damage.
                if (this.body.healthComponent)
                {
                    IOnIncomingDamageServerReceiver receiver = this;
                    SpikestripContentBase.AppendArrayIfMissing(ref this.body.healthComponent.onIncomingDamageReceivers, ref receiver);
                }
            }

            public void OnDestroy()
            {
                // Unregisters first, so a destroyed behaviour is no longer called on hits. It then
                // removes bloody one count at a time until none remain, so no bleed stacks outlive
                // the behaviour.
                if (this.body && this.body.healthComponent)
                {
                    IOnIncomingDamageServerReceiver receiver = this;
                    SpikestripContentBase.RemoveFromArray(ref this.body.healthComponent.onIncomingDamageReceivers, ref receiver);

                    for(int i = body.GetBuffCount(bloody); i > 0 ; i--)
                    {
                        body.RemoveBuff(bloody);
                    }
                }
            }
        }

    }
}

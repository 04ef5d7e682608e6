/*
 * Defines an equipment that, when activated on the server, gives its user a timed, stacking buff,
 * and eligible items in the user's inventory are doubled while it lasts. Each time the buff is
 * applied, a tracker component is added to the inventory's object and records the extra counts
 * before they are added. When a buff stack is removed, the newest tracker is destroyed, and its
 * OnDestroy takes those counts back out; a tracker also removes itself once its body is gone. A
 * hook on inventory copying strips tracked extras from copies, and a UI hook marks item icons
 * while the owner holds the buff. Init must run before any hook fires, because it creates the buff
 * and the background prefab that the hooks use.
 */
using System;
using System.Runtime.CompilerServices;
using RoR2;
using RoR2.UI;
using UnityEngine.Networking;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace DralaTo.Content
{
    public class DoubleItemsEquip : SpikestripEquipBase<DoubleItemsEquip>
    {
        public override string EquipmentToken => "DOUBLEITEMS";

        public override string EquipmentName => "Quartz Rabbit";

        public override string EquipmentPickup => "Double your items for a short time.";

        /// <summary>
        /// Built from buffDuration, so the description shows the same number of seconds that
        /// OnActivationServer passes to AddTimedBuff, for example "8".
        /// </summary>
        public override string EquipmentDescription => "<style=cIsUtility>Double your items</style> for <style=cIsUtility>" + buffDuration.ToString() + "</style> seconds.";

        public override string EquipmentLore => "Order: Quartz Rabbit\nTracking Number: 777*****\nEstimated Delivery: 12/10/2077\nShipping Method: Standard\nShipping Address: Obscurity Museum, Solus\nShipping Details:\n\nThe object will be shipped in a small, wooden box. The inside is velvet to help the gemstone surface. When I found this in my studies, I was floored. Despite being decades old, the surface was pristine and beautifully milky. Touching the surface reflected the image of my glove throughout all the cuts on the gem. It was like I was seeing double!\n\nThe expedition I found it on was really expensive, so I hope this thing is worth it, being this far out in the galaxy.";

        public override Sprite EquipmentIcon => Base.GroovyAssetBundle.LoadAsset<Sprite>("texRabbitIcon.png");

        public override float Cooldown => 100f;

        /// <summary>
        /// A single static value that both the description text and the buff length read, so
        /// changing it changes both.
        /// </summary>
        public static float buffDuration = 8f;

        /// <summary>
        /// An inactive template created once in Init; ItemIcon_SetItemIndex makes one child copy of
        /// it per marked icon.
        /// </summary>
        public static GameObject doubledItemBackgroundPrefab;
        public static BuffDef buff;

        /// <summary>
        /// Sets up the background prefab and the buff, registers the buff, and attaches the four
        /// hooks. The buff must exist before the hooks run, because each hook compares against it.
        /// </summary>
        public override void Init()
        {
            base.Init();

            doubledItemBackgroundPrefab = R2API.PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/ui/DefaultPanel"), "DoubledItemBackground", false);
            // A GameObject can hold only one Graphic component, so the panel's Image is removed
            // here, along with its skin controller, before a RawImage is added.
            UnityEngine.Object.DestroyImmediate(doubledItemBackgroundPrefab.GetComponent<RoR2.UI.SkinControllers.PanelSkinController>());
            UnityEngine.Object.DestroyImmediate(doubledItemBackgroundPrefab.GetComponent<UnityEngine.UI.Image>());

            RawImage rawImage = doubledItemBackgroundPrefab.AddComponent<RawImage>();
            rawImage.texture = RoR2.LegacyResourcesAPI.Load<Texture>("textures/miscicons/texQuickplay");

            // This nested Canvas gets a very low sorting order; once overrideSorting is switched
            // on for an instance, the background draws beneath the icon it sits in.
            Canvas canvas = doubledItemBackgroundPrefab.AddComponent<Canvas>();
            canvas.sortingOrder = -1000;

            doubledItemBackgroundPrefab.transform.localScale = Vector3.one * 1.25f;

            // The prefab is kept inactive, so each instance starts inactive and is switched on
            // explicitly after it is created.
            doubledItemBackgroundPrefab.SetActive(false);

            buff = ScriptableObject.CreateInstance<BuffDef>();
            buff.name = "DoubleItemsBuff";
            buff.buffColor = ColorRGB(197, 206, 247, 1);
            // Stacking lets every activation add its own stack, which matches the one tracker
            // created per application in CharacterBody_AddTimedBuff_BuffDef_float.
            buff.canStack = true;
            buff.iconSprite = Base.GroovyAssetBundle.LoadAsset<Sprite>("texBuffRabbit.png");
            buff.isDebuff = false;
            buff.startSfx = LegacyResourcesAPI.Load<RoR2.NetworkSoundEventDef>("networksoundeventdefs/nseLunarSecondaryProjectileBounce");
            buffDefContent.Add(buff);

            // The copy hook keeps temporary items out of copied inventories, the icon hook handles
            // display, and the two buff hooks grant the doubled items and take them back.
            On.RoR2.Inventory.CopyItemsFrom_Inventory_Func2 += Inventory_CopyItemsFrom_Inventory_Func2;
            On.RoR2.UI.ItemIcon.SetItemIndex += ItemIcon_SetItemIndex;
            On.RoR2.CharacterBody.AddTimedBuff_BuffDef_float += CharacterBody_AddTimedBuff_BuffDef_float;
            On.RoR2.CharacterBody.RemoveBuff_BuffIndex += CharacterBody_RemoveBuff_BuffIndex;

            //this is dumb but on start I sure hope Mystics items is available....
            if (BepInEx.Bootstrap.Chainloader.PluginInfos.ContainsKey("com.themysticsword.mysticsitems"))
            {
                // Runs only when the plugin with that GUID is loaded, so the method that
                // references its types is never compiled without it.
                FixCookie();
            }
        }

        /// <summary>
        /// NoInlining keeps the reference to the optional plugin's type inside this method, so that
        /// type is resolved only if FixCookie is actually called, not when Init is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void FixCookie()
        {
            MysticsItems.Items.Cookie.ignoredBuffDefs.Add(buff);
        }

        /// <summary>
        /// After the normal copy, removes from the copy whatever the source's trackers recorded.
        /// For example, a source holding 6 of an item, 3 of them tracked, first yields 6 in the
        /// copy, and then 3 are removed, leaving 3. Only items that pass the caller's filter are
        /// reduced, because only those were copied.
        /// </summary>
        private void Inventory_CopyItemsFrom_Inventory_Func2(On.RoR2.Inventory.orig_CopyItemsFrom_Inventory_Func2 orig, RoR2.Inventory self, RoR2.Inventory other, Func<RoR2.ItemIndex, bool> filter)
        {
            orig(self, other, filter);

            // Item counts are changed only on the server; clients skip the correction.
            if (!NetworkServer.active)
            {
                return;
            }

            DoubledItemsInventoryServer[] trackers = other.GetComponents<DoubledItemsInventoryServer>();
            if (trackers.Length == 0)
            {
                return;
            }
            for (int j = 0; j < trackers.Length; j++)
            {
                DoubledItemsInventoryServer tracker = trackers[j];
                // A Unity null check, which also skips trackers that are destroyed but still
                // returned.
                if (!tracker)
                {
                    continue;
                }
                // Walks the tracker's own stack array. A slot holds a nonzero value only for items
                // that DoubledItemsFilter accepted when the buff was applied.
                for (ItemIndex i = (ItemIndex)0; i < (ItemIndex)tracker.itemStacks.Length; i++)
                {
                    int itemCount = tracker.itemStacks[(int)i];
                    if (itemCount != 0 && filter(i))
                    {
                        self.RemoveItem(i, itemCount);
                    }
                }
            }
        }

        /// <summary>
        /// Marks an inventory icon when the owning body has the buff: it wraps the stack text in a
        /// utility style and puts a tinted background behind the icon. When the buff is absent, it
        /// removes any background that was added before.
        /// </summary>
        private void ItemIcon_SetItemIndex(On.RoR2.UI.ItemIcon.orig_SetItemIndex orig, RoR2.UI.ItemIcon self, ItemIndex newItemIndex, int newItemCount)
        {
            // Reads the icon's current index and count before orig overwrites them. If neither
            // changes, the call returns right after orig and leaves the existing styling and
            // background as they are.
            bool ignoreOrig = self.itemIndex == newItemIndex && self.itemCount == newItemCount;
            
            orig(self, newItemIndex, newItemCount);

            if (ignoreOrig)
            {
                return;
            }

            ItemDef itemDef = ItemCatalog.GetItemDef(self.itemIndex);

            if (!itemDef)
            {
                return;
            }

            // Items that were never doubled, such as hidden or untiered ones, are left unmarked.
            if (!DoubledItemsFilter(itemDef.itemIndex))
            {
                return;
            }

            // Only icons inside an inventory display are handled; other icons have no inventory
            // from which to find an owner.
            ItemInventoryDisplay itemInventoryDisplay = self.gameObject.GetComponentInParent<ItemInventoryDisplay>();

            if (!itemInventoryDisplay)
            {
                return;
            }

            Inventory inventory = itemInventoryDisplay.inventory;

            if (!inventory)
            {
                return;
            }

            CharacterMaster master = inventory.GetComponent<CharacterMaster>();

            CharacterBody body = master ? master.GetBody() : null;

            // Unity adds "(Clone)" to instantiated names, and InstantiateClone named the prefab
            // "DoubledItemBackground". This lookup therefore finds a background added by an
            // earlier call, so a second one is not stacked on top.
            Transform bgCheck = self.transform.Find("DoubledItemBackground(Clone)");

            GameObject bgInstance = bgCheck ? bgCheck.gameObject : null;

            if (body && body.HasBuff(buff))
            {
                if (self.stackText)
                {
                    // Wraps whatever text orig left in place, so the count shows in the utility
                    // colour.
                    self.stackText.text = string.Format("<style=cIsUtility>{0}</style>", self.stackText.text);
                }    
                if (!bgInstance)
                {
                    bgInstance = UnityEngine.Object.Instantiate<GameObject>(doubledItemBackgroundPrefab, self.transform);
                    bgInstance.SetActive(true);
                    // Override sorting makes the -1000 sortingOrder take effect, which draws this
                    // background behind the rest of the icon.
                    bgInstance.GetComponent<Canvas>().overrideSorting = true;
                }
                ItemTierDef itemTierDef = ItemTierCatalog.GetItemTierDef(itemDef.tier);
                if (itemTierDef)
                {
                    Color color = ColorCatalog.GetColor(itemTierDef.darkColorIndex);
                    // The background uses the tier's dark colour at 0.8 alpha, so an item of a
                    // given tier gets that tier's tint.
                    bgInstance.GetComponent<RawImage>().color = new Color(color.r, color.g, color.b, 0.8f);
                }
            }
            else
            {
                if (bgInstance)
                {
                    UnityEngine.Object.Destroy(bgInstance);
                }
            }
        }

        /// <summary>
        /// Each application of the buff on the server makes a new tracker and doubles every
        /// eligible stack. For example, 3 of an item become 6 and the tracker records 3. A second
        /// activation during the first then records 6 and raises the count to 12.
        /// </summary>
        private void CharacterBody_AddTimedBuff_BuffDef_float(On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float orig, CharacterBody self, BuffDef buffDef, float duration)
        {
            orig(self, buffDef, duration);

            // This check runs after orig, so the hook changes no other buff.
            if (buffDef != buff)
            {
                return;
            }

            if (!NetworkServer.active)
            {
                return;
            }

            if (!self.inventory)
            {
                return;
            }

            DoubledItemsInventoryServer tracker = self.inventory.gameObject.AddComponent<DoubledItemsInventoryServer>();

            tracker.trackedBody = self;
            tracker.trackedInventory = self.inventory;

            // The tracker copies the counts before the inventory doubles; with the order reversed
            // it would record the doubled counts and later remove too many.
            tracker.AddItemsFrom(self.inventory, DoubledItemsFilter);

            // Adding the inventory to itself adds each filtered stack's own count again, which
            // doubles it.
            self.inventory.AddItemsFrom(self.inventory, DoubledItemsFilter);
        }

        /// <summary>
        /// Undoes one application per removed stack by destroying the tracker last in component
        /// order, the one added most recently. With the earlier example, removing the first stack
        /// takes away 6, bringing 12 down to 6, and removing the next takes away 3, bringing it
        /// back to 3.
        /// </summary>
        private void CharacterBody_RemoveBuff_BuffIndex(On.RoR2.CharacterBody.orig_RemoveBuff_BuffIndex orig, CharacterBody self, BuffIndex buffType)
        {
            orig(self, buffType);

            if (buffType != buff.buffIndex)
            {
                return;
            }

            if (!NetworkServer.active)
            {
                return;
            }

            if (!self.inventory)
            {
                return;
            }

            DoubledItemsInventoryServer[] trackers = self.inventory.GetComponents<DoubledItemsInventoryServer>();

            if (trackers.Length == 0)
            {
                return;
            }

            DoubledItemsInventoryServer tracker = trackers[trackers.Length - 1];

            if (tracker)
            {
                // DestroyImmediate runs OnDestroy at once, so the items are taken back before this
                // hook returns.
                DestroyImmediate(tracker);
            }
        }

        /// <summary>
        /// Chooses which items are doubled, tracked and marked: it rejects a missing definition,
        /// hidden items, untiered items, and items tagged WorldUnique or CannotCopy. The grant, the
        /// copy correction and the icon marking all call it.
        /// </summary>
        private bool DoubledItemsFilter(ItemIndex itemIndex)
        {
            ItemDef itemDef = ItemCatalog.GetItemDef(itemIndex);
            if (!itemDef)
            {
                return false;
            }
            if (itemDef.hidden)
            {
                return false;
            }
            if (itemDef.tier == ItemTier.NoTier)
            {
                return false;
            }
            if (itemDef.ContainsTag(ItemTag.WorldUnique))
            {
                return false;
            }
            if (itemDef.ContainsTag(ItemTag.CannotCopy))
            {
                return false;
            }
            return true;
        }

        public override bool OnActivationServer(EquipmentSlot equipmentSlot)
        {
            // Only applies the timed buff; the doubling itself happens in the AddTimedBuff hook.
            equipmentSlot.characterBody.AddTimedBuff(buff, buffDuration);
            return true;
        }

        /// <summary>
        /// Loads the pickup model and gives it a recoloured copy of a crystal material with the
        /// DITHER keyword turned on. The copy is edited so the material on the source body prefab
        /// stays unchanged.
        /// </summary>
        public override void AssignEquipmentValues()
        {
            EquipmentPickupModel = Base.GroovyAssetBundle.LoadAsset<GameObject>("PickupRabbit.prefab");

            Material crystalMat = UnityEngine.Object.Instantiate(LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/TimeCrystalBody").transform.Find("ModelBase/Mesh").GetComponent<MeshRenderer>().material);
            crystalMat.color = ColorRGB(0, 207, 178, 1);
            crystalMat.EnableKeyword("DITHER");

            EquipmentPickupModel.GetComponent<MeshRenderer>().material = crystalMat;

            // Both fields point to one GameObject, so the ItemDisplay added next is also on the
            // pickup model.
            EquipmentDisplayModel = EquipmentPickupModel;

            ItemDisplay itemDisplay = EquipmentDisplayModel.AddComponent<ItemDisplay>();
            // Builds the renderer infos from the model's own renderers, so the display system can
            // handle them.
            itemDisplay.rendererInfos = GenerateRendererInfos(EquipmentDisplayModel, false);
        }

        /// <summary>
        /// Registers one parented placement per body model name. Each placement attaches the
        /// display model to the named child transform, using the position, rotation and scale given
        /// for that body.
        /// </summary>
        public override void PopulateItemDisplayRules(R2API.ItemDisplayRuleDict itemDisplayRuleDict)
        {
            itemDisplayRuleDict.Add("mdlCommandoDualies", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.10464f, 0.41384f, -0.13422f),
                    localAngles = new Vector3(301.2265f, 9.97476f, 64.75301f),
                    localScale = new Vector3(0.05161f, 0.05161f, 0.05161f)
                }
            });
            itemDisplayRuleDict.Add("mdlHuntress", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.07331f, 0.09957f, -0.13935f),
                    localAngles = new Vector3(296.04f, 78.63948f, 305.8893f),
                    localScale = new Vector3(0.03572f, 0.03572f, 0.03572f)
                }
            });
            itemDisplayRuleDict.Add("mdlToolbot", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-1.13952f, 3.10915f, -1.71712f),
                    localAngles = new Vector3(11.43073f, 258.3306f, 354.4617f),
                    localScale = new Vector3(0.35349f, 0.35548f, 0.35349f)
                }
            });

            itemDisplayRuleDict.Add("mdlEngi", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.1401f, 0.49593f, -0.22314f),
                    localAngles = new Vector3(299.7665f, 343.1718f, 80.44689f),
                    localScale = new Vector3(0.04542f, 0.04542f, 0.04542f)
                }
            });
            itemDisplayRuleDict.Add("mdlMage", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.0166f, 0.28951f, -0.09f),
                    localAngles = new Vector3(336.0153f, 102.7926f, 1.66666f),
                    localScale = new Vector3(0.04529f, 0.04529f, 0.04529f)
                }
            });

            itemDisplayRuleDict.Add("mdlMerc", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.12026f, 0.25495f, -0.18075f),
                    localAngles = new Vector3(281.6689f, 94.88833f, 6.49087f),
                    localScale = new Vector3(0.03735f, 0.03735f, 0.03735f)
                }
            });
            itemDisplayRuleDict.Add("mdlTreebot", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    // This body has no "Chest" child in these rules, so the model is attached to
                    // "PlatformBase".
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "PlatformBase",
                    localPos = new Vector3(-0.18961f, 0.6615f, -0.85533f),
                    localAngles = new Vector3(278.1245f, 2.02145f, 44.69693f),
                    localScale = new Vector3(0.14681f, 0.14681f, 0.14681f)
                }
            });
            itemDisplayRuleDict.Add("mdlLoader", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.0816f, 0.1227f, -0.32083f),
                    localAngles = new Vector3(348.1631f, 266.5335f, 357.129f),
                    localScale = new Vector3(0.0494f, 0.0494f, 0.0494f)
                }
            });
            itemDisplayRuleDict.Add("mdlCroco", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    // Attached to "SpineChest2", with a scale much larger than most other
                    // survivors use.
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "SpineChest2",
                    localPos = new Vector3(1.29099f, -0.12404f, -0.63704f),
                    localAngles = new Vector3(9.35126f, 170.8928f, 22.2057f),
                    localScale = new Vector3(0.46903f, 0.46903f, 0.46903f)
                }
            });

            itemDisplayRuleDict.Add("mdlCaptain", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.23306f, 0.20106f, -0.2339f),
                    localAngles = new Vector3(340.635f, 280.717f, 20.46477f),
                    localScale = new Vector3(0.0713f, 0.0713f, 0.0713f)
                }
            });
            itemDisplayRuleDict.Add("mdlBandit2", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.03611f, 0.22581f, -0.20179f),
                    localAngles = new Vector3(334.3909f, 264.8929f, 13.43124f),
                    localScale = new Vector3(0.03578f, 0.03578f, 0.03578f)
                }
            });

            itemDisplayRuleDict.Add("mdlRailGunner", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    // Attached to "Backpack" rather than the chest.
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Backpack",
                    localPos = new Vector3(0.25853f, -0.34302f, -0.00495f),
                    localAngles = new Vector3(353.8461f, 20.65903f, 338.4302f),
                    localScale = new Vector3(0.03625f, 0.03625f, 0.03625f)
                }
            });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.09911f, 0.00126f, -0.17635f),
                    localAngles = new Vector3(332.3642f, 258.2487f, 57.30189f),
                    localScale = new Vector3(0.04068f, 0.04068f, 0.04068f)
                }
            });

            itemDisplayRuleDict.Add("mdlScav", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    // The large offset and scale match the size of this body's model compared with
                    // the survivors above.
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(6.09614f, 4.80222f, 0.56806f),
                    localAngles = new Vector3(337.2996f, 213.5197f, 12.63128f),
                    localScale = new Vector3(0.65811f, 0.65811f, 0.65811f)
                }
            });

            itemDisplayRuleDict.Add("mdlEquipmentDrone", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    // Attached to "GunBarrelBase" on this drone body.
                    ruleType = RoR2.ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = EquipmentDisplayModel,
                    childName = "GunBarrelBase",
                    localPos = new Vector3(0.01294f, 0.2215f, 0.98674f),
                    localAngles = new Vector3(287.7457f, 240.6001f, 118.2206f),
                    localScale = new Vector3(0.27575f, 0.27575f, 0.27575f)
                }
            });
        }
        #region components
        /// <summary>
        /// An Inventory subclass used only as a ledger: its item stacks hold the extra counts
        /// granted by one buff application. Because it is its own type, GetComponents can find
        /// trackers apart from the real inventory.
        /// </summary>
        public class DoubledItemsInventoryServer : Inventory
        {
            /// <summary>
            /// FixedUpdate watches this; once the body is gone, the tracker stops granting its
            /// items.
            /// </summary>
            public CharacterBody trackedBody;

            public Inventory trackedInventory;

            /// <summary>
            /// Does nothing while the body exists. Once the body is destroyed and the inventory
            /// still exists, the tracker destroys itself, and OnDestroy removes the recorded items.
            /// If the inventory is gone too, nothing is done.
            /// </summary>
            private void FixedUpdate()
            {
                if (trackedBody)
                {
                    return;
                }
                if (trackedInventory)
                {
                    DestroyImmediate(this);
                }
            }

            /// <summary>
            /// Takes every recorded count back out of the tracked inventory. For example, a tracker
            /// holding 3 reduces 6 to 3. Nothing is removed if the inventory no longer exists.
            /// </summary>
            private void OnDestroy()
            {
                if (trackedInventory)
                {
                    for (int i = 0; i < itemStacks.Length; i++)
                    {
                        int itemCount = itemStacks[i];
                        if (itemCount != 0)
                        {
                            trackedInventory.RemoveItem((ItemIndex)i, itemCount);
                        }
                    }
                }
            }
        }
        #endregion
    }
}

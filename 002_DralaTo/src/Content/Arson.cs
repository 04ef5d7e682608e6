/*
 * Gives a holder of this item extra copies of entries from a list of "Gasoline" item definitions
 * each time a stage begins on the server, and supplies its pickup model, display model and
 * per-body display placements. Init subscribes the stage-begin handler. The handler walks every
 * player master, reads the item count from its inventory, and starts a coroutine on each holder's
 * master that hands out one random list entry per second until the computed total is reached. The
 * model setup must run before the display rules are built, because every rule captures
 * ItemDisplayModel as its follower prefab when it is created.
 */
using System.Collections;
using R2API;
using RoR2;
using RoR2.Orbs;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace DralaTo.Content
{
    /// <summary>
    /// Item text, tier and icon are plain overrides read by the generic base; the behaviour lives
    /// in the stage hook, the grant coroutine and the model methods.
    /// </summary>
    public class Arson : SpikestripItemBase<Arson>
    {
        public override string ItemToken { get => "ARSON"; }

        public override string ItemName { get => "Arsonist's Satchel"; }

        public override string ItemPickup { get => "Gain random 'Gasoline' items at the start of each stage."; }

        public override string ItemDescription { get => "Gain <style=cIsUtility>2</style> <style=cStack>(+1 per stack)</style> random <style=cIsUtility>'Gasoline' items</style> at the start of each stage."; }

        public override string ItemLore { get => null; }

        public override ItemTier Tier { get => ItemTier.Tier2; }

        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texArsonIcon.png");

        public override bool IsEnabled => false;

        /// <summary>
        /// Static pool that the grant coroutine draws from with equal weight. It holds a single
        /// definition, so each draw returns that item; adding entries widens the pool without other
        /// changes.
        /// </summary>
        public static List<ItemDef> gasolineItemDefs = new List<ItemDef>
        {
            LegacyLoad<ItemDef>("ItemDefs/IgniteOnKill"),
        };

        /// <summary>
        /// Each call adds another subscription, and each subscription starts its own grant
        /// coroutine per holder at every stage start, so calling this more than once multiplies the
        /// items given.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Stage.onServerStageBegin += Stage_onServerStageBegin;
        }

        /// <summary>
        /// Runs from the server-side stage-begin event. Each step uses the implicit Unity bool
        /// test, so destroyed or missing controllers, masters and inventories are skipped instead
        /// of throwing, and a player with zero stacks gets nothing.
        /// </summary>
        private void Stage_onServerStageBegin(Stage stage)
        {
            for (int i = 0; i < PlayerCharacterMasterController.instances.Count; i++)
            {
                PlayerCharacterMasterController playerMaster = PlayerCharacterMasterController.instances[i];
                if (playerMaster)
                {
                    Inventory inv = playerMaster.master ? playerMaster.master.inventory : null;
                    if (inv)
                    {
                        int itemCount = inv.GetItemCount(ItemDef);
                        if (itemCount > 0)
                        {
                            // StackScaling receives 2, 1 and the held count. The description text
                            // advertises 2 items at one stack plus 1 per further stack, so a
                            // holder of 3 is promised 4.
                            int grant = StackScaling(2,1, itemCount);
                            // The coroutine runs on the master's own component, so each holder
                            // gets an independent sequence, and that sequence stops if the master
                            // is destroyed or deactivated.
                            playerMaster.master.StartCoroutine(GrantGasolineServer(playerMaster.master, inv, grant));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grants one item per loop pass, with a one-second wait before each. A count of 3 gives
        /// grants at roughly 1, 2 and 3 seconds after the start, and a count of zero or below ends
        /// at once without granting anything.
        /// </summary>
        public IEnumerator GrantGasolineServer(CharacterMaster master, Inventory inventory, int count)
        {
            while (count > 0)
            {
                yield return new WaitForSeconds(1f);
                // Draws from the run's shared treasure RNG, so each grant advances the same seeded
                // sequence used for other treasure rolls in the run.
                ItemDef selectedItemDef = Run.instance.treasureRng.NextElementUniform(gasolineItemDefs);
                inventory.GiveItem(selectedItemDef);
                PickupIndex pickupIndex = PickupCatalog.FindPickupIndex(selectedItemDef.itemIndex);
                // The master may have been destroyed during the wait, so the pickup notification
                // is sent only while it still exists; the item has already been added to the
                // inventory captured at the start.
                if (master)
                {
                    GenericPickupController.SendPickupMessage(master, pickupIndex);
                }
                count--;
            }
        }

        /// <summary>
        /// Both prefabs come from the mod's asset bundle and pass through UpdateGameObjectShader,
        /// and the glass child of each gets infusionGlassMaterial. Transform.Find returns null if a
        /// child is renamed in the bundle, and the following GetComponent call then throws, so
        /// these child names must match the prefabs.
        /// </summary>
        public override void AssignItemModels()
        {
            ItemPickupModel = UpdateGameObjectShader(Base.GroovyAssetBundle.LoadAsset<GameObject>("ArsonistsSatchelPickup.prefab"));
            Transform pickupGlass = ItemPickupModel.transform.Find("SatchelPickupGlass");
            pickupGlass.GetComponent<MeshRenderer>().material = infusionGlassMaterial;

            ItemDisplayModel = UpdateGameObjectShader(Base.GroovyAssetBundle.LoadAsset<GameObject>("ArsonistsSatchelDisplay.prefab"));
            Transform displayGlass = ItemDisplayModel.transform.Find("SatchelDisplay2Glass");
            displayGlass.GetComponent<MeshRenderer>().material = infusionGlassMaterial;

            // The renderer infos are generated only after the display glass material has been
            // replaced.
            ItemDisplay display = ItemDisplayModel.AddComponent<ItemDisplay>();
            display.rendererInfos = GenerateRendererInfos(ItemDisplayModel, false);
        }

        /// <summary>
        /// Maps each body model name to one rule that parents a copy of ItemDisplayModel to a named
        /// child transform of that model, with position, rotation in degrees and scale relative to
        /// that child. A body absent from this table shows no display.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.23606F, -0.2273F, -0.04909F),
                    localAngles = new Vector3(2.5127F, 269.1554F, 356.4477F),
                    localScale = new Vector3(0.30388F, 0.30388F, 0.30388F)
                }
            });
            // Each entry is independent, so changing one body's placement never affects another.
            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.17173F, -0.29898F, 0.15772F),
                    localAngles = new Vector3(1.45841F, 247.5903F, 12.2867F),
                    localScale = new Vector3(0.27634F, 0.27634F, 0.27634F)
                }
            });
            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(3.35741F, -1.79558F, 0.26201F),
                    localAngles = new Vector3(4.6551F, 266.0097F, 4.26354F),
                    localScale = new Vector3(2.44493F, 2.44493F, 2.44493F)
                }
            });
            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.26784F, -0.46835F, -0.0937F),
                    localAngles = new Vector3(359.8552F, 276.7462F, 358.8177F),
                    localScale = new Vector3(0.41169F, 0.41169F, 0.41169F)
                }
            });
            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.22036F, -0.30703F, -0.16499F),
                    localAngles = new Vector3(5.78869F, 286.6394F, 357.0594F),
                    localScale = new Vector3(0.27919F, 0.27919F, 0.27919F)
                }
            });
            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.25888F, -0.2089F, -0.00476F),
                    localAngles = new Vector3(11.96696F, 283.2347F, 3.86942F),
                    localScale = new Vector3(0.26217F, 0.26217F, 0.26217F)
                }
            });
            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    // Parents to PlatformBase instead of Chest, so on this body the satchel
                    // follows that transform.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "PlatformBase",
                    localPos = new Vector3(-1.00588F, -0.02891F, -0.205F),
                    localAngles = new Vector3(354.2916F, 97.05015F, 354.2017F),
                    localScale = new Vector3(0.40692F, 0.40692F, 0.40692F)
                }
            });
            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    // Parents to the left upper-arm transform, so the satchel moves with that arm.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "MechUpperArmL",
                    localPos = new Vector3(0.10299F, 0.61095F, 0.22914F),
                    localAngles = new Vector3(20.13691F, 280.0426F, 151.4142F),
                    localScale = new Vector3(0.26758F, 0.26758F, 0.26758F)
                }
            });
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "SpineChest2",
                    localPos = new Vector3(-0.29003F, 2.3309F, 2.78043F),
                    localAngles = new Vector3(85.39041F, 149.4303F, 337.5902F),
                    localScale = new Vector3(1.61891F, 1.61891F, 1.61891F)
                }
            });
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.32244F, -0.13995F, -0.08176F),
                    localAngles = new Vector3(20.97677F, 289.485F, 7.6021F),
                    localScale = new Vector3(0.34443F, 0.34443F, 0.34443F)
                }
            });
            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.18257F, -0.11415F, 0.02641F),
                    localAngles = new Vector3(359.8872F, 269.6226F, 6.8642F),
                    localScale = new Vector3(0.23078F, 0.23078F, 0.23078F)
                }
            });
            // This is the only entry with unequal scale: y is smaller than x and z, which flattens
            // the model on this body's Backpack child.
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Backpack",
                    localPos = new Vector3(-0.00596F, -0.38906F, -0.08976F),
                    localAngles = new Vector3(350.9116F, 357.3613F, 359.0928F),
                    localScale = new Vector3(0.30691F, 0.27502F, 0.30691F)
                }
            });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(0.32079F, -0.14121F, -0.11763F),
                    localAngles = new Vector3(27.74245F, 277.7913F, 2.221F),
                    localScale = new Vector3(0.2915F, 0.2915F, 0.2915F)
                }
            });
            // Also uses a Backpack child, but with offsets and scale far larger than most chest
            // entries.
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Backpack",
                    localPos = new Vector3(-11.76367F, 8.26526F, 1.85352F),
                    localAngles = new Vector3(-0.00315F, 90.01396F, 354.5456F),
                    localScale = new Vector3(1.98546F, 1.98546F, 1.98546F)
                }
            });
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Base",
                    localPos = new Vector3(-1.12108F, 1.46076F, 0.33407F),
                    localAngles = new Vector3(6.41269F, 112.7309F, 354.4511F),
                    localScale = new Vector3(0.4207F, 0.4207F, 0.4207F)
                }
            });
        }
    }
}

using RoR2;
using System.Collections.Generic;
using UnityEngine;

namespace DralaTo.Content
{
    /// <summary>
    /// Builds the pot's display rule set: the elite affixes sit on the pot's rim. Every rule hangs
    /// on "Base", the only child the pot's ChildLocator names.
    /// </summary>
    public class PotMobileIDRS
    {
        /// <summary>
        /// Returns a new rule set on each call.
        /// </summary>
        public static ItemDisplayRuleSet GetIDRS()
        {
            ItemDisplayRuleSet itemDisplayRuleSetPotMobile = ScriptableObject.CreateInstance<ItemDisplayRuleSet>();
            itemDisplayRuleSetPotMobile.name = "idrsPotMobileMonster";

            List<ItemDisplayRuleSet.KeyAssetRuleGroup> list = new List<ItemDisplayRuleSet.KeyAssetRuleGroup>();

            #region Affixes
            // The base mesh is flipped upside down, so "up" on the pot is -Y in its space, and the
            // displays are turned to stand on the rim.
            //Red
            list.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
            {
                keyAsset = CommonDisplayReferences.AffixRed,
                displayRuleGroup = new DisplayRuleGroup
                {
                    rules = new ItemDisplayRule[]
                    {
                        new ItemDisplayRule
                        {
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = CommonDisplayReferences.AffixRedHornDisplay,
                            childName = "Base",
                            localPos = new Vector3(0f, -2.6f, 0.8f),
                            localAngles = new Vector3(90f, 0f, 0f),
                            localScale = new Vector3(1.2f, 1.2f, 1.2f),
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
            //Blue
            list.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
            {
                keyAsset = CommonDisplayReferences.AffixBlue,
                displayRuleGroup = new DisplayRuleGroup
                {
                    rules = new ItemDisplayRule[]
                    {
                        new ItemDisplayRule
                        {
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = CommonDisplayReferences.AffixBlueHornDisplay,
                            childName = "Base",
                            localPos = new Vector3(0f, -2.6f, 1f),
                            localAngles = new Vector3(90f, 0f, 0f),
                            localScale = new Vector3(1f, 1f, 1f),
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
            //White
            list.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
            {
                keyAsset = CommonDisplayReferences.AffixWhite,
                displayRuleGroup = new DisplayRuleGroup
                {
                    rules = new ItemDisplayRule[]
                    {
                        new ItemDisplayRule
                        {
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = CommonDisplayReferences.AffixWhiteCrownDisplay,
                            childName = "Base",
                            localPos = new Vector3(0f, -3f, 0f),
                            localAngles = new Vector3(0f, 0f, 180f),
                            localScale = new Vector3(0.6f, 0.6f, 0.6f),
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
            //Poison
            list.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
            {
                keyAsset = CommonDisplayReferences.AffixPoison,
                displayRuleGroup = new DisplayRuleGroup
                {
                    rules = new ItemDisplayRule[]
                    {
                        new ItemDisplayRule
                        {
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = CommonDisplayReferences.AffixPoisonCrownDisplay,
                            childName = "Base",
                            localPos = new Vector3(0f, -3f, 0f),
                            localAngles = new Vector3(0f, 0f, 180f),
                            localScale = new Vector3(0.6f, 0.6f, 0.6f),
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
            //Haunted
            list.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
            {
                keyAsset = CommonDisplayReferences.AffixHaunted,
                displayRuleGroup = new DisplayRuleGroup
                {
                    rules = new ItemDisplayRule[]
                    {
                        new ItemDisplayRule
                        {
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = CommonDisplayReferences.AffixHauntedCrownDisplay,
                            childName = "Base",
                            localPos = new Vector3(0f, -3f, 0f),
                            localAngles = new Vector3(0f, 0f, 180f),
                            localScale = new Vector3(0.6f, 0.6f, 0.6f),
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
            //Earth
            list.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
            {
                keyAsset = CommonDisplayReferences.AffixEarth,
                displayRuleGroup = new DisplayRuleGroup
                {
                    rules = new ItemDisplayRule[]
                    {
                        new ItemDisplayRule
                        {
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = CommonDisplayReferences.AffixEarthAntlersDisplay,
                            childName = "Base",
                            localPos = new Vector3(0f, -2.8f, 0f),
                            localAngles = new Vector3(0f, 0f, 180f),
                            localScale = new Vector3(2f, 2f, 2f),
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
            #endregion

            // A group whose affix or display the game does not have is dropped, so no group is
            // keyed by nothing.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!list[i].keyAsset || !list[i].displayRuleGroup.rules[0].followerPrefab)
                {
                    list.RemoveAt(i);
                }
            }

            itemDisplayRuleSetPotMobile.keyAssetRuleGroups = list.ToArray();
            return itemDisplayRuleSetPotMobile;
        }
    }
}

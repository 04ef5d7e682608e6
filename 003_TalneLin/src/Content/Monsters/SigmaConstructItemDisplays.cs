/*
 * Builds the item display rule set for the Sigma Construct body. For each affix key asset it adds
 * one group of parented-prefab rules, and each rule attaches a display prefab to a named child
 * transform of the model with a fixed local offset, rotation and scale. RegisterDisplays appends
 * seven groups to the static ruleGroups list, then copies the whole list into a newly created
 * ItemDisplayRuleSet and returns it. The horn and antler displays repeat one identical rule on
 * Muzzle1, Muzzle2 and Muzzle3, so every muzzle carries its own copy. The crown displays use a
 * single rule on Head, and the void display uses a single rule on Collision.
 */
using DralaTo;
using RoR2;
using System;
using System.Collections.Generic;
using UnityEngine;
using static RoR2.CharacterModel;

namespace TalneLin.Content.Monsters
{
    /// <summary>
    /// Holds only static members, so it is used through RegisterDisplays and the shared ruleGroups
    /// list, never through an instance.
    /// </summary>
    public class SigmaConstructItemDisplays
    {
        /// <summary>
        /// Static and never cleared here, so it outlives each call and keeps every group added so
        /// far. If RegisterDisplays runs twice, the second array holds fourteen groups, each affix
        /// appearing twice.
        /// </summary>
        public static List<ItemDisplayRuleSet.KeyAssetRuleGroup> ruleGroups = new List<ItemDisplayRuleSet.KeyAssetRuleGroup>();

        /// <summary>
        /// Fills ruleGroups in a fixed order (red, blue, white, poison, haunted, void, earth) and
        /// only then copies it into the rule set. The groups must therefore all be added before the
        /// ToArray call at the end, or they will be missing from the returned set.
        /// </summary>
        public static ItemDisplayRuleSet RegisterDisplays()
        {
            #region ItemDisplays
            // Created at runtime with CreateInstance rather than loaded from an asset, so the set
            // exists only in memory and the caller receives the only reference to it.
            ItemDisplayRuleSet itemDisplayRuleSetSigmaConstruct = ScriptableObject.CreateInstance<ItemDisplayRuleSet>();
            // The name is an identifier for the ScriptableObject only. Lookups by asset key do not
            // depend on it.
            itemDisplayRuleSetSigmaConstruct.name = "idrsSigmaConstruct";

            #region Affixes
            {
                //Red
                {
                    // Three rules with the same prefab and transform values, one per muzzle. Each
                    // muzzle child therefore shows its own horn at the same local spot.
                    ruleGroups.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
                    {
                        keyAsset = CommonDisplayReferences.AffixRed,
                        displayRuleGroup = new DisplayRuleGroup
                        {
                            rules = new ItemDisplayRule[]
                            {
                                new ItemDisplayRule
                                {
                                    // ParentedPrefab spawns followerPrefab under the child
                                    // transform named by childName. The position, angles and scale
                                    // that follow are local to that child. LimbFlags.None leaves
                                    // every limb of the model visible.
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixRedHornDisplay,
                                    childName = "Muzzle1",
                                    localPos = new Vector3(-0.00095f, -0.00292f, 0.00199f),
                                    localAngles = new Vector3(295.0197f, 136.041f, 43.07499f),
                                    localScale = new Vector3(0.001f, 0.001f, 0.001f),
                                    limbMask = LimbFlags.None
                                },
                                new ItemDisplayRule
                                {
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixRedHornDisplay,
                                    childName = "Muzzle2",
                                    localPos = new Vector3(-0.00095f, -0.00292f, 0.00199f),
                                    localAngles = new Vector3(295.0197f, 136.041f, 43.07499f),
                                    localScale = new Vector3(0.001f, 0.001f, 0.001f),
                                    limbMask = LimbFlags.None
                                },
                                new ItemDisplayRule
                                {
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixRedHornDisplay,
                                    childName = "Muzzle3",
                                    localPos = new Vector3(-0.00095f, -0.00292f, 0.00199f),
                                    localAngles = new Vector3(295.0197f, 136.041f, 43.07499f),
                                    localScale = new Vector3(0.001f, 0.001f, 0.001f),
                                    limbMask = LimbFlags.None
                                },
                            }
                        }
                    });
                }
                //Blue
                {
                    // Same three-muzzle layout as the red group, but with a different prefab and
                    // different offsets.
                    ruleGroups.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
                    {
                        keyAsset = CommonDisplayReferences.AffixBlue,
                        displayRuleGroup = new DisplayRuleGroup
                        {
                            rules = new ItemDisplayRule[]
                            {
                                new ItemDisplayRule
                                {
                                    // The scale of 0.003 is three times the 0.001 used for the red
                                    // horns. The position keeps x at 0, so the display stays
                                    // centred on each muzzle's local x axis.
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixBlueHornDisplay,
                                    childName = "Muzzle1",
                                    localPos = new Vector3(0f, -0.00318f, 0.00213f),
                                    localAngles = new Vector3(14.87754f, 0f, 180f),
                                    localScale = new Vector3(0.003f, 0.003f, 0.003f),
                                    limbMask = LimbFlags.None
                                },
                                new ItemDisplayRule
                                {
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixBlueHornDisplay,
                                    childName = "Muzzle2",
                                    localPos = new Vector3(0f, -0.00318f, 0.00213f),
                                    localAngles = new Vector3(14.87754f, 0f, 180f),
                                    localScale = new Vector3(0.003f, 0.003f, 0.003f),
                                    limbMask = LimbFlags.None
                                },
                                new ItemDisplayRule
                                {
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixBlueHornDisplay,
                                    childName = "Muzzle3",
                                    localPos = new Vector3(0f, -0.00318f, 0.00213f),
                                    localAngles = new Vector3(14.87754f, 0f, 180f),
                                    localScale = new Vector3(0.003f, 0.003f, 0.003f),
                                    limbMask = LimbFlags.None
                                },
                            }
                        }
                    });
                }
                //White
                {
                    // A single rule, so only one crown appears, placed on the Head child instead
                    // of on the muzzles.
                    ruleGroups.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
                    {
                        keyAsset = CommonDisplayReferences.AffixWhite,
                        displayRuleGroup = new DisplayRuleGroup
                        {
                            rules = new ItemDisplayRule[]
                            {
                                new ItemDisplayRule
                                {
                                    // 270 degrees about local x turns the prefab on its side
                                    // relative to Head. The y offset of 0.00599 lifts it above the
                                    // Head origin in local units.
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixWhiteCrownDisplay,
                                    childName = "Head",
                                    localPos = new Vector3(0f, 0.00599f, 0f),
                                    localAngles = new Vector3(270f, 0f, 0f),
                                    localScale = new Vector3(0.001f, 0.001f, 0.001f),
                                    limbMask = LimbFlags.None
                                },
                            }
                        }
                    });
                }
                //Poison
                {
                    // Like the white group, this is one rule on Head. It uses its own prefab and a
                    // different height and scale.
                    ruleGroups.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
                    {
                        keyAsset = CommonDisplayReferences.AffixPoison,
                        displayRuleGroup = new DisplayRuleGroup
                        {
                            rules = new ItemDisplayRule[]
                            {
                                new ItemDisplayRule
                                {
                                    // Sits at y 0.0007, much closer to the Head origin than the
                                    // white crown's 0.00599. The uniform scale of 0.00138 lies
                                    // between the 0.001 used for red and white and the 0.0015 used
                                    // for haunted.
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixPoisonCrownDisplay,
                                    childName = "Head",
                                    localPos = new Vector3(0f, 0.0007f, 0f),
                                    localAngles = new Vector3(270f, 0f, 0f),
                                    localScale = new Vector3(0.00138f, 0.00138f, 0.00138f),
                                    limbMask = LimbFlags.None
                                },
                            }
                        }
                    });
                }
                //Haunted
                {
                    // One rule on Head, using the same 270 degree x rotation as the other two
                    // crown groups.
                    ruleGroups.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
                    {
                        keyAsset = CommonDisplayReferences.AffixHaunted,
                        displayRuleGroup = new DisplayRuleGroup
                        {
                            rules = new ItemDisplayRule[]
                            {
                                new ItemDisplayRule
                                {
                                    // The y offset of 0.00421 and the scale of 0.0015 put this
                                    // crown between the white and poison placements in height, and
                                    // make it the largest of the three crowns.
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixHauntedCrownDisplay,
                                    childName = "Head",
                                    localPos = new Vector3(0f, 0.00421f, 0f),
                                    localAngles = new Vector3(270f, 0f, 0f),
                                    localScale = new Vector3(0.0015f, 0.0015f, 0.0015f),
                                    limbMask = LimbFlags.None
                                },
                            }
                        }
                    });
                }
                //Void
                {
                    // The only group attached to Collision rather than to Head or a muzzle.
                    ruleGroups.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
                    {
                        keyAsset = CommonDisplayReferences.AffixVoid,
                        displayRuleGroup = new DisplayRuleGroup
                        {
                            rules = new ItemDisplayRule[]
                            {
                                new ItemDisplayRule
                                {
                                    // Both scale and offset are far larger than on the other rules
                                    // (0.2 against 0.001 to 0.008, and y 0.05299). The values are
                                    // local to Collision, so they take effect in that child's own
                                    // units.
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixVoidDisplay,
                                    childName = "Collision",
                                    localPos = new Vector3(0f, 0.05299f, 0.00058f),
                                    localAngles = new Vector3(352.8472f, 359.7008f, 359.7534f),
                                    localScale = new Vector3(0.2f, 0.2f, 0.2f),
                                    limbMask = LimbFlags.None
                                },
                            }
                        }
                    });
                }
                //Earth
                {
                    // Three muzzle rules again, sharing one prefab and one set of local values.
                    ruleGroups.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup
                    {
                        keyAsset = CommonDisplayReferences.AffixEarth,
                        displayRuleGroup = new DisplayRuleGroup
                        {
                            rules = new ItemDisplayRule[]
                            {
                                new ItemDisplayRule
                                {
                                    // The 290 degree x rotation with 180 degrees about y turns the
                                    // antlers around relative to the muzzle. At 0.008 this is the
                                    // largest scale among the muzzle rules.
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixEarthAntlersDisplay,
                                    childName = "Muzzle1",
                                    localPos = new Vector3(0f, -0.00522f, -0.0003f),
                                    localAngles = new Vector3(290f, 180f, 0f),
                                    localScale = new Vector3(0.008f, 0.008f, 0.008f),
                                    limbMask = LimbFlags.None
                                },
                                new ItemDisplayRule
                                {
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixEarthAntlersDisplay,
                                    childName = "Muzzle2",
                                    localPos = new Vector3(0f, -0.00522f, -0.0003f),
                                    localAngles = new Vector3(290f, 180f, 0f),
                                    localScale = new Vector3(0.008f, 0.008f, 0.008f),
                                    limbMask = LimbFlags.None
                                },
                                new ItemDisplayRule
                                {
                                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                                    followerPrefab = CommonDisplayReferences.AffixEarthAntlersDisplay,
                                    childName = "Muzzle3",
                                    localPos = new Vector3(0f, -0.00522f, -0.0003f),
                                    localAngles = new Vector3(290f, 180f, 0f),
                                    localScale = new Vector3(0.008f, 0.008f, 0.008f),
                                    limbMask = LimbFlags.None
                                },
                            }
                        }
                    });
                }
            }
            #endregion

            // ToArray copies the list as it stands now. Groups added to ruleGroups afterwards do
            // not reach this rule set.
            itemDisplayRuleSetSigmaConstruct.keyAssetRuleGroups = ruleGroups.ToArray();

            // The set is returned without being registered anywhere here, so attaching it to a
            // model is left to the caller.
            return itemDisplayRuleSetSigmaConstruct;
            #endregion

        }

    }
}

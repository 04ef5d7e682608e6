/*
 * Holds the authored data for one item: name, tier, token, pickup and description texts, icon,
 * pickup and display objects, tags and buffs. The plugin keys instances by ItemName, so two items
 * sharing a name stop its loading.
 */
using System;
using RoR2;
using UnityEngine;

namespace TalneLin.Core
{
    [CreateAssetMenu(fileName = "ssibBlank", menuName = "SyneRel/SpikeStrip/ItemBase", order = 0)]
    public class SSItemBaseSO : ScriptableObject
    {
        public string ItemName = "";

        public ItemTier ItemTier = ItemTier.NoTier;

        public string ItemToken = "";

        [TextArea(0, 5)]
        public string ItemPickup = "";

        [TextArea(0, 5)]
        public string ItemDescription = "";

        public Sprite Icon;

        public GameObject pickupObject;

        public GameObject displayObject;

        public GameObject[] extraDisplayObjects;

        public ItemTag[] tags = Array.Empty<ItemTag>();

        public BuffDef[] buffs;
    }
}

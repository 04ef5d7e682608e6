// Stand-in for the game's void corruption: an inventory that holds a void item turns every item that the
// ContagiousItem relationship pairs with it into that void item, on the server, and tells the player.
using UnityEngine.Networking;

namespace RoR2
{
    public static class ContagiousItemManager
    {
        [SystemInitializer]
        public static void Init() => Inventory.onInventoryChangedGlobal += OnInventoryChangedGlobal;

        static void OnInventoryChangedGlobal(Inventory inventory)
        {
            if (!NetworkServer.active || !inventory) return;
            var contagious = LegacyResourcesAPI.Load<ItemRelationshipType>("ItemRelationships/ContagiousItem");
            if (!contagious || !ItemCatalog.itemRelationships.TryGetValue(contagious, out var pairs)) return;
            foreach (var pair in pairs)
            {
                int count = inventory.GetItemCount(pair.itemDef1);
                if (count <= 0 || inventory.GetItemCount(pair.itemDef2) <= 0) continue;
                inventory.RemoveItem(pair.itemDef1, count);
                inventory.GiveItem(pair.itemDef2, count);
                CharacterMasterNotificationQueue.PushItemTransformNotification(inventory.GetComponent<CharacterMaster>(), pair.itemDef1.itemIndex,
                    pair.itemDef2.itemIndex, CharacterMasterNotificationQueue.TransformationType.ContagiousVoid);
            }
        }
    }
}

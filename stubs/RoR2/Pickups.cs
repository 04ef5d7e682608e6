// Stand-in for the game's pickups: the pickup catalog (items, equipment, lunar coin), droplets that fly and
// land as pickup controllers, granting a pickup to a body, drop tables weighted by tier, tier and colour catalogs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public partial struct PickupIndex
    {
        public PickupDef pickupDef => PickupCatalog.GetPickupDef(this);
        public override string ToString() => pickupDef?.internalName ?? "PickupIndex.none";
    }

    public class PickupDef
    {
        public PickupIndex pickupIndex { get; internal set; } = PickupIndex.none;
        public string internalName = "", nameToken = "";
        public ItemIndex itemIndex = ItemIndex.None;
        public EquipmentIndex equipmentIndex = EquipmentIndex.None;
        public ItemTier itemTier = ItemTier.NoTier;
        public uint coinValue;
        public bool isLunar, isBoss;
        public Color baseColor = Color.white, darkColor = Color.gray;
        public GameObject displayPrefab;
        public Sprite iconSprite;
    }

    /// <summary>Every pickup: one per item ("ItemIndex.name"), one per equipment ("EquipmentIndex.name"),
    /// the lunar coin ("LunarCoin.Coin0") and those that mods add (modifyPickups), numbered in that order once
    /// the catalogs are built.</summary>
    public static class PickupCatalog
    {
        public static PickupDef[] entries = new PickupDef[0];
        static readonly Dictionary<string, PickupIndex> byName = new Dictionary<string, PickupIndex>();
        /// <summary>Lets mods add their own pickups to the list before it is numbered.</summary>
        public static event Action<List<PickupDef>> modifyPickups;

        [SystemInitializer(typeof(ItemCatalog), typeof(EquipmentCatalog))]
        public static void Init()
        {
            var pickups = new List<PickupDef>();
            foreach (var item in ItemCatalog.itemDefs)
            {
                var tierDef = ItemTierCatalog.GetItemTierDef(item.tier);
                pickups.Add(new PickupDef
                {
                    internalName = "ItemIndex." + item.name, nameToken = item.nameToken, itemIndex = item.itemIndex, itemTier = item.tier,
                    isLunar = item.tier == ItemTier.Lunar, isBoss = item.tier == ItemTier.Boss, displayPrefab = item.pickupModelPrefab, iconSprite = item.pickupIconSprite,
                    baseColor = ColorCatalog.GetColor(tierDef ? tierDef.colorIndex : ColorCatalogIndex.Tier1Item),
                    darkColor = ColorCatalog.GetColor(tierDef ? tierDef.darkColorIndex : ColorCatalogIndex.Tier1ItemDark),
                });
            }
            foreach (var equipment in EquipmentCatalog.equipmentDefs)
                pickups.Add(new PickupDef
                {
                    internalName = "EquipmentIndex." + equipment.name, nameToken = equipment.nameToken, equipmentIndex = equipment.equipmentIndex,
                    isLunar = equipment.isLunar, isBoss = equipment.isBoss, displayPrefab = equipment.pickupModelPrefab, iconSprite = equipment.pickupIconSprite,
                    baseColor = ColorCatalog.GetColor(equipment.colorIndex),
                });
            pickups.Add(new PickupDef { internalName = "LunarCoin.Coin0", nameToken = "PICKUP_LUNAR_COIN", coinValue = 1, isLunar = true, baseColor = ColorCatalog.GetColor(ColorCatalogIndex.LunarItem) });
            modifyPickups?.Invoke(pickups);
            SetEntries(pickups);
        }

        public static void SetEntries(IEnumerable<PickupDef> defs)
        {
            entries = defs.ToArray();
            byName.Clear();
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i].pickupIndex = new PickupIndex(i);
                byName[entries[i].internalName] = entries[i].pickupIndex;
            }
        }

        public static PickupDef GetPickupDef(PickupIndex pickupIndex) => pickupIndex.value >= 0 && pickupIndex.value < entries.Length ? entries[pickupIndex.value] : null;
        public static PickupIndex FindPickupIndex(string pickupName) => pickupName != null && byName.TryGetValue(pickupName, out var index) ? index : PickupIndex.none;
        public static PickupIndex FindPickupIndex(ItemIndex itemIndex) => entries.FirstOrDefault(e => e.itemIndex == itemIndex && itemIndex != ItemIndex.None)?.pickupIndex ?? PickupIndex.none;
        public static PickupIndex FindPickupIndex(EquipmentIndex equipmentIndex) => entries.FirstOrDefault(e => e.equipmentIndex == equipmentIndex && equipmentIndex != EquipmentIndex.None)?.pickupIndex ?? PickupIndex.none;
    }

    /// <summary>A pickup in flight: falls under gravity from where it was made and, back at that height, lands
    /// as a GenericPickupController.</summary>
    public class PickupDropletController : NetworkBehaviour
    {
        public PickupIndex pickupIndex = PickupIndex.none;
        public Vector3 velocity;
        public float startHeight;
        public static event Action<GenericPickupController> onDropletHitGroundServer;

        /// <summary>
        /// A bare object is built here with only this component and a Rigidbody, rather than the
        /// game's droplet prefab being instantiated.
        /// </summary>
        public static GameObject CreatePickupDroplet(PickupIndex pickupIndex, Vector3 position, Vector3 velocity)
        {
            var go = new GameObject("PickupDroplet");
            go.transform.position = position;
            var droplet = go.AddComponent<PickupDropletController>();
            droplet.pickupIndex = pickupIndex;
            droplet.velocity = velocity;
            droplet.startHeight = position.y;
            go.AddComponent<Rigidbody>().velocity = velocity;
            NetworkServer.Spawn(go);
            return go;
        }

        /// <summary>
        /// The droplet lands once it falls back to the height it started from, over flat ground;
        /// the game's droplet instead lands on its first collision with the world.
        /// </summary>
        public void FixedUpdate()
        {
            float dt = Time.fixedDeltaTime;
            velocity += Physics.gravity * dt;
            var p = transform.position + velocity * dt;
            if (velocity.y < 0f && p.y <= startHeight)
            {
                p.y = startHeight;
                transform.position = p;
                OnLanded();
                return;
            }
            transform.position = p;
        }

        /// <summary>Makes the pickup where the droplet landed and removes the droplet.</summary>
        public void OnLanded()
        {
            if (NetworkServer.active)
            {
                var pickup = GenericPickupController.CreatePickup(new GenericPickupController.CreatePickupInfo { pickupIndex = pickupIndex, position = transform.position, rotation = Quaternion.identity });
                onDropletHitGroundServer?.Invoke(pickup);
            }
            Destroy(gameObject);
        }
    }

    /// <summary>A pickup on the ground; a player body that comes within reach (or AttemptGrant) receives it:
    /// items and equipment go to the inventory, coins to the player's user.</summary>
    public class GenericPickupController : NetworkBehaviour
    {
        public struct CreatePickupInfo
        {
            public Vector3 position;
            public Quaternion rotation;
            public PickupIndex pickupIndex;
        }
        public PickupIndex pickupIndex = PickupIndex.none;
        public float grabRadius = 1.5f;
        public bool consumed;
        public static event Action<CharacterMaster, PickupIndex> onPickupMessageSent;

        public static GenericPickupController CreatePickup(in CreatePickupInfo createPickupInfo)
        {
            var go = new GameObject("GenericPickup");
            go.transform.SetPositionAndRotation(createPickupInfo.position, createPickupInfo.rotation);
            var controller = go.AddComponent<GenericPickupController>();
            controller.pickupIndex = createPickupInfo.pickupIndex;
            NetworkServer.Spawn(go);
            return controller;
        }

        /// <summary>
        /// Each fixed frame this grants to the first player body found within grabRadius by
        /// straight distance, equipment included; the game's controller grants on trigger contact
        /// and makes equipment wait for an interaction.
        /// </summary>
        public void FixedUpdate()
        {
            if (!NetworkServer.active || consumed) return;
            foreach (var body in FindObjectsOfType<CharacterBody>())
            {
                if (!body.isPlayerControlled || !body.inventory) continue;
                if (Vector3.Distance(body.transform.position, transform.position) > grabRadius) continue;
                AttemptGrant(body);
                return;
            }
        }

        public void AttemptGrant(CharacterBody body)
        {
            if (consumed || !body || !NetworkServer.active) return;
            var def = PickupCatalog.GetPickupDef(pickupIndex);
            if (def == null) return;
            var inventory = body.inventory;
            if (def.itemIndex != ItemIndex.None && inventory) inventory.GiveItem(def.itemIndex);
            else if (def.equipmentIndex != EquipmentIndex.None && inventory) inventory.currentEquipmentIndex = def.equipmentIndex;
            else if (def.coinValue > 0)
            {
                var user = body.master ? body.master.playerCharacterMasterController?.networkUser : null;
                if (user) user.AwardLunarCoins(def.coinValue);
            }
            else return;
            consumed = true;
            if (body.master) SendPickupMessage(body.master, pickupIndex);
            Destroy(gameObject);
        }

        /// <summary>Tells the master's player about the pickup (the notification queue shows it).</summary>
        public static void SendPickupMessage(CharacterMaster master, PickupIndex pickupIndex)
        {
            CharacterMasterNotificationQueue.PushPickupNotification(master, pickupIndex);
            onPickupMessageSent?.Invoke(master, pickupIndex);
        }
    }

    public partial class NetworkUser
    {
        public uint lunarCoins;
        public void AwardLunarCoins(uint count) => lunarCoins += count;
    }

    public class PickupDisplay : MonoBehaviour
    {
        public float spinSpeed = 75f;
        public Highlight highlight;
        public PickupIndex pickupIndex { get; private set; } = PickupIndex.none;
        public bool hidden { get; private set; }
        /// <summary>
        /// Here the pickup index and hidden flag are only stored, and spinSpeed and highlight are
        /// never used; the game's PickupDisplay also rebuilds the shown model for the new pickup
        /// and spins it.
        /// </summary>
        public void SetPickupIndex(PickupIndex newPickupIndex, bool newHidden = false)
        {
            pickupIndex = newPickupIndex;
            hidden = newHidden;
        }
    }

    /// <summary>Chooses pickups for shrines, chests and terminals.</summary>
    public abstract class PickupDropTable : ScriptableObject
    {
        public abstract PickupIndex GenerateDrop(Xoroshiro128Plus rng);
    }

    /// <summary>Draws a group by its weight (each item tier, equipment, lunar equipment), then a pickup of
    /// that group uniformly; groups with nothing droppable are left out.</summary>
    public class BasicPickupDropTable : PickupDropTable
    {
        public float tier1Weight = 0.8f, tier2Weight = 0.2f, tier3Weight = 0.01f, bossWeight, lunarEquipmentWeight, lunarItemWeight, lunarCombinedWeight, equipmentWeight, voidTier1Weight, voidTier2Weight, voidTier3Weight, voidBossWeight;
        public ItemTag[] requiredItemTags = new ItemTag[0];
        public ItemTag[] bannedItemTags = new ItemTag[0];

        public List<(float weight, PickupIndex[] pickups)> BuildSelection()
        {
            PickupIndex[] Items(ItemTier tier) => ItemCatalog.itemDefs
                .Where(d => d.tier == tier && !d.hidden && (ItemTierCatalog.GetItemTierDef(tier)?.isDroppable ?? true))
                .Where(d => requiredItemTags.All(d.ContainsTag) && !bannedItemTags.Any(d.ContainsTag))
                .Select(d => PickupCatalog.FindPickupIndex(d.itemIndex)).Where(p => p != PickupIndex.none).ToArray();
            PickupIndex[] Equipment(bool lunar) => EquipmentCatalog.equipmentDefs.Where(d => d.canDrop && d.isLunar == lunar && !d.isBoss)
                .Select(d => PickupCatalog.FindPickupIndex(d.equipmentIndex)).Where(p => p != PickupIndex.none).ToArray();
            return new List<(float, PickupIndex[])>
            {
                (tier1Weight, Items(ItemTier.Tier1)), (tier2Weight, Items(ItemTier.Tier2)), (tier3Weight, Items(ItemTier.Tier3)),
                (bossWeight, Items(ItemTier.Boss)), (lunarItemWeight, Items(ItemTier.Lunar)), (equipmentWeight, Equipment(false)),
                (lunarEquipmentWeight, Equipment(true)), (lunarCombinedWeight, Items(ItemTier.Lunar).Concat(Equipment(true)).ToArray()),
                (voidTier1Weight, Items(ItemTier.VoidTier1)), (voidTier2Weight, Items(ItemTier.VoidTier2)), (voidTier3Weight, Items(ItemTier.VoidTier3)), (voidBossWeight, Items(ItemTier.VoidBoss)),
            }.Where(g => g.Item1 > 0 && g.Item2.Length > 0).ToList();
        }

        public override PickupIndex GenerateDrop(Xoroshiro128Plus rng)
        {
            var groups = BuildSelection();
            float total = groups.Sum(g => g.weight);
            if (total <= 0) return PickupIndex.none;
            float roll = rng.nextNormalizedFloat * total;
            foreach (var group in groups)
            {
                if (roll < group.weight) return rng.NextElementUniform(group.pickups);
                roll -= group.weight;
            }
            return rng.NextElementUniform(groups[groups.Count - 1].pickups);
        }
    }

    /// <summary>The item tier definitions of the loaded content packs, by tier.</summary>
    public static class ItemTierCatalog
    {
        public static IEnumerable<ItemTierDef> allItemTierDefs =>
            ContentManagement.ContentManager.allLoadedContentPacks.SelectMany(p => p.Pack.itemTierDefs).Where(d => d);
        public static ItemTierDef GetItemTierDef(ItemTier itemTier) => allItemTierDefs.FirstOrDefault(d => d.tier == itemTier);
    }

    public static class ColorCatalog
    {
        static readonly Dictionary<ColorCatalogIndex, Color32> colors = new Dictionary<ColorCatalogIndex, Color32>
        {
            [ColorCatalogIndex.None] = new Color32(255, 255, 255, 255),
            [ColorCatalogIndex.Tier1Item] = new Color32(255, 255, 255, 255), [ColorCatalogIndex.Tier1ItemDark] = new Color32(100, 100, 100, 255),
            [ColorCatalogIndex.Tier2Item] = new Color32(119, 255, 23, 255), [ColorCatalogIndex.Tier2ItemDark] = new Color32(38, 99, 3, 255),
            [ColorCatalogIndex.Tier3Item] = new Color32(231, 84, 58, 255), [ColorCatalogIndex.Tier3ItemDark] = new Color32(130, 22, 0, 255),
            [ColorCatalogIndex.LunarItem] = new Color32(48, 127, 255, 255), [ColorCatalogIndex.LunarItemDark] = new Color32(2, 51, 127, 255),
            [ColorCatalogIndex.Equipment] = new Color32(255, 128, 0, 255),
            [ColorCatalogIndex.BossItem] = new Color32(255, 238, 0, 255), [ColorCatalogIndex.BossItemDark] = new Color32(114, 104, 0, 255),
            [ColorCatalogIndex.VoidItem] = new Color32(237, 127, 205, 255), [ColorCatalogIndex.VoidItemDark] = new Color32(120, 40, 97, 255),
        };
        public static Color32 GetColor(ColorCatalogIndex colorIndex) => colors.TryGetValue(colorIndex, out var c) ? c : new Color32(255, 255, 255, 255);
    }
}

// The mods name this namespace in using directives only.
namespace RoR2.Artifacts { public static class CommandArtifactManager { } }

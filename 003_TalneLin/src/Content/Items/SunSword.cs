/*
 * Makes the Sun Sword item send a sword orb from its holder to the target of each eligible hit.
 * Init looks up the item's asset by name, runs base setup, registers the orb's effect with the
 * effect catalog and hooks OnHitEnemy. The hook runs on the server only and adds a SunSwordOrb to
 * the orb manager. AssignItemModels takes the pickup and display models from the same asset.
 */
using DralaTo;
using TalneLin.Core;
using TalneLin.Misc;
using R2API;
using RoR2;
using RoR2.Orbs;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Content.Items
{
    public class SunSword : SpikestripItemBase<SunSword>
    {
        /// <summary>
        /// Shared by every instance; Init fills it once, and the overrides below and
        /// AssignItemModels read it.
        /// </summary>
        public static SSItemBaseSO scriptableObject;

        /// <summary>The sword's flight to its target, spawned by each SunSwordOrb.</summary>
        public static GameObject effect;

        /// <summary>
        /// Also the key for the asset lookup in Init, so it must match the asset's entry.
        /// </summary>
        public override string ItemName => "Sun Sword";

        public override string ItemToken => scriptableObject.ItemToken;

        public override string ItemPickup => scriptableObject.ItemPickup;

        public override string ItemDescription => scriptableObject.ItemDescription;

        public override string ItemLore => "";

        public override ItemTier Tier => scriptableObject.ItemTier;

        public override ItemTag[] ItemTags => scriptableObject.tags;

        public override Sprite ItemIconSprite => scriptableObject.Icon;

        public override void Init()
        {
            // The asset is looked up by ItemName; without it the getters above dereference null.
            SyneRelPlugin.itemBaseScriptableObjects.TryGetValue(ItemName, out scriptableObject);

            if (scriptableObject)
            {
                PlasmaLog.Log("Found associated ScriptableObject for ItemBase " + ItemName);
            }
            else
            {
                PlasmaLog.LogWarn("Missing associated ScriptableObject for ItemBase " + ItemName);
            }
            base.Init();

            // Effects are spawned through the effect catalog, so the prefab needs its EffectDef.
            effect = SyneRelPlugin.bundle.LoadAsset<GameObject>("SunSwordEffect");
            SpikestripContentBase.effectDefContent.Add(new EffectDef(effect));

            On.RoR2.GlobalEventManager.OnHitEnemy += GlobalEventManager_OnHitEnemy;
        }

        private void GlobalEventManager_OnHitEnemy(On.RoR2.GlobalEventManager.orig_OnHitEnemy orig, GlobalEventManager self, DamageInfo damageInfo, GameObject victim)
        {
            // The original hit logic runs first, and the sword comes on top of it.
            orig(self, damageInfo, victim);

            // Hits with a proc coefficient of 0 or below never spawn a sword, and neither do hits
            // with no attacker or no victim.
            if (!NetworkServer.active || damageInfo.procCoefficient <= 0f || !damageInfo.attacker || !victim)
            {
                return;
            }
            CharacterBody attackerBody = damageInfo.attacker.GetComponent<CharacterBody>();
            CharacterBody victimBody = victim.GetComponent<CharacterBody>();
            // Any positive item count qualifies and more stacks send no extra swords here; the
            // victim needs a main hurt box for the orb to aim at.
            if (attackerBody && attackerBody.inventory && attackerBody.inventory.GetItemCount(ItemDef) > 0 && victimBody && victimBody.mainHurtBox)
            {
                // One orb per qualifying hit, starting from the attacker's centre.
                OrbManager.instance.AddOrb(new SunSwordOrb
                {
                    origin = attackerBody.corePosition,
                    target = victimBody.mainHurtBox,
                    attackerBody = attackerBody
                });
            }
        }

        public override void AssignItemModels()
        {
            ItemPickupModel = scriptableObject.pickupObject;
            ItemDisplayModel = scriptableObject.displayObject;
        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {

        }
    }
}

/*
 * Defines an elite whose values come from a shared asset, found by elite name in Init. On the
 * server, any body with this elite's affix that lands a hit is cloaked and sped up. Init fills the
 * asset first, then runs base setup, then hooks OnHitEnemy.
 */
using DralaTo;
using TalneLin.Core;
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Content.Elites
{
    public class CloakedElite : SpikestripEliteBase<CloakedElite>
    {
        /// <summary>
        /// Static, so every instance shares it, and Init sets it once.
        /// </summary>
        public static SSEliteBaseSO scriptableObject;

        public override string EliteName => "Cloaked";

        // The asset's tier numbers are the same as SpikestripEliteTier's.
        public override SpikestripEliteTier Tier => (SpikestripEliteTier)scriptableObject.tier;

        public override Color EliteColor => scriptableObject.eliteColor;

        public override Sprite AffixBuffIcon => scriptableObject.buffSprite;

        public override Texture EliteRampTexture => scriptableObject.EliteRampTexture;

        public override string EquipmentName => scriptableObject.EquipmentName;

        public override string EquipmentToken => "AFFIXCLOAKED";

        public override string EquipmentPickup => "Slip out of sight whenever you strike.";

        public override string EquipmentDescription => "Hitting an enemy <style=cIsUtility>cloaks</style> you and speeds you up for <style=cIsUtility>4</style> seconds.";

        public override string EquipmentLore => "";

        public override Sprite EquipmentIcon => scriptableObject.EquipmentIcon;

        public override void Init()
        {
            // The asset is looked up by EliteName; without it the getters above dereference null.
            SyneRelPlugin.eliteBaseScriptableObjects.TryGetValue(EliteName, out scriptableObject);

            if (scriptableObject)
            {
                PlasmaLog.Log("Found associated ScriptableObject for EliteBase " + EliteName);
            }
            else
            {
                PlasmaLog.LogWarn("Missing associated ScriptableObject for EliteBase " + EliteName);
            }
            // The lookup comes first so the asset-backed properties can resolve during base setup.
            base.Init();

            On.RoR2.GlobalEventManager.OnHitEnemy += GlobalEventManager_OnHitEnemy;
        }

        /// <summary>
        /// On the server, a body of this elite that lands a hit on an enemy is cloaked, and sped up, for
        /// 4 seconds.
        /// </summary>
        public void GlobalEventManager_OnHitEnemy(On.RoR2.GlobalEventManager.orig_OnHitEnemy orig, GlobalEventManager self, DamageInfo damageInfo, GameObject victim)
        {
            // The original runs first, so the hit's usual effects happen before the cloak is
            // applied.
            orig(self, damageInfo, victim);

            if (!NetworkServer.active || !damageInfo.attacker)
            {
                return;
            }
            // An attacker with no CharacterBody fails the check below and is skipped.
            CharacterBody attackerBody = damageInfo.attacker.GetComponent<CharacterBody>();
            if (attackerBody && attackerBody.HasBuff(AffixBuff))
            {
                // Both buffs last the same 4 seconds the description text states.
                attackerBody.AddTimedBuff(RoR2Content.Buffs.Cloak, 4f);
                attackerBody.AddTimedBuff(RoR2Content.Buffs.CloakSpeed, 4f);
            }
        }

        /// <summary>
        /// Left empty, so no extra equipment values are set here.
        /// </summary>
        public override void AssignEquipmentValues()
        {

        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {

        }
    }
}

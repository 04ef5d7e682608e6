/*
 * Adds a passive skill that replaces the damage type a Croco damage controller would return with a
 * marker pair, and turns hits carrying that marker into stacking buffs[1] debuffs. Init loads the
 * skill's asset entry by name, registers a DoT tied to buffs[0], builds overlays and effects, and
 * installs the hooks. GetDamageType sets the marker. OnHitEnemy strips the marker, adds stacks and
 * starts the DoT at five stacks. AddDot raises that DoT's tick damage to a health-based floor. The
 * stat hook turns stacks into slowdowns.
 */
using EntityStates;
using MonoMod.Cil;
using TalneLin.Core;
using R2API;
using R2API.Networking;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.Skills;
using UnityEngine;
using static UnityEngine.UI.GridLayoutGroup;
using System;
using HG;
using DralaTo;
using RoR2.Projectile;
using static RoR2.DotController;
using BepInEx;

namespace TalneLin.Content.Skills
{
    public class DeepRot : SpikestripVoidAltSkillsBase<DeepRot>
    {
        public static GameObject muzzleFlashEffect;
        /// <summary>
        /// Init fills this from the plugin's lookup by SkillName, and the properties and hooks
        /// below read it, so none of them work until Init has run.
        /// </summary>
        public static SSSkillBaseSO scriptableObject;
        public static Material deepRotMinor;
        public static Material deepRotMajor;
        public static DotIndex deepRotDOT;
        public override string SkillName => "「Deeprot」";
        public override string SkillDescription => scriptableObject.Description;
        public override string SkillToken => scriptableObject.SkillToken;
        public override string PrerequisiteIdentifier => scriptableObject.PrerequisiteIdentifier;
        public override string CharacterName => scriptableObject.CharacterName;
        public override string AchievementName => scriptableObject.AchievementName;
        public override Sprite SkillIcon => scriptableObject.SkillIcon;
        public override GameObject OwnerBodyPrefab => LegacyLoad<GameObject>(scriptableObject.OwnerBodyPath);
        public override SkillFamily[] SkillFamilies => new[] { LegacyLoad<SkillFamily>(scriptableObject.SkillFamilyPath) };
        public override Type[] EntityStateTypes => new Type[0];
        public override SkillDef GetSkillDef()
        {
            return scriptableObject.SkillDefinition;
        }

        public override void Init()
        {
            SyneRelPlugin.skillBaseScriptableObjects.TryGetValue(SkillName, out scriptableObject);

            // The DoT ticks about three times per second. Because buffs[0] is its associated buff,
            // a victim with this DoT running also carries buffs[0], and the hit hook and the
            // visuals test for that buff.
            deepRotDOT = DotAPI.RegisterDotDef(new DotDef()
            {
                interval = 0.333f,
                damageCoefficient = 0.6666f,
                damageColorIndex = DamageColorIndex.Void,
                associatedBuff = scriptableObject.buffs[0]
            });

            LanguageAPI.Add("KEYWORD_SOULROT", "<style=cKeywordName>Soulrot</style><style=cSub>Deals <style=cIsVoid>fatal damage</style> equal to <style=cIsVoid>62.5%</style> of their maximum health over 25s.</style>");
            // Instantiate makes separate copies of the poison material, so swapping _RemapTex on
            // them leaves the loaded original unchanged.
            deepRotMinor = UnityEngine.Object.Instantiate(LegacyLoad<Material>("Materials/matPoisoned"));
            deepRotMinor.SetTexture("_RemapTex", scriptableObject.MiscTextures[0]);
            deepRotMajor = UnityEngine.Object.Instantiate(LegacyLoad<Material>("Materials/matPoisoned"));
            deepRotMajor.SetTexture("_RemapTex", scriptableObject.MiscTextures[1]);

            SpikestripContentBase.buffDefContent.Add(scriptableObject.buffs[0]);
            SpikestripContentBase.buffDefContent.Add(scriptableObject.buffs[1]);

            On.RoR2.CrocoDamageTypeController.GetDamageType += CrocoDamageTypeController_GetDamageType;
            On.RoR2.GlobalEventManager.OnHitEnemy += GlobalEventManager_OnHitEnemy;
            On.RoR2.DotController.AddDot += DotController_AddDot;

            // The major overlay follows buffs[0], the running DoT, and the minor overlay follows
            // buffs[1], the stacks, so a victim can show both at once.
            SpikestripVisuals.RegisterOverlayMaterial(deepRotMajor, (characterModel) => {
                return characterModel.body.HasBuff(scriptableObject.buffs[0]);
            });
            SpikestripVisuals.RegisterOverlayMaterial(deepRotMinor, (characterModel) => {
                return characterModel.body.HasBuff(scriptableObject.buffs[1]);
            });

            SpikestripVisuals.RegisterTemporaryVFX(scriptableObject.MiscGameObjects[0], (characterBody) => { return characterBody.bestFitRadius; }, (characterBody) =>
            {
                return characterBody.HasBuff(scriptableObject.buffs[0]);
            }, "Head");

            // The mild fog shows only while there are stacks and no DoT. Once buffs[0] is present,
            // the head effect above replaces it.
            SpikestripVisuals.RegisterTemporaryVFX(LegacyLoad<GameObject>("Prefabs/TemporaryVisualEffects/VoidFogMildEffect"), (characterBody) => { return characterBody.bestFitRadius; }, (characterBody) =>
            {
                return characterBody.HasBuff(scriptableObject.buffs[1]) && !characterBody.HasBuff(scriptableObject.buffs[0]);
            }, "");

            base.Init();



            RecalculateStatsAPI.GetStatCoefficients += RecalculateStatsAPI_GetStatCoefficients;
        }

        /// <summary>
        /// Each buffs[1] stack adds 0.3 to the cooldown multiplier and 0.1 to the move speed
        /// reduction, and removes 0.1 from attack speed. For example, four stacks give +1.2, +0.4
        /// and -0.4. With zero stacks, nothing changes.
        /// </summary>
        private void RecalculateStatsAPI_GetStatCoefficients(CharacterBody sender, RecalculateStatsAPI.StatHookEventArgs args)
        {
            int stacks = sender.GetBuffCount(scriptableObject.buffs[1]);
            if(stacks > 0)
            {
                args.cooldownMultAdd += stacks * 0.3f;
                args.attackSpeedMultAdd -= stacks * 0.1f;
                args.moveSpeedReductionMultAdd += stacks * 0.1f;
            }
        }

        /// <summary>
        /// The original runs first so the new stack exists, and the last entry of dotStackList is
        /// treated as the stack just added. For this DoT, the tick damage becomes at least 2.5% of
        /// full combined health per second times the interval. A 1000-health victim gets at least
        /// about 8.3 per tick, so roughly 25 per second.
        /// </summary>
        private void DotController_AddDot(On.RoR2.DotController.orig_AddDot orig, DotController self, GameObject attackerObject, float duration, DotIndex dotIndex, float damageMultiplier, uint? maxStacksFromAttacker, float? totalDamage, DotIndex? preUpgradeDotIndex)
        {
            orig.Invoke(self, attackerObject, duration, dotIndex, damageMultiplier, maxStacksFromAttacker, totalDamage, preUpgradeDotIndex);
            DotStack dot = self.dotStackList[self.dotStackList.Count - 1];
            if (dot.dotIndex == deepRotDOT)
            {
                dot.damage = Mathf.Max(self.victimBody.healthComponent.fullCombinedHealth / 100 * 2.5f * dot.dotDef.interval, dot.damage);
            }

        }

        /// <summary>
        /// This requires both marker flags, a positive proc coefficient, an unrejected hit, an
        /// attacker, and a victim with a CharacterBody.
        /// </summary>
        private void GlobalEventManager_OnHitEnemy(On.RoR2.GlobalEventManager.orig_OnHitEnemy orig, GlobalEventManager self, DamageInfo damageInfo, GameObject victim)
        {
            if ((damageInfo.damageType & (DamageType.WeakOnHit | DamageType.AOE)) == (DamageType.WeakOnHit | DamageType.AOE) && damageInfo.procCoefficient > 0f && !damageInfo.rejected && damageInfo.attacker && victim.GetComponent<CharacterBody>())
            {
                CrocoDamageTypeController damageTypeController = damageInfo.attacker.GetComponent<CrocoDamageTypeController>();
                if (damageTypeController && damageTypeController.passiveSkillSlot.skillNameToken == "SPIKESTRIPSKILL_DEEPROT_NAME")
                {
                    // The marker flags are cleared before orig runs at the end, so the original
                    // on-hit logic does not handle them as ordinary WeakOnHit and AOE damage.
                    damageInfo.damageType &= ~(DamageType.WeakOnHit | DamageType.AOE);
                    CharacterBody body = victim.GetComponent<CharacterBody>();
                    // With no DoT running, each hit adds a 12s stack, and the fifth stack and any
                    // later one start a 20s DoT. The DoT brings buffs[0], so the next hits take
                    // the else branch.
                    if (!body.HasBuff(scriptableObject.buffs[0]))
                    {
                        body.AddTimedBuff(scriptableObject.buffs[1], 12);
                        body.RecalculateStats();
                        if (body.GetBuffCount(scriptableObject.buffs[1]) >= 5)
                        {
                            Util.PlaySound("Play_acrid_m2_bite_hit", victim);
                            DotController.InflictDot(victim, damageInfo.attacker, deepRotDOT, 20f, 1f);
                        }
                    }
                    else
                    {
                        // Setting maxStacks to the current count stops the stack count from rising
                        // while the DoT runs.
                        body.AddTimedBuff(scriptableObject.buffs[1], 12, body.GetBuffCount(scriptableObject.buffs[1]));
                        body.RecalculateStats();
                    }
                }
            }
            orig.Invoke(self, damageInfo, victim);
        }

        /// <summary>
        /// The marker pair is returned only when the passive slot holds this skill's definition.
        /// Any other passive gets the original result.
        /// </summary>
        private DamageType CrocoDamageTypeController_GetDamageType(On.RoR2.CrocoDamageTypeController.orig_GetDamageType orig, CrocoDamageTypeController self)
        {
            if (self.passiveSkillSlot.skillDef == scriptableObject.SkillDefinition)
            {
                //soulrotting
                return DamageType.WeakOnHit | DamageType.AOE;
            }
            return orig.Invoke(self);
        }
    }
}

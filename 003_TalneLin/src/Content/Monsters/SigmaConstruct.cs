/*
 * Registers the Sigma Construct monster from the SSEnemyBaseSO stored under its display name. Init
 * registers language tokens, skills, effects, projectiles, buffs, the log unlock and four entity
 * states. It also fills static fields of SigmaBeam and Burrow and adds the monster to three
 * stages. The override methods take the spawn card, director-card values and prefabs from the same
 * asset and add five more stages. The stat hook gives bodies holding the asset's first buff extra
 * armor.
 */
using HG;
using R2API;
using RoR2;
using UnityEngine;
using DralaTo;
using TalneLin.Core;
using R2API.AddressReferencedAssets;
using RoR2.Skills;
using TalneLin.Content.Monsters.States;

namespace TalneLin.Content.Monsters
{
    public class SigmaConstruct : SpikestripMonsterBase<SigmaConstruct>
    {
        public SSEnemyBaseSO scriptableObject;
        public override string MonsterName
        {
            get
            {
                return "Sigma Construct";
            }
        }
        public override void Init()
        {
            // The dictionary indexer throws when no entry matches MonsterName. The overrides below
            // all read scriptableObject, so it is assigned before base.Init.
            scriptableObject = SyneRelPlugin.enemyBaseScriptableObjects[MonsterName];
            base.Init();

            LanguageAPI.Add("CHARACTER_SIGMACONSTRUCT_NAME", "Sigma Construct");
            LanguageAPI.Add("CHARACTER_SIGMACONSTRUCT_SUBTITLE", "Horde of Many");
            LanguageAPI.Add("CHARACTER_SIGMACONSTRUCT_LORE", "========================================\r\n<style=cMono>====   MyBabel Machine Translator   ====\r\n====    [Version 12.45.1.009 ]   ======\r\n========================================\r\nTraining… <100000000 cycles>\r\nTraining… <100000000 cycles>\r\nTraining... <100000000 cycles>\r\nTraining... <104819 cycles>\r\nComplete!\r\nDisplay result? Y/N\r\nY\r\n========================================</style>\r\n\r\nDETECTING LOW ENERGY SIGNAL FROM NEARBY QUADRANT.\r\n\r\nDETECTING UHF COMMUNICATIONS FROM NEARBY QUADRANT.\r\n\r\nOPENING LINE. UNITS UNKNOWN\r\n\r\nMAKING NOTE OF POTENTIAL HOSTILE.\r\n\r\nLISTENING\r\n\r\nVERIFYING HISTORY SLATES\r\n\r\nUNBELIEVABLE\r\n\r\nDESERVED\r\n\r\nLINE CLOSED");
            LanguageAPI.Add("UNLOCKABLE_LOG_SIGMACONSTRUCT", "Monster Log: Sigma Construct");
            // Each loop copies one asset array into its content list, so every array on the asset
            // must be non-null.
            foreach (SkillFamily skillFamily in scriptableObject.SkillFamilies)
            {
                skillFamilyContent.Add(skillFamily);
            }
            foreach (SkillDef skillDef in scriptableObject.Skills)
            {
                skillDefContent.Add(skillDef);
            }
            foreach (GameObject effect in scriptableObject.Effects)
            {
                effectDefContent.Add(new EffectDef(effect));
            }
            foreach (GameObject projectile in scriptableObject.Projectiles)
            {
                projectilePrefabContent.Add(projectile);
            }
            foreach (BuffDef buffDef in scriptableObject.Buffs)
            {
                buffDefContent.Add(buffDef);
            }
            // The log unlock is registered next to the LanguageAPI token
            // UNLOCKABLE_LOG_SIGMACONSTRUCT added above.
            unlockableDefContent.Add(scriptableObject.logUnlock);
            entityStateTypeContent.Add(typeof(SigmaBeam));
            entityStateTypeContent.Add(typeof(Burrow));
            entityStateTypeContent.Add(typeof(Closed));
            entityStateTypeContent.Add(typeof(Opened));

            // Index 0 requires MiscGameObjects to hold at least one element. The effect fields
            // below are static, so every SigmaBeam instance shares them.
            SigmaBeam.laserEffect = scriptableObject.MiscGameObjects[0];
            SigmaBeam.muzzleFlashEffect = AddressablesLoad<GameObject>("291e246b4f79c9e40901a4ecb7a1d543");
            SigmaBeam.hitEffectPrefab = AddressablesLoad<GameObject>("75a9cf01972ef924d9c434318a2b4483");
            SigmaBeam.loopSoundDef = AddressablesLoad<RoR2.Audio.LoopSoundDef>("a4aab1b77369a9b418fd2e6e6a3a856a");
            // Effects[0] is both registered as an EffectDef above and used by Burrow, so the order
            // of the asset's Effects array matters.
            Burrow.effect = scriptableObject.Effects[0];
            // OnValidate is called directly here rather than left to the editor.
            BodyPrefab.GetComponentInChildren<HurtBoxGroup>().OnValidate();

            this.AddMonster(instance.scriptableObject.CharacterCategory, "FBLScene");
            this.AddMonster(instance.scriptableObject.CharacterCategory, "forgottenhaven");
            // The third stage name is built by CommonStages.Simulacrum from "skymeadow", so
            // "skymeadow" is also added separately in ModifyDirectorCardAndAddInteractable.
            this.AddMonster(instance.scriptableObject.CharacterCategory, CommonStages.Simulacrum("skymeadow"));
        }

        /// <summary>
        /// base.ModifySpawnCard runs first, then its card is replaced by the asset's card.
        /// </summary>
        public override void ModifySpawnCard()
        {
            base.ModifySpawnCard();
            CharacterSpawnCard = scriptableObject.CharacterSpawnCard;
        }

        /// <summary>
        /// The base card is built first, then weight, spawn distance and minimum stage completions
        /// are overwritten from the asset. preventOverhead is set to false.
        /// </summary>
        public override void ModifyDirectorCardAndAddInteractable()
        {
            base.ModifyDirectorCardAndAddInteractable();
            DirectorCard.selectionWeight = scriptableObject.SelectionWeight;
            DirectorCard.preventOverhead = false;
            DirectorCard.spawnDistance = scriptableObject.spawnDistance;
            DirectorCard.minimumStageCompletions = scriptableObject.MinimumStageCompletion;
            this.AddMonster(scriptableObject.CharacterCategory, "golemplains");
            this.AddMonster(scriptableObject.CharacterCategory, "golemplains2");
            this.AddMonster(scriptableObject.CharacterCategory, "sulfurpools");
            this.AddMonster(scriptableObject.CharacterCategory, "arena");
            this.AddMonster(scriptableObject.CharacterCategory, "skymeadow");
        }


        /// <summary>
        /// Both prefabs come straight from the asset. The body's model must carry a ModelLocator
        /// whose modelTransform holds a CharacterModel, or the display-rule assignment throws.
        /// </summary>
        public override void AssignPrefab()
        {
            BodyPrefab = scriptableObject.CharacterBody;
            MasterPrefab = scriptableObject.CharacterMaster;
            BodyPrefab.GetComponent<ModelLocator>().modelTransform.GetComponent<CharacterModel>().itemDisplayRuleSet = SigmaConstructItemDisplays.RegisterDisplays();
        }
        public override void SetHooks()
        {
            RecalculateStatsAPI.GetStatCoefficients += RecalculateStatsAPI_GetStatCoefficients;
        }

        /// <summary>
        /// Runs on every stat recalculation. A body holding Buffs[0] gets a flat 400 added to its
        /// armor, and any other body is left as is.
        /// </summary>
        private void RecalculateStatsAPI_GetStatCoefficients(CharacterBody sender, RecalculateStatsAPI.StatHookEventArgs args)
        {
            if (sender.HasBuff(scriptableObject.Buffs[0]))
            {
                args.armorAdd += 400;
            }
        }
    }
}

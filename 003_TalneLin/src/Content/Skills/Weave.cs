/*
 * Registers the Weave skill. Init loads its asset entry by name, then adds its effect definitions,
 * one buff and the Entangled keyword text before the shared base setup runs. FireWeave is its only
 * listed entity state.
 */
using EntityStates;
using DralaTo;
using KinematicCharacterController;
using TalneLin.Core;
using R2API;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.Skills;
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Content.Skills
{
    public class Weave : SpikestripVoidAltSkillsBase<Weave>
    {
        public static GameObject muzzleFlashEffect;
        /// <summary>
        /// Init fills this, and the properties and GetSkillDef read it, so none of them can be used
        /// before Init has run.
        /// </summary>
        public static SSSkillBaseSO scriptableObject;
        public override string SkillName => "「Weave」";
        public override string SkillDescription => scriptableObject.Description;
        public override string SkillToken => scriptableObject.SkillToken;
        public override string PrerequisiteIdentifier => scriptableObject.PrerequisiteIdentifier;
        public override string CharacterName => scriptableObject.CharacterName;
        public override string AchievementName => scriptableObject.AchievementName;
        public override Sprite SkillIcon => scriptableObject.SkillIcon;
        public override GameObject OwnerBodyPrefab => LegacyLoad<GameObject>(scriptableObject.OwnerBodyPath);
        public override SkillFamily[] SkillFamilies => new[] { LegacyLoad<SkillFamily>(scriptableObject.SkillFamilyPath) };
        public override System.Type[] EntityStateTypes => new System.Type[] { typeof(States.FireWeave) };
        public override SkillDef GetSkillDef()
        {
            return scriptableObject.SkillDefinition;
        }

        public override void Init()
        {
            SyneRelPlugin.skillBaseScriptableObjects.TryGetValue(SkillName, out scriptableObject);

            // Each effect prefab is wrapped in an EffectDef and added to the shared content list
            // so EffectManager can spawn it.
            foreach (GameObject effect in scriptableObject.Effects)
            {
                SpikestripContentBase.effectDefContent.Add(new EffectDef(effect));
            }

            SpikestripContentBase.buffDefContent.Add(scriptableObject.buffs[0]);

            LanguageAPI.Add("KEYWORD_ENTANGLE", "<style=cKeywordName>Entangled</style><style=cSub> enemies suffer <style=cIsVoid>50% base damage</style> when an ally is hit by this attack.</style>");
            // The base setup runs last, after the asset entry, effects and buff are in place.
            base.Init();
        }
    }
}

/*
 * Sets up a Railgunner secondary skill. Init loads its asset entry by name, adds text, registers
 * extra skill definitions, and builds recoloured copies of the scope and reload UI plus a
 * 40-degree camera used by WindUpScopeTorpor. A CharacterBody Awake hook gives Railgunner bodies a
 * skill-activation handler. When the secondary holds this skill, activating a skill without
 * holding the secondary key takes 1.5s off its cooldown.
 */
using EntityStates;
using EntityStates.Railgunner.Scope;
using DralaTo;
using JetBrains.Annotations;
using MonoMod.Cil;
using On.RoR2.UI;
using TalneLin.Content.Skills.States;
using TalneLin.Core;
using R2API;
using R2API.Networking.Interfaces;
using RoR2;
using RoR2.Skills;
using System;
using UnityEngine;

namespace TalneLin.Content.Skills

{
    public class Torpor : SpikestripVoidAltSkillsBase<Torpor>
    {
        public static GameObject muzzleFlashEffect;
        public static SSSkillBaseSO scriptableObject;
        public static GameObject scopeOverlayPrefab;
        public static GameObject reloadOverlayPrefab;
        public static GameObject overrideCrosshair;
        public static CharacterCameraParams cameraParams;
        public override string SkillName => "「Torpor」";
        public override string SkillDescription => scriptableObject.Description;
        public override string SkillToken => scriptableObject.SkillToken;
        public override string PrerequisiteIdentifier => scriptableObject.PrerequisiteIdentifier;
        public override string CharacterName => scriptableObject.CharacterName;
        public override string AchievementName => scriptableObject.AchievementName;
        public override Sprite SkillIcon => scriptableObject.SkillIcon;
        public override GameObject OwnerBodyPrefab => LegacyLoad<GameObject>(scriptableObject.OwnerBodyPath);
        public override SkillFamily[] SkillFamilies => new[] { LegacyLoad<SkillFamily>(scriptableObject.SkillFamilyPath) };
        public override Type[] EntityStateTypes => new Type[] { typeof(WindUpScopeTorpor), typeof(WindDownScopeTorpor), typeof(ActiveScopeTorpor), typeof(FireSnipeTorpor), typeof(ReloadingAgressive)  };
        public override SkillDef GetSkillDef()
        {
            return scriptableObject.SkillDefinition;
        }

        public override void Init()
        {
            SyneRelPlugin.skillBaseScriptableObjects.TryGetValue(SkillName, out scriptableObject);

            LanguageAPI.Add("RAILGUNNER_AGRESSIVE_RELOAD_NAME", "Agressive Reload");
            LanguageAPI.Add("RAILGUNNER_AGRESSIVE_RELOAD_DESC", "Time your reload to <style=cIsVoid>fire repeatedly</style>.");
            LanguageAPI.Add("RAILGUNNER_SNIPE_TORPOR_NAME", "Fire 「Torpor」");
            LanguageAPI.Add("RAILGUNNER_SNIPE_TORPOR_DESC", "Fire a shot with your piercing <style=cIsVoid>2500% damage</style> plasma railgun.");

            LanguageAPI.Add("KEYWORD_DORMANT", "<style=cKeywordName>Dormant</style><style=cSub>Using other skills <style=cIsVoid>reduces</style> this skill's cooldown by <style=cIsVoid>1.5s</style>.");
            LanguageAPI.Add("KEYWORD_AGRESSIVE_RELOAD", "<style=cKeywordName>Aggressive Reload</style><style=cSub><style=cSub>Reload your railgun after firing. Executing a  <style=cIsVoid>perfect reload</style> immediately fires <style=cIsVoid>「Torpor」</style> again.");

            //flavor
            LanguageAPI.Add("RAILGUNNER_FLAVOR_SCOPETORPOR", "??? MODULE AWAKE.");

            // Each extra skill definition from the asset entry is added to the shared content
            // list.
            foreach (SkillDef skillDef in scriptableObject.MiscSkillDefs)
            {
                SpikestripContentBase.skillDefContent.Add(skillDef);
            }
            // InstantiateClone, with false so the copy is not network-registered, returns a copy
            // to edit. Child 1's tint and child 0's target visualizer depend on the original
            // prefab's child order.
            scopeOverlayPrefab = PrefabAPI.InstantiateClone(AddressablesLoad<GameObject>("db5a0c21c1f689c4292ae5e292fd4f0e"), "TorporScopeOverlay", false);
            scopeOverlayPrefab.transform.GetChild(1).GetComponent<UnityEngine.UI.RawImage>().color = new Color32(19, 4, 10, 150);
            scopeOverlayPrefab.transform.GetChild(0).GetComponent<RoR2.UI.SniperTargetViewer>().visualizerPrefab = scriptableObject.MiscGameObjects[0];
            reloadOverlayPrefab = PrefabAPI.InstantiateClone(AddressablesLoad<GameObject>("6d0dc1abdc7493b4d8875a220e487de4"), "TorporReloadUI", false);
            // Inactive images are included. The eight colours are applied by position in that
            // order, so the prefab needs at least eight Image components.
            UnityEngine.UI.Image[] images = reloadOverlayPrefab.GetComponentsInChildren<UnityEngine.UI.Image>(true);
            images[0].color = new Color32(57, 59, 118, 110);
            images[1].color = new Color32(32, 11, 34, 197);
            images[2].color = new Color32(148, 153, 255, 255);
            images[3].color = new Color32(125, 16, 85, 255);
            images[4].color = new Color32(207, 76, 202, 166);
            images[5].color = new Color32(174, 136, 255, 255);
            images[6].color = new Color32(251, 220, 255, 255);
            images[7].color = new Color32(219, 55, 177, 255);
            overrideCrosshair = scriptableObject.MiscGameObjects[1];
            // The camera params are a copy, so setting the field of view to 40 leaves the loaded
            // asset unchanged.
            cameraParams = UnityEngine.Object.Instantiate(AddressablesLoad<CharacterCameraParams>("3c56c5a9e0a16c345b3aa02c048553f9"));
            cameraParams.data.fov.value = 40;
            On.RoR2.CharacterBody.Awake += CharacterBody_Awake;
            base.Init();

            
        }

        /// <summary>
        /// The original Awake runs first. The handler is then attached only to bodies whose base
        /// name token is the Railgunner's.
        /// </summary>
        public void CharacterBody_Awake(On.RoR2.CharacterBody.orig_Awake orig, CharacterBody self)
        {
            orig.Invoke(self);
            if (self.baseNameToken == "RAILGUNNER_BODY_NAME")
            {
                self.onSkillActivatedAuthority += CharacterBody_onSkillActivatedAuthority;
            }
        }

        /// <summary>
        /// This runs for any skill the body activates. If the secondary holds this skill (matched
        /// by skillName) and skill2 is not down, or there is no input bank, the secondary recharges
        /// 1.5s. For example, 8s remaining becomes 6.5s.
        /// </summary>
        public void CharacterBody_onSkillActivatedAuthority([NotNull] GenericSkill activatedSkill)
        {
            SkillLocator skillLocator = activatedSkill.GetComponent<SkillLocator>();
            if (skillLocator && skillLocator.secondary && skillLocator.secondary.skillDef.skillName == this.SkillDef.skillName)
            {
                InputBankTest inputBank = activatedSkill.GetComponent<InputBankTest>();
                if (!inputBank || !inputBank.skill2.down)
                {
                    skillLocator.secondary.RunRecharge(1.5f);
                }
            }
        }
    }
}

/*
 * Extends the alternate-skill base with an unlock earned by escaping the Planetarium or clearing
 * wave 50 of Simulacrum as the owner character. Init creates the unlockable before the base runs,
 * builds the matching achievement and its text, and hooks three UI paths. Those hooks tint this
 * skill's name and tooltip with a shared purple void color in character select, in the loadout
 * panel and on in-game skill icons.
 */
using R2API;
using RoR2;
using RoR2.Achievements;
using RoR2.Skills;
using RoR2.UI;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace DralaTo
{
    public abstract class SpikestripVoidAltSkillsBase<T> : SpikestripAltSkillsBase<T> where T : SpikestripVoidAltSkillsBase<T>
    {
        /// <summary>
        /// the prerequisite achievement identifier. used to upgrade the achievement
        /// </summary>
        public abstract String PrerequisiteIdentifier { get; }

        /// <summary>
        /// used for the language token for void achievement name
        /// </summary>
        public abstract String CharacterName { get; }

        /// <summary>
        /// used for the language token for the void achievement tier 2 name
        /// </summary>
        public abstract String AchievementName { get; }

        public override String ConfigSection => "Alternate Skills";

        public override String ConfigName => SkillName;

        public virtual String ChildLocatorString { get; }

        /// <summary>
        /// A single static color shared by every void skill subclass.
        /// </summary>
        public static Color voidSkillColor = SpikestripContentBase.ColorRGB(176f, 72f, 214f, 1f);

        public UnlockableDef VoidUnlockableDef;
        public AchievementDef VoidAchievementDef;
        /// <summary>
        /// Overrides the base's unlockable, so each variant the base appends and its expansion
        /// mapping refer to this def.
        /// </summary>
        public override UnlockableDef UnlockableDef => VoidUnlockableDef;

        /// <summary>
        /// The client-side achievement. Its required body comes from the owning subclass's
        /// instance, and while that body requirement is met it listens for game over and turns on
        /// server tracking.
        /// </summary>
        public class SpecificVoidEndingAchievement<A> : BaseAchievement where A : SpikestripVoidAltSkillsBase<A>
        {
            public override BodyIndex LookUpRequiredBodyIndex()
            {
                return BodyCatalog.FindBodyIndex(SpikestripContentBase<A>.instance.OwnerBodyPrefab);
            }

            public override void OnBodyRequirementMet()
            {
                base.OnBodyRequirementMet();
                base.SetServerTracked(true);
                Run.onClientGameOverGlobal += OnClientGameOverGlobal;
            }

            /// <summary>
            /// Unhooks before calling the base, the mirror of the order used in
            /// OnBodyRequirementMet.
            /// </summary>
            public override void OnBodyRequirementBroken()
            {
                Run.onClientGameOverGlobal -= OnClientGameOverGlobal;
                base.SetServerTracked(false);
                base.OnBodyRequirementBroken();
            }

            private void OnClientGameOverGlobal(Run run, RunReport runReport)
            {
                // A report with no ending is ignored, and only the void ending grants the
                // achievement.
                if (!runReport.gameEnding)
                {
                    return;
                }

                if (runReport.gameEnding == DLC1Content.GameEndings.VoidEnding)
                {
                    base.Grant();
                }
            }

            /// <summary>
            /// The server tracker that covers the Simulacrum route, checked each time all enemies
            /// in a wave are defeated.
            /// </summary>
            public class SpecificCompleteWave50ServerAchievement : BaseServerAchievement
            {
                public override void OnInstall()
                {
                    base.OnInstall();
                    InfiniteTowerRun.onAllEnemiesDefeatedServer += OnAllEnemiesDefeatedServer;
                }

                public override void OnUninstall()
                {
                    InfiniteTowerRun.onAllEnemiesDefeatedServer -= OnAllEnemiesDefeatedServer;
                    base.OnUninstall();
                }

                private void OnAllEnemiesDefeatedServer(InfiniteTowerWaveController waveController)
                {
                    InfiniteTowerRun infiniteTowerRun = Run.instance as InfiniteTowerRun;
                    // The wave index is compared after the wave is cleared, so clearing wave 49
                    // does nothing and wave 50 or later grants the achievement. Any other run type
                    // is ignored.
                    if (infiniteTowerRun && infiniteTowerRun.waveIndex >= 50)
                    {
                        base.Grant();
                    }
                }
            }
        }

        /// <summary>
        /// The unlockable must exist before base.Init, because the base reads UnlockableDef when
        /// building variants. Its fields are filled afterwards because they need the SkillDef
        /// tokens that base.Init sets.
        /// </summary>
        public override void Init()
        {
            VoidUnlockableDef = ScriptableObject.CreateInstance<UnlockableDef>();

            base.Init();

            // A CharacterName of "Knight" gives "SpikestripKnightDefeatVoid" and the token
            // "ACHIEVEMENT_SPIKESTRIPKNIGHTDEFEATVOID_NAME".
            String voidAchievementName = "Spikestrip" + CharacterName + "DefeatVoid";
            String achievementNameToken = "ACHIEVEMENT_" + voidAchievementName.ToUpper() + "_NAME";
            String achievementDescriptionToken = "ACHIEVEMENT_" + voidAchievementName.ToUpper() + "_DESCRIPTION";

            // This name is reused as the achievement's reward identifier below, which is what
            // links the achievement to the unlockable.
            VoidUnlockableDef.cachedName = "SpikestripSkills." + CharacterName + "." + SkillName;
            VoidUnlockableDef.achievementIcon = null;
            VoidUnlockableDef.nameToken = SkillDef.skillNameToken;
            VoidUnlockableDef.displayModelPrefab = nullModel;
            VoidUnlockableDef.achievementIcon = SkillIcon;

            // The lambdas capture the token strings and resolve them each time they are called, so
            // they follow the current language.
            VoidUnlockableDef.getHowToUnlockString = () =>
            {
                return Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", Language.GetString(achievementNameToken), Language.GetString(achievementDescriptionToken));
            };
            VoidUnlockableDef.getUnlockedString = () =>
            {
                return Language.GetStringFormatted("UNLOCKED_FORMAT", Language.GetString(achievementNameToken), Language.GetString(achievementDescriptionToken));
            };
            unlockableDefContent.Add(VoidUnlockableDef);

            // Closing over T makes the achievement and its server tracker look up this subclass's
            // own owner body.
            VoidAchievementDef = new AchievementDef()
            {
                identifier = voidAchievementName,
                unlockableRewardIdentifier = VoidUnlockableDef.cachedName,
                prerequisiteAchievementIdentifier = PrerequisiteIdentifier,
                nameToken = achievementNameToken,
                descriptionToken = achievementDescriptionToken,
                type = typeof(SpecificVoidEndingAchievement<T>),
                serverTrackerType = typeof(SpecificVoidEndingAchievement<T>.SpecificCompleteWave50ServerAchievement),
                achievedIcon = SkillIcon
            };

            UnlockableAPI.AddAchievement(VoidAchievementDef);

            LanguageAPI.Add(achievementNameToken, CharacterName + ": " + AchievementName);
            LanguageAPI.Add(achievementDescriptionToken, "As " + CharacterName + ", escape the Planetarium or complete wave 50 in Simulacrum.");

            On.RoR2.UI.CharacterSelectController.RebuildLocal += CharacterSelectController_RebuildLocal;
            On.RoR2.UI.SkillIcon.Update += SkillIcon_Update;
            On.RoR2.UI.LoadoutPanelController.Row.AddButton += Row_AddButton;
        }

        /// <summary>
        /// The skill strips carry no direct reference to a skill, so a strip is matched by its
        /// localized name and description text both equaling this skill's.
        /// </summary>
        private void CharacterSelectController_RebuildLocal(On.RoR2.UI.CharacterSelectController.orig_RebuildLocal orig, CharacterSelectController self)
        {
            orig.Invoke(self);

            for (int i = 0; i < self.skillStripAllocator.elements.Count; i++)
            {
                RectTransform skillStrip = self.skillStripAllocator.elements[i];
                if (skillStrip)
                {
                    HGTextMeshProUGUI nameLabel = skillStrip.Find("Inner/SkillDescriptionPanel/SkillName").GetComponent<HGTextMeshProUGUI>();
                    HGTextMeshProUGUI descriptionLabel = skillStrip.Find("Inner/SkillDescriptionPanel/SkillDescription").GetComponent<HGTextMeshProUGUI>();
                    if (nameLabel.text == Language.GetString(SkillDef.skillNameToken) && descriptionLabel.text == Language.GetString(SkillDef.skillDescriptionToken))
                    {
                        nameLabel.color = voidSkillColor;
                    }
                }
            }
        }

        /// <summary>
        /// Caps the HSV value at 0.7 so the tooltip title is a darker shade of the void color. Hue
        /// and saturation are kept.
        /// </summary>
        private void SkillIcon_Update(On.RoR2.UI.SkillIcon.orig_Update orig, SkillIcon self)
        {
            orig.Invoke(self);

            if (self.targetSkill && self.targetSkill.skillDef == SkillDef && self.tooltipProvider)
            {
                Color.RGBToHSV(voidSkillColor, out float H, out float S, out float V);
                V = V > 0.7f ? 0.7f : V;
                Color newColor = Color.HSVToRGB(H, S, V);
                self.tooltipProvider.titleColor = newColor;
            }
        }

        /// <summary>
        /// The tooltip color is replaced before the original builds the button, so only the button
        /// whose title token is this skill's name gets the void color.
        /// </summary>
        private void Row_AddButton(On.RoR2.UI.LoadoutPanelController.Row.orig_AddButton orig, System.Object self,
            LoadoutPanelController owner, Sprite icon, String titleToken, String bodyToken, Color tooltipColor,
            UnityEngine.Events.UnityAction callback, String unlockableName, ViewablesCatalog.Node viewableNode, Boolean isWIP)
        {
            if (titleToken == SkillDef.skillNameToken)
            {
                tooltipColor = voidSkillColor;
            }

            orig.Invoke(self, owner, icon, titleToken, bodyToken, tooltipColor, callback, unlockableName, viewableNode, isWIP);
        }
    }
}

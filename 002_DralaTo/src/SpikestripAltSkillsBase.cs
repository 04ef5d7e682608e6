/*
 * Registers one alternate skill: it builds a SkillDef from the subclass's abstract members, gives
 * it generated language tokens, appends it as a new variant to each listed skill family, and
 * queues its entity state types for registration. When a required expansion is set, it also hooks
 * several game events. These hooks treat the variant as locked, and move players off it, whenever
 * the expansion is not both active in the current rulebook and owned by the local user.
 * BodyCatalog_Init records which slots on the owner body use the affected families, and
 * EnforceExpansionResets uses those records to put the selection back to the family default.
 * Row_FromSkillSlot attaches LockSkillFromExpansion to the matching loadout buttons, and that
 * component greys a button out and restores it as the check flips.
 */
using R2API;
using RoR2;
using RoR2.EntitlementManagement;
using RoR2.ExpansionManagement;
using RoR2.Skills;
using RoR2.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace DralaTo
{
    /// <summary>
    /// The self-referencing constraint ties each subclass to its own SpikestripContentBase&lt;T&gt;
    /// statics, which is how the void subclass reaches SpikestripContentBase&lt;A&gt;.instance.
    /// </summary>
    public abstract class SpikestripAltSkillsBase<T> : SpikestripContentBase<T> where T : SpikestripAltSkillsBase<T>
    {
        /// <summary>
        /// will be populated as a SkillDef. alt skils should also inherit from EntityStates.SkillState for proper class overrides based on these variables
        /// you do need to create an Unlockable, Achievement, and an EntityState class while inheriting from this class
        /// </summary>
        public SkillDef SkillDef;

        /// <summary>
        /// ie, "Boom Impact"
        /// </summary>
        public abstract String SkillName { get; }

        /// <summary>
        /// description of the skill
        /// </summary>
        public abstract String SkillDescription { get; }

        /// <summary>
        /// used to create the language token tied to the skill. make sure its uppercased and has no spaces
        /// </summary>
        public abstract String SkillToken { get; }

        /// <summary>
        /// the icon of the skill btw
        /// </summary>
        public abstract Sprite SkillIcon { get; }

        /// <summary>
        /// actual owner of the skill. ie, the c25 boombox skills should use BaseC25BoomboxBody
        /// </summary>
        public abstract GameObject OwnerBodyPrefab { get; }

        /// <summary>
        /// what skill families to add the skill to. ie, c25 boombox would add its skill to its secondary and special
        /// </summary>
        public abstract SkillFamily[] SkillFamilies { get; }

        /// <summary>
        /// what types of states to make the skill use
        /// </summary>
        public abstract Type[] EntityStateTypes { get; }

        /// <summary>
        /// a unlockable for this specific alt skill. if this is filled out, it will require the required expansion to unlock
        /// </summary>
        public virtual UnlockableDef UnlockableDef { get; } = null;

        /// <summary>
        /// One record per slot on the owner body whose family received this skill. BodyCatalog_Init
        /// fills these records and EnforceExpansionResets reads them.
        /// </summary>
        public struct SkillResetInfo
        {
            /// <summary>
            /// This is the position in OwnerBodyPrefab.GetComponents&lt;GenericSkill&gt;(), and it
            /// is later used as the loadout and prefab slot index.
            /// </summary>
            public Int32 skillSlotIndex;
            public BodyIndex bodyIndex;
            /// <summary>
            /// This is the family's default captured when the body catalog is built, and a
            /// selection of this skill is reset to it.
            /// </summary>
            public UInt32 defaultVariantIndex;
        }

        /// <summary>
        /// Starts empty and is filled only by the BodyCatalog.Init hook, so EnforceExpansionResets
        /// changes nothing when no expansion is required.
        /// </summary>
        public List<SkillResetInfo> skillResetInfos = new List<SkillResetInfo>();

        /// <summary>
        /// creates a SkillDef for this character, and does some expansion stuff too
        /// </summary>
        public abstract SkillDef GetSkillDef();

        public override String ConfigSection => "Alternate Skills";

        public override String ConfigName => SkillName;

        /// <summary>
        /// GetSkillDef must run before the token and icon assignments, because everything below
        /// writes into the def it returns.
        /// </summary>
        public override void Init()
        {
            base.Init();

            SkillDef = GetSkillDef();

            // For a SkillToken of "BOOMIMPACT" this gives "SPIKESTRIPSKILL_BOOMIMPACT", plus the
            // "_NAME" and "_DESCRIPTION" tokens below, which is why the token must be uppercase
            // with no spaces.
            SkillDef.skillName = "SPIKESTRIPSKILL_" + SkillToken;
            SkillDef.skillNameToken = "SPIKESTRIPSKILL_" + SkillToken + "_NAME";
            SkillDef.skillDescriptionToken = "SPIKESTRIPSKILL_" + SkillToken + "_DESCRIPTION";
            SkillDef.icon = SkillIcon;

            LanguageAPI.Add(SkillDef.skillNameToken, SkillName);
            LanguageAPI.Add(SkillDef.skillDescriptionToken, SkillDescription);

            // Queues the def for content registration. The variants built next refer to this same
            // object.
            skillDefContent.Add(SkillDef);

            // ArrayAppend grows the variants array by one, so the new variant lands at the old
            // length. For example, a family with two variants gets this skill at index 2.
            for (Int32 i = 0; i < SkillFamilies.Length; i++)
            {
                SkillFamily skillFamily = SkillFamilies[i];
                SkillFamily.Variant variant = new SkillFamily.Variant()
                {
                    skillDef = SkillDef,
                    unlockableDef = UnlockableDef,
                    viewableNode = new ViewablesCatalog.Node(SkillDef.skillName, false)
                };
                // Passed by ref because the append replaces the family's array reference instead
                // of editing it in place.
                HG.ArrayUtils.ArrayAppend(ref skillFamily.variants, ref variant);
            }

            for (Int32 i = 0; i < EntityStateTypes.Length; i++)
            {
                entityStateTypeContent.Add(EntityStateTypes[i]);
            }

            // Without a required expansion none of these hooks are installed, and the variant then
            // follows only the normal unlockable rules.
            if (RequiredExpansionHolder != null)
            {
                // Maps this skill's unlockable to the expansion after the original metadata pass
                // has run.
                On.RoR2.UnlockableCatalog.GenerateUnlockableMetaData += UnlockableCatalog_GenerateUnlockableMetaData;
                PreGameController.onPreGameControllerSetRuleBookGlobal += PreGameController_onPreGameControllerSetRuleBookGlobal;
                NetworkUser.onLoadoutChangedGlobal += NetworkUser_onLoadoutChangedGlobal;
                On.RoR2.Loadout.BodyLoadoutManager.BodyLoadout.IsSkillVariantLocked += BodyLoadout_IsSkillVariantLocked;
                On.RoR2.UI.LoadoutPanelController.Row.FromSkillSlot += Row_FromSkillSlot;
                // Deferred to the catalog hook because body indices only exist once BodyCatalog
                // has been built.
                On.RoR2.BodyCatalog.Init += BodyCatalog_Init;
            }
        }

        private void UnlockableCatalog_GenerateUnlockableMetaData(On.RoR2.UnlockableCatalog.orig_GenerateUnlockableMetaData orig, UnlockableDef[] unlockableDefs)
        {
            orig.Invoke(unlockableDefs);
            UnlockableCatalog.TryAddExpansionMapping(UnlockableDef, RequiredExpansionHolder);
        }

        /// <summary>
        /// Fires for any user's loadout change, but only acts when that user has a local user whose
        /// profile can be edited.
        /// </summary>
        private void NetworkUser_onLoadoutChangedGlobal(NetworkUser networkUser)
        {
            LocalUser localUser = networkUser ? networkUser.localUser : null;
            if (localUser != null)
            {
                // Prefers the lobby rulebook, then the running game's rulebook. When neither
                // exists the rulebook is null, the check fails and the loadout is reset.
                var rulebook = PreGameController.instance ? PreGameController.instance.readOnlyRuleBook : Run.instance ? Run.instance.ruleBook : null;
                var rulebookCheck = rulebook != null && rulebook.IsChoiceActive(RequiredExpansionHolder.enabledChoice);
                var localUserEntitlementTracker = EntitlementManager.localUserEntitlementTracker;
                // An expansion with no required entitlement counts as owned.
                var entitlementCheck = !RequiredExpansionHolder.requiredEntitlement
                    ? true
                    : localUserEntitlementTracker.UserHasEntitlement(localUser, RequiredExpansionHolder.requiredEntitlement);

                if (!rulebookCheck || !entitlementCheck)
                {
                    UserProfile userProfile = localUser?.userProfile;
                    if (userProfile != null)
                    {
                        EnforceExpansionResets(userProfile);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the lobby sets its rulebook, so a player who had this skill selected is moved
        /// off it as soon as the expansion is switched off or found to be unowned.
        /// </summary>
        private void PreGameController_onPreGameControllerSetRuleBookGlobal(PreGameController preGameController, RuleBook ruleBook)
        {
            LocalUser localUser = ((MPEventSystem)EventSystem.current).localUser;

            var rulebookCheck = ruleBook != null && ruleBook.IsChoiceActive(RequiredExpansionHolder.enabledChoice);
            var localUserEntitlementTracker = EntitlementManager.localUserEntitlementTracker;
            var entitlementCheck = !RequiredExpansionHolder.requiredEntitlement
                ? true
                : localUserEntitlementTracker.UserHasEntitlement(localUser, RequiredExpansionHolder.requiredEntitlement);

            // Unlike the loadout handler, this one also resets when the rulebook is null, because
            // rulebookCheck is then false.
            if ((!rulebookCheck || !entitlementCheck) && localUser != null && localUser.userProfile != null)
            {
                EnforceExpansionResets(localUser.userProfile);
            }
        }

        /// <summary>
        /// Works on a copy: it fills a fresh Loadout from the profile, changes only the recorded
        /// slots whose selection is this SkillDef, and writes the whole copy back. For example,
        /// with variants [A, B, this skill], the selected index 2 and a default of 0, the slot is
        /// set to 0.
        /// </summary>
        public void EnforceExpansionResets(UserProfile userProfile)
        {
            Loadout loadout = new Loadout();
            userProfile.CopyLoadout(loadout);

            for (Int32 i = 0; i < skillResetInfos.Count; i++)
            {
                SkillResetInfo skillResetInfo = skillResetInfos[i];
                uint skillVariant = loadout.bodyLoadoutManager.GetSkillVariant(
                        skillResetInfo.bodyIndex,
                        skillResetInfo.skillSlotIndex
                    );
                // The prefab's family for that slot is needed to turn the stored variant index
                // back into a SkillDef for comparison. A slot with no family is skipped.
                SkillFamily skillFamily = BodyCatalog.GetBodyPrefabSkillSlots(
                    skillResetInfo.bodyIndex)[skillResetInfo.skillSlotIndex].skillFamily;
                if (skillFamily && skillFamily.variants[skillVariant].skillDef == SkillDef)
                {
                    loadout.bodyLoadoutManager.SetSkillVariant(
                        skillResetInfo.bodyIndex,
                        skillResetInfo.skillSlotIndex,
                        skillResetInfo.defaultVariantIndex
                    );
                }
            }

            // The loadout is written back even when no slot changed.
            userProfile.SetLoadout(loadout);
        }

        /// <summary>
        /// After the original catalog init, scans the owner body once and records every slot whose
        /// family was given this skill.
        /// </summary>
        private void BodyCatalog_Init(On.RoR2.BodyCatalog.orig_Init orig)
        {
            orig.Invoke();

            BodyIndex bodyIndex = BodyCatalog.FindBodyIndex(OwnerBodyPrefab);
            // An owner body that is not in the catalog leaves skillResetInfos empty, so no resets
            // happen.
            if (bodyIndex == BodyIndex.None)
                return;

            GenericSkill[] genericSkills = OwnerBodyPrefab.GetComponents<GenericSkill>();
            for (Int32 i = 0; i < genericSkills.Length; i++)
            {
                GenericSkill genericSkill = genericSkills[i];

                // If a family appears twice in SkillFamilies, the same slot is recorded twice.
                // Resetting it twice has no further effect.
                for (Int32 j = 0; j < SkillFamilies.Length; j++)
                {
                    SkillFamily skillFamily = SkillFamilies[j];

                    if (genericSkill.skillFamily == skillFamily)
                    {
                        skillResetInfos.Add(
                            new SkillResetInfo() {
                                bodyIndex = bodyIndex,
                                skillSlotIndex = i,
                                defaultVariantIndex = skillFamily.defaultVariantIndex
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Runs the original row builder, then tags the button for this skill's variant with
        /// LockSkillFromExpansion.
        /// </summary>
        private object Row_FromSkillSlot(On.RoR2.UI.LoadoutPanelController.Row.orig_FromSkillSlot orig, LoadoutPanelController owner, BodyIndex bodyIndex, Int32 skillSlotIndex, GenericSkill skillSlot)
        {
            object row = orig.Invoke(owner, bodyIndex, skillSlotIndex, skillSlot);
            SkillFamily skillFamily = skillSlot.skillFamily;
            LoadoutPanelController.Row loadoutPanelRow = (LoadoutPanelController.Row)row;

            if (loadoutPanelRow != null)
            {
                // Button i is taken to belong to variant i, so the row's buttons are assumed to
                // follow the family's variant order.
                for (Int32 i = 0; i < skillFamily.variants.Length; i++)
                {
                    // Taken by ref so the variant struct is read in place and not copied.
                    ref var variant = ref skillFamily.variants[i];
                    if (variant.skillDef == SkillDef)
                    {
                        var button = (HGButton)loadoutPanelRow.buttons[i];
                        if (button)
                        {
                            var lockedSkill = button.gameObject.AddComponent<LockSkillFromExpansion>();
                            // The component reads this expansion on every frame, so it must be
                            // assigned before the component's first Update.
                            lockedSkill.requiredExpansion = RequiredExpansionHolder;
                        }
                    }
                }
            }

            return row;
        }

        /// <summary>
        /// For a slot whose selected variant is this skill, the variant counts as locked when the
        /// original says so or when the expansion is not both enabled and owned. Ownership is checked
        /// for the first local user, not for the profile that was passed in.
        /// </summary>
        private Boolean BodyLoadout_IsSkillVariantLocked(On.RoR2.Loadout.BodyLoadoutManager.BodyLoadout.orig_IsSkillVariantLocked orig, System.Object self, Int32 skillSlotIndex, UserProfile userProfile)
        {
            // The hook signature passes the body loadout as an object, so it is cast back here.
            var bodyLoadout = (Loadout.BodyLoadoutManager.BodyLoadout)self;
            var skillFamily = bodyLoadout.GetSkillFamily(skillSlotIndex);

            if (skillFamily)
            {
                uint skillVariant = bodyLoadout.GetSkillVariant(skillSlotIndex);

                if (SkillDef && skillFamily.variants[skillVariant].skillDef == SkillDef)
                {
                    var rulebook = PreGameController.instance ? PreGameController.instance.readOnlyRuleBook : (Run.instance ? Run.instance.ruleBook : null);
                    var rulebookCheck = rulebook != null && rulebook.IsChoiceActive(RequiredExpansionHolder.enabledChoice);
                    LocalUser firstLocalUser = LocalUserManager.GetFirstLocalUser();
                    var localUserEntitlementTracker = EntitlementManager.localUserEntitlementTracker;
                    var entitlementCheck = !RequiredExpansionHolder.requiredEntitlement
                        ? true
                        : localUserEntitlementTracker.UserHasEntitlement(firstLocalUser, RequiredExpansionHolder.requiredEntitlement);
                    // The original result is ORed in, so locks from the vanilla rules still apply
                    // on top of the expansion check.
                    return orig.Invoke(self, skillSlotIndex, userProfile) || !rulebookCheck || !entitlementCheck;
                }
            }

            // Variants other than this skill are left entirely to the original.
            return orig.Invoke(self, skillSlotIndex, userProfile);
        }
    }

    /// <summary>
    /// Sits on a loadout button. Start caches the button's original state, Update rechecks the
    /// expansion every frame, and RebuildButton either applies the locked look or restores the
    /// cached values whenever the state flips.
    /// </summary>
    public class LockSkillFromExpansion : MonoBehaviour
    {
        public ExpansionDef requiredExpansion;

        /// <summary>
        /// Starts false, so the first frame in which the expansion is unavailable triggers a
        /// rebuild into the locked look.
        /// </summary>
        private bool isLocked = false;

        private HGButton hgButton;

        private TooltipProvider tooltipProvider;

        private Image image;

        // cache the setup of the HGButton, TooltipProvider, and Image down below.
        private bool cachedDisableGamepadClick;
        private bool cachedDisablePointerClick;
        private string cachedHoverToken;
        private Sprite cachedIcon;
        private string cachedOverrideTitleText;
        private string cachedOverrideBodyText;
        private Color cachedTitleColor;

        /// <summary>
        /// Unity calls Start before the first Update, so the cache holds the button's own values
        /// before any rebuild can overwrite them.
        /// </summary>
        public void Start()
        {
            hgButton = GetComponent<HGButton>();
            tooltipProvider = GetComponent<TooltipProvider>();
            // Stays null when the button's target graphic is not an Image, and the icon swap is
            // then skipped.
            image = hgButton ? hgButton.targetGraphic as Image : null;

            if (hgButton)
            {
                cachedDisableGamepadClick = hgButton.disableGamepadClick;
                cachedDisablePointerClick = hgButton.disablePointerClick;
                cachedHoverToken = hgButton.hoverToken;
            }

            if (tooltipProvider)
            {
                cachedOverrideTitleText = tooltipProvider.overrideTitleText;
                cachedOverrideBodyText = tooltipProvider.overrideBodyText;
                cachedTitleColor = tooltipProvider.titleColor;
            }

            if (image)
            {
                cachedIcon = image.sprite;
            }
        }

        public void Update()
        {
            // With no expansion assigned, the button keeps its original state.
            if (!requiredExpansion)
                return;

            var rulebook = PreGameController.instance ? PreGameController.instance.readOnlyRuleBook : (Run.instance ? Run.instance.ruleBook : null);
            var rulebookCheck = rulebook != null && rulebook.IsChoiceActive(requiredExpansion.enabledChoice);

            var localUser = ((MPEventSystem)EventSystem.current).localUser;

            var localUserEntitlementTracker = EntitlementManager.localUserEntitlementTracker;
            var entitlementCheck = !requiredExpansion.requiredEntitlement
                ? true
                : localUserEntitlementTracker.UserHasEntitlement(localUser, requiredExpansion.requiredEntitlement);

            // The button counts as unlocked only when the expansion is active in the rulebook and
            // owned.
            var isUnlockedCheck = rulebookCheck && entitlementCheck;

            // Equality means the stored state disagrees with the new result. For example, isLocked
            // false and unlocked false sets isLocked to true and rebuilds, while isLocked false
            // and unlocked true leaves everything alone.
            if (isLocked == isUnlockedCheck)
            {
                isLocked = !isUnlockedCheck;
                RebuildButton();
            }
        }

        /// <summary>
        /// Builds the locked hover text on every call, but only uses it while locked. When
        /// unlocked, every field is restored from the cache taken in Start.
        /// </summary>
        public void RebuildButton()
        {
            string unavailableString = Language.GetString("UNIDENTIFIED");
            string lockedText = GenerateLockedTitleText();

            string hoverText = Language.GetStringFormatted(
                "LOGBOOK_HOVER_DESCRIPTION_FORMAT",
                unavailableString,
                lockedText,
                ColorUtility.ToHtmlStringRGBA(new Color(0.5f, 0.5f, 0.5f, 0.2f))
            );

            if (hgButton)
            {
                // ORed with the cached value, so a button that was already unclickable stays that
                // way after unlocking.
                hgButton.disableGamepadClick = isLocked || cachedDisableGamepadClick;
                hgButton.disablePointerClick = isLocked || cachedDisablePointerClick;
                hgButton.hoverToken = isLocked ? hoverText : cachedHoverToken;
            }

            if (tooltipProvider)
            {
                tooltipProvider.overrideTitleText = isLocked ? unavailableString : cachedOverrideTitleText;
                tooltipProvider.overrideBodyText = isLocked ? lockedText : cachedOverrideBodyText;
                tooltipProvider.titleColor = isLocked ? Color.gray : cachedTitleColor;
            }

            if (image)
            {
                // Swaps in the loadout panel's shared lock sprite and restores the original icon
                // on unlock.
                image.sprite = isLocked ? LoadoutPanelController.lockedIcon : cachedIcon;
            }
        }

        /// <summary>
        /// Missing ownership takes priority: if the entitlement is absent, the text asks for a
        /// purchase. In every other case it asks for the expansion to be enabled.
        /// </summary>
        public string GenerateLockedTitleText()
        {
            if (requiredExpansion.requiredEntitlement)
            {
                LocalUser localUser = ((MPEventSystem)EventSystem.current).localUser;

                // if false, it means you have an entitlement missing
                if (!EntitlementManager.localUserEntitlementTracker.UserHasEntitlement(localUser, requiredExpansion.requiredEntitlement))
                {
                    return Language.GetStringFormatted("EXPANSION_PURCHASED_REQUIRED_FORMAT",
                        Language.GetString(requiredExpansion.requiredEntitlement.nameToken));
                }
            }

            // otherwise, it just requires you to have the expansion enabled
            return Language.GetStringFormatted("EXPANSION_ENABLED_REQUIRED_FORMAT",
                Language.GetString(requiredExpansion.nameToken));
        }
    }
}

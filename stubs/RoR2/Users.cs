// Stand-in for the game's users, profiles, loadouts, achievements and menu UI: plain holders of the values the
// mods read and write. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public partial class NetworkUser : NetworkBehaviour
    {
        public static event Action<NetworkUser> onLoadoutChangedGlobal;
        public string userName = "";
        public LocalUser localUser { get; set; }
        public CharacterMaster master { get; set; }
        public void OnLoadoutChanged() => onLoadoutChangedGlobal?.Invoke(this);
    }

    public class LocalUser
    {
        public UserProfile userProfile { get; set; } = new UserProfile();
        public NetworkUser currentNetworkUser { get; set; }
        public CharacterMaster cachedMaster => currentNetworkUser ? currentNetworkUser.master : null;
    }

    public static class LocalUserManager
    {
        public static readonly List<LocalUser> readOnlyLocalUsersList = new List<LocalUser>();
        public static LocalUser GetFirstLocalUser() => readOnlyLocalUsersList.FirstOrDefault();
    }

    public class UserProfile
    {
        readonly Loadout loadout = new Loadout();
        public readonly HashSet<string> unlocked = new HashSet<string>();
        public readonly HashSet<string> achievements = new HashSet<string>();
        public void CopyLoadout(Loadout dest) => loadout.Copy(dest);
        public void SetLoadout(Loadout src) => src.Copy(loadout);
        public bool HasUnlockable(UnlockableDef def) => def && unlocked.Contains(def.cachedName);
        public bool HasAchievement(string identifier) => achievements.Contains(identifier);
        public void AddAchievement(string identifier, bool isExternal) => achievements.Add(identifier);
        public void GrantUnlockable(UnlockableDef def) { if (def) unlocked.Add(def.cachedName); }
    }

    public class Loadout
    {
        public BodyLoadoutManager bodyLoadoutManager { get; } = new BodyLoadoutManager();
        public void Copy(Loadout dest) => bodyLoadoutManager.CopyTo(dest.bodyLoadoutManager);

        public class BodyLoadoutManager
        {
            readonly Dictionary<(BodyIndex, int), uint> variants = new Dictionary<(BodyIndex, int), uint>();
            public uint GetSkillVariant(BodyIndex bodyIndex, int skillSlot) => variants.TryGetValue((bodyIndex, skillSlot), out var v) ? v : BodyLoadout.DefaultVariant(bodyIndex, skillSlot);
            public void SetSkillVariant(BodyIndex bodyIndex, int skillSlot, uint skillVariant) => variants[(bodyIndex, skillSlot)] = skillVariant;
            internal void CopyTo(BodyLoadoutManager dest) { dest.variants.Clear(); foreach (var p in variants) dest.variants[p.Key] = p.Value; }
            public BodyLoadout GetReadOnlyBodyLoadout(BodyIndex bodyIndex) => new BodyLoadout(this, bodyIndex);

            public class BodyLoadout
            {
                readonly BodyLoadoutManager manager;
                public readonly BodyIndex bodyIndex;
                public BodyLoadout(BodyLoadoutManager manager, BodyIndex bodyIndex) { this.manager = manager; this.bodyIndex = bodyIndex; }
                internal static uint DefaultVariant(BodyIndex body, int slot)
                {
                    var slots = BodyCatalog.GetBodyPrefabSkillSlots(body);
                    return slot < slots.Length && slots[slot].skillFamily ? slots[slot].skillFamily.defaultVariantIndex : 0;
                }
                public SkillFamily GetSkillFamily(int skillSlotIndex)
                {
                    var slots = BodyCatalog.GetBodyPrefabSkillSlots(bodyIndex);
                    return skillSlotIndex < slots.Length ? slots[skillSlotIndex].skillFamily : null;
                }
                public uint GetSkillVariant(int skillSlotIndex) => manager.GetSkillVariant(bodyIndex, skillSlotIndex);
                /// <summary>A variant is locked while the profile lacks its unlockable.</summary>
                public bool IsSkillVariantLocked(int skillSlotIndex, UserProfile userProfile)
                {
                    var family = GetSkillFamily(skillSlotIndex);
                    if (!family) return false;
                    var variant = family.variants[GetSkillVariant(skillSlotIndex)];
                    return variant.unlockableDef && (userProfile == null || !userProfile.HasUnlockable(variant.unlockableDef));
                }
            }
        }
    }

    /// <summary>The game's achievements: every registered definition, and each local user's tracker of them.</summary>
    public static class AchievementManager
    {
        public static readonly List<Achievements.AchievementDef> achievementDefs = new List<Achievements.AchievementDef>();
        static readonly Dictionary<LocalUser, UserAchievementManager> userManagers = new Dictionary<LocalUser, UserAchievementManager>();
        public static void AddAchievementDef(Achievements.AchievementDef achievementDef) { if (!achievementDefs.Contains(achievementDef)) achievementDefs.Add(achievementDef); }
        /// <summary>The user's tracker, made (and its achievements installed) on first use.</summary>
        public static UserAchievementManager GetUserAchievementManager(LocalUser localUser)
        {
            if (localUser == null) return null;
            if (!userManagers.TryGetValue(localUser, out var manager)) userManagers[localUser] = manager = new UserAchievementManager(localUser);
            return manager;
        }
        /// <summary>Uninstalls the user's achievements (the user signs out).</summary>
        public static void RemoveUserAchievementManager(LocalUser localUser)
        {
            if (localUser != null && userManagers.TryGetValue(localUser, out var manager)) { manager.Dispose(); userManagers.Remove(localUser); }
        }
    }

    /// <summary>One local user's achievements: each one not yet earned is installed; one that names a body follows
    /// whether the user's current body is that body (checked on Update); a granted one rewards the user's profile.</summary>
    public class UserAchievementManager
    {
        public readonly LocalUser localUser;
        public readonly List<Achievements.BaseAchievement> achievementsList = new List<Achievements.BaseAchievement>();
        readonly HashSet<Achievements.BaseAchievement> bodyRequirementMet = new HashSet<Achievements.BaseAchievement>();

        public UserAchievementManager(LocalUser localUser)
        {
            this.localUser = localUser;
            foreach (var def in AchievementManager.achievementDefs)
            {
                if (def.type == null || localUser.userProfile.HasAchievement(def.identifier)) continue;
                var achievement = (Achievements.BaseAchievement)Activator.CreateInstance(def.type);
                achievement.localUser = localUser;
                achievement.userProfile = localUser.userProfile;
                achievement.achievementDef = def;
                achievementsList.Add(achievement);
                achievement.OnInstall();
            }
        }

        public void Update()
        {
            var master = localUser.cachedMaster;
            var body = master ? master.GetBody() : null;
            foreach (var achievement in achievementsList.ToArray())
            {
                if (achievement.requiredBodyIndex == BodyIndex.None) continue;
                bool met = body && body.bodyIndex == achievement.requiredBodyIndex && !achievement.granted;
                if (met == bodyRequirementMet.Contains(achievement)) continue;
                if (met) { bodyRequirementMet.Add(achievement); achievement.OnBodyRequirementMet(); }
                else { bodyRequirementMet.Remove(achievement); achievement.OnBodyRequirementBroken(); }
            }
        }

        public void Dispose()
        {
            foreach (var achievement in achievementsList)
            {
                if (bodyRequirementMet.Remove(achievement)) achievement.OnBodyRequirementBroken();
                achievement.OnUninstall();
            }
            achievementsList.Clear();
        }
    }

    public static partial class DLC1Content
    {
        public static class GameEndings { public static GameEndingDef VoidEnding = AssetCatalog.Find<GameEndingDef>("GameEndings/VoidEnding"); }
    }
}

namespace RoR2.Achievements
{
    public class AchievementDef
    {
        public string identifier, unlockableRewardIdentifier, prerequisiteAchievementIdentifier, nameToken, descriptionToken;
        public Type type, serverTrackerType;
        public Sprite achievedIcon;
    }

    public abstract class BaseAchievement
    {
        public UserProfile userProfile { get; set; }
        public LocalUser localUser { get; set; }
        public AchievementDef achievementDef { get; set; }
        public bool granted { get; private set; }
        public bool serverTracked { get; private set; }
        public BodyIndex requiredBodyIndex { get; private set; } = BodyIndex.None;
        public virtual void OnInstall() { requiredBodyIndex = LookUpRequiredBodyIndex(); }
        public virtual void OnUninstall() { }
        public virtual BodyIndex LookUpRequiredBodyIndex() => BodyIndex.None;
        public virtual void OnBodyRequirementMet() { }
        public virtual void OnBodyRequirementBroken() { }
        public void SetServerTracked(bool value) => serverTracked = value;
        public void Grant()
        {
            if (granted) return;
            granted = true;
            if (achievementDef != null && userProfile != null)
            {
                userProfile.AddAchievement(achievementDef.identifier, false);
                userProfile.GrantUnlockable(UnlockableCatalog.GetUnlockableDef(achievementDef.unlockableRewardIdentifier));
            }
        }
    }

    public abstract class BaseServerAchievement
    {
        public bool granted { get; private set; }
        public virtual void OnInstall() { }
        public virtual void OnUninstall() { }
        public void Grant() => granted = true;
    }
}

namespace RoR2.UI
{
    using UnityEngine.UI;

    public class MPEventSystem : UnityEngine.EventSystems.EventSystem
    {
        public LocalUser localUser { get; set; }
    }

    public class HGButton : MPButton
    {
        public bool disableGamepadClick, disablePointerClick;
        public string hoverToken;
    }

    public class TooltipProvider : MonoBehaviour
    {
        public string overrideTitleText, overrideBodyText, titleToken, bodyToken;
        public Color titleColor = Color.white;
    }

    public class HGTextMeshProUGUI : TMPro.TextMeshProUGUI { }

    public partial class UIElementAllocator<T> where T : Component
    {
        public List<T> elements = new List<T>();
    }

    public class CombatHealthBarViewer : MonoBehaviour
    {
        public void Awake() { }
    }

    public class SkillIcon : MonoBehaviour
    {
        public GenericSkill targetSkill;
        public TooltipProvider tooltipProvider;
        /// <summary>
        /// In this stub, Update is empty, so the icon, stock count and cooldown text never change.
        /// In the game, SkillIcon refreshes them from targetSkill on each frame.
        /// </summary>
        public void Update() { }
    }

    public class CharacterSelectController : MonoBehaviour
    {
        public UIElementAllocator<RectTransform> skillStripAllocator = new UIElementAllocator<RectTransform>();
        /// <summary>
        /// In this stub, RebuildLocal is empty, so nothing shown is rebuilt. In the game, it
        /// rebuilds the local user's character-select display, including its skill strips.
        /// </summary>
        public void RebuildLocal() { }
    }

    public class LoadoutPanelController : MonoBehaviour
    {
        public static Sprite lockedIcon;

        public class Row
        {
            public readonly List<MPButton> buttons = new List<MPButton>();
            public LoadoutPanelController owner;
            public static object FromSkillSlot(LoadoutPanelController owner, BodyIndex bodyIndex, int skillSlotIndex, GenericSkill skillSlot)
            {
                var row = new Row { owner = owner };
                foreach (var variant in skillSlot.skillFamily.variants)
                    row.AddButton(owner, variant.skillDef.icon, variant.skillDef.skillNameToken, variant.skillDef.skillDescriptionToken, Color.white, null, variant.unlockableDef ? variant.unlockableDef.cachedName : "", variant.viewableNode, false);
                return row;
            }
            /// <summary>
            /// In this stub, the icon, callback, unlockableName, viewableNode and isWIP arguments
            /// are ignored. The button has no image, does nothing when clicked and is never shown
            /// locked. In the game, the row wires the callback to the click and marks variants the
            /// profile has not unlocked.
            /// </summary>
            public void AddButton(LoadoutPanelController owner, Sprite icon, string titleToken, string bodyToken, Color tooltipColor, UnityEngine.Events.UnityAction callback, string unlockableName, ViewablesCatalog.Node viewableNode, bool isWIP = false)
            {
                var go = new GameObject(titleToken);
                var button = go.AddComponent<HGButton>();
                var tooltip = go.AddComponent<TooltipProvider>();
                tooltip.titleToken = titleToken; tooltip.bodyToken = bodyToken; tooltip.titleColor = tooltipColor;
                buttons.Add(button);
            }
        }
    }

    public class MPButton : Button { }
}

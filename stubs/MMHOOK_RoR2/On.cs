// Stand-in for the generated hook assembly of the game: On.* hooks, one event per hooked game method (from hooks.spec).
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace On.RoR2
{
    public static partial class CharacterBody
    {
        public delegate void orig_SetBuffCount(global::RoR2.CharacterBody self, global::RoR2.BuffIndex buffType, int newCount);
        public delegate void hook_SetBuffCount(orig_SetBuffCount orig, global::RoR2.CharacterBody self, global::RoR2.BuffIndex buffType, int newCount);
        public static event hook_SetBuffCount SetBuffCount
        {
            add => HookEndpointManager.Add<hook_SetBuffCount>(typeof(global::RoR2.CharacterBody).GetMethod("SetBuffCount", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BuffIndex), typeof(int) }, null), value);
            remove => HookEndpointManager.Remove<hook_SetBuffCount>(typeof(global::RoR2.CharacterBody).GetMethod("SetBuffCount", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BuffIndex), typeof(int) }, null), value);
        }
        public delegate void orig_OnInventoryChanged(global::RoR2.CharacterBody self);
        public delegate void hook_OnInventoryChanged(orig_OnInventoryChanged orig, global::RoR2.CharacterBody self);
        public static event hook_OnInventoryChanged OnInventoryChanged
        {
            add => HookEndpointManager.Add<hook_OnInventoryChanged>(typeof(global::RoR2.CharacterBody).GetMethod("OnInventoryChanged", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_OnInventoryChanged>(typeof(global::RoR2.CharacterBody).GetMethod("OnInventoryChanged", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        public delegate void orig_UpdateAllTemporaryVisualEffects(global::RoR2.CharacterBody self);
        public delegate void hook_UpdateAllTemporaryVisualEffects(orig_UpdateAllTemporaryVisualEffects orig, global::RoR2.CharacterBody self);
        public static event hook_UpdateAllTemporaryVisualEffects UpdateAllTemporaryVisualEffects
        {
            add => HookEndpointManager.Add<hook_UpdateAllTemporaryVisualEffects>(typeof(global::RoR2.CharacterBody).GetMethod("UpdateAllTemporaryVisualEffects", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_UpdateAllTemporaryVisualEffects>(typeof(global::RoR2.CharacterBody).GetMethod("UpdateAllTemporaryVisualEffects", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        public delegate void orig_RecalculateStats(global::RoR2.CharacterBody self);
        public delegate void hook_RecalculateStats(orig_RecalculateStats orig, global::RoR2.CharacterBody self);
        public static event hook_RecalculateStats RecalculateStats
        {
            add => HookEndpointManager.Add<hook_RecalculateStats>(typeof(global::RoR2.CharacterBody).GetMethod("RecalculateStats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_RecalculateStats>(typeof(global::RoR2.CharacterBody).GetMethod("RecalculateStats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class CharacterModel
    {
        public delegate void orig_UpdateOverlays(global::RoR2.CharacterModel self);
        public delegate void hook_UpdateOverlays(orig_UpdateOverlays orig, global::RoR2.CharacterModel self);
        public static event hook_UpdateOverlays UpdateOverlays
        {
            add => HookEndpointManager.Add<hook_UpdateOverlays>(typeof(global::RoR2.CharacterModel).GetMethod("UpdateOverlays", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_UpdateOverlays>(typeof(global::RoR2.CharacterModel).GetMethod("UpdateOverlays", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        public delegate void orig_UpdateMaterials(global::RoR2.CharacterModel self);
        public delegate void hook_UpdateMaterials(orig_UpdateMaterials orig, global::RoR2.CharacterModel self);
        public static event hook_UpdateMaterials UpdateMaterials
        {
            add => HookEndpointManager.Add<hook_UpdateMaterials>(typeof(global::RoR2.CharacterModel).GetMethod("UpdateMaterials", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_UpdateMaterials>(typeof(global::RoR2.CharacterModel).GetMethod("UpdateMaterials", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class DamageColor
    {
        public delegate global::UnityEngine.Color orig_FindColor(global::RoR2.DamageColorIndex colorIndex);
        public delegate global::UnityEngine.Color hook_FindColor(orig_FindColor orig, global::RoR2.DamageColorIndex colorIndex);
        public static event hook_FindColor FindColor
        {
            add => HookEndpointManager.Add<hook_FindColor>(typeof(global::RoR2.DamageColor).GetMethod("FindColor", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.DamageColorIndex) }, null), value);
            remove => HookEndpointManager.Remove<hook_FindColor>(typeof(global::RoR2.DamageColor).GetMethod("FindColor", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.DamageColorIndex) }, null), value);
        }
    }
    public static partial class ClassicStageInfo
    {
        public delegate void orig_RebuildCards(global::RoR2.ClassicStageInfo self);
        public delegate void hook_RebuildCards(orig_RebuildCards orig, global::RoR2.ClassicStageInfo self);
        public static event hook_RebuildCards RebuildCards
        {
            add => HookEndpointManager.Add<hook_RebuildCards>(typeof(global::RoR2.ClassicStageInfo).GetMethod("RebuildCards", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_RebuildCards>(typeof(global::RoR2.ClassicStageInfo).GetMethod("RebuildCards", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class UnlockableCatalog
    {
        public delegate void orig_GenerateUnlockableMetaData(global::RoR2.UnlockableDef[] unlockableDefs);
        public delegate void hook_GenerateUnlockableMetaData(orig_GenerateUnlockableMetaData orig, global::RoR2.UnlockableDef[] unlockableDefs);
        public static event hook_GenerateUnlockableMetaData GenerateUnlockableMetaData
        {
            add => HookEndpointManager.Add<hook_GenerateUnlockableMetaData>(typeof(global::RoR2.UnlockableCatalog).GetMethod("GenerateUnlockableMetaData", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.UnlockableDef[]) }, null), value);
            remove => HookEndpointManager.Remove<hook_GenerateUnlockableMetaData>(typeof(global::RoR2.UnlockableCatalog).GetMethod("GenerateUnlockableMetaData", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.UnlockableDef[]) }, null), value);
        }
    }
    public static partial class Loadout
    {
        public static partial class BodyLoadoutManager
        {
            public static partial class BodyLoadout
            {
                public delegate bool orig_IsSkillVariantLocked(object self, int skillSlotIndex, global::RoR2.UserProfile userProfile);
                public delegate bool hook_IsSkillVariantLocked(orig_IsSkillVariantLocked orig, object self, int skillSlotIndex, global::RoR2.UserProfile userProfile);
                public static event hook_IsSkillVariantLocked IsSkillVariantLocked
                {
                    add => HookEndpointManager.Add<hook_IsSkillVariantLocked>(typeof(global::RoR2.Loadout.BodyLoadoutManager.BodyLoadout).GetMethod("IsSkillVariantLocked", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int), typeof(global::RoR2.UserProfile) }, null), value);
                    remove => HookEndpointManager.Remove<hook_IsSkillVariantLocked>(typeof(global::RoR2.Loadout.BodyLoadoutManager.BodyLoadout).GetMethod("IsSkillVariantLocked", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int), typeof(global::RoR2.UserProfile) }, null), value);
                }
            }
        }
    }
    public static partial class BodyCatalog
    {
        public delegate void orig_Init();
        public delegate void hook_Init(orig_Init orig);
        public static event hook_Init Init
        {
            add => HookEndpointManager.Add<hook_Init>(typeof(global::RoR2.BodyCatalog).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_Init>(typeof(global::RoR2.BodyCatalog).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class CharacterMasterNotificationQueue
    {
        public delegate void orig_PushPickupNotification(global::RoR2.CharacterMaster characterMaster, global::RoR2.PickupIndex pickupIndex);
        public delegate void hook_PushPickupNotification(orig_PushPickupNotification orig, global::RoR2.CharacterMaster characterMaster, global::RoR2.PickupIndex pickupIndex);
        public static event hook_PushPickupNotification PushPickupNotification
        {
            add => HookEndpointManager.Add<hook_PushPickupNotification>(typeof(global::RoR2.CharacterMasterNotificationQueue).GetMethod("PushPickupNotification", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.CharacterMaster), typeof(global::RoR2.PickupIndex) }, null), value);
            remove => HookEndpointManager.Remove<hook_PushPickupNotification>(typeof(global::RoR2.CharacterMasterNotificationQueue).GetMethod("PushPickupNotification", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.CharacterMaster), typeof(global::RoR2.PickupIndex) }, null), value);
        }
    }
    public static partial class Console
    {
        public delegate void orig_Awake(global::RoR2.Console self);
        public delegate void hook_Awake(orig_Awake orig, global::RoR2.Console self);
        public static event hook_Awake Awake
        {
            add => HookEndpointManager.Add<hook_Awake>(typeof(global::RoR2.Console).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_Awake>(typeof(global::RoR2.Console).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
}
namespace On.RoR2.UI
{
    public static partial class LoadoutPanelController
    {
        public static partial class Row
        {
            public delegate object orig_FromSkillSlot(global::RoR2.UI.LoadoutPanelController owner, global::RoR2.BodyIndex bodyIndex, int skillSlotIndex, global::RoR2.GenericSkill skillSlot);
            public delegate object hook_FromSkillSlot(orig_FromSkillSlot orig, global::RoR2.UI.LoadoutPanelController owner, global::RoR2.BodyIndex bodyIndex, int skillSlotIndex, global::RoR2.GenericSkill skillSlot);
            public static event hook_FromSkillSlot FromSkillSlot
            {
                add => HookEndpointManager.Add<hook_FromSkillSlot>(typeof(global::RoR2.UI.LoadoutPanelController.Row).GetMethod("FromSkillSlot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.UI.LoadoutPanelController), typeof(global::RoR2.BodyIndex), typeof(int), typeof(global::RoR2.GenericSkill) }, null), value);
                remove => HookEndpointManager.Remove<hook_FromSkillSlot>(typeof(global::RoR2.UI.LoadoutPanelController.Row).GetMethod("FromSkillSlot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.UI.LoadoutPanelController), typeof(global::RoR2.BodyIndex), typeof(int), typeof(global::RoR2.GenericSkill) }, null), value);
            }
            public delegate void orig_AddButton(object self, global::RoR2.UI.LoadoutPanelController owner, global::UnityEngine.Sprite icon, string titleToken, string bodyToken, global::UnityEngine.Color tooltipColor, global::UnityEngine.Events.UnityAction callback, string unlockableName, global::RoR2.ViewablesCatalog.Node viewableNode, bool isWIP);
            public delegate void hook_AddButton(orig_AddButton orig, object self, global::RoR2.UI.LoadoutPanelController owner, global::UnityEngine.Sprite icon, string titleToken, string bodyToken, global::UnityEngine.Color tooltipColor, global::UnityEngine.Events.UnityAction callback, string unlockableName, global::RoR2.ViewablesCatalog.Node viewableNode, bool isWIP);
            public static event hook_AddButton AddButton
            {
                add => HookEndpointManager.Add<hook_AddButton>(typeof(global::RoR2.UI.LoadoutPanelController.Row).GetMethod("AddButton", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.UI.LoadoutPanelController), typeof(global::UnityEngine.Sprite), typeof(string), typeof(string), typeof(global::UnityEngine.Color), typeof(global::UnityEngine.Events.UnityAction), typeof(string), typeof(global::RoR2.ViewablesCatalog.Node), typeof(bool) }, null), value);
                remove => HookEndpointManager.Remove<hook_AddButton>(typeof(global::RoR2.UI.LoadoutPanelController.Row).GetMethod("AddButton", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.UI.LoadoutPanelController), typeof(global::UnityEngine.Sprite), typeof(string), typeof(string), typeof(global::UnityEngine.Color), typeof(global::UnityEngine.Events.UnityAction), typeof(string), typeof(global::RoR2.ViewablesCatalog.Node), typeof(bool) }, null), value);
            }
        }
    }
    public static partial class CombatHealthBarViewer
    {
        public delegate void orig_Awake(global::RoR2.UI.CombatHealthBarViewer self);
        public delegate void hook_Awake(orig_Awake orig, global::RoR2.UI.CombatHealthBarViewer self);
        public static event hook_Awake Awake
        {
            add => HookEndpointManager.Add<hook_Awake>(typeof(global::RoR2.UI.CombatHealthBarViewer).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_Awake>(typeof(global::RoR2.UI.CombatHealthBarViewer).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class CharacterSelectController
    {
        public delegate void orig_RebuildLocal(global::RoR2.UI.CharacterSelectController self);
        public delegate void hook_RebuildLocal(orig_RebuildLocal orig, global::RoR2.UI.CharacterSelectController self);
        public static event hook_RebuildLocal RebuildLocal
        {
            add => HookEndpointManager.Add<hook_RebuildLocal>(typeof(global::RoR2.UI.CharacterSelectController).GetMethod("RebuildLocal", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_RebuildLocal>(typeof(global::RoR2.UI.CharacterSelectController).GetMethod("RebuildLocal", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class SkillIcon
    {
        public delegate void orig_Update(global::RoR2.UI.SkillIcon self);
        public delegate void hook_Update(orig_Update orig, global::RoR2.UI.SkillIcon self);
        public static event hook_Update Update
        {
            add => HookEndpointManager.Add<hook_Update>(typeof(global::RoR2.UI.SkillIcon).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_Update>(typeof(global::RoR2.UI.SkillIcon).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
}

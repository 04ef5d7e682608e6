// Stand-in for the generated hook assembly of the game: On.* hooks, one event per hooked game method (from hooks.spec).
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace On.RoR2
{
    public static partial class CharacterBody
    {
        /// <summary>
        /// Each event here looks up its game method by name and parameter types on every add and
        /// remove, and GetMethod gives null when nothing matches. The generated MMHOOK assembly
        /// binds the method by token instead.
        /// </summary>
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
        public delegate void orig_Awake(global::RoR2.CharacterBody self);
        public delegate void hook_Awake(orig_Awake orig, global::RoR2.CharacterBody self);
        public static event hook_Awake Awake
        {
            add => HookEndpointManager.Add<hook_Awake>(typeof(global::RoR2.CharacterBody).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_Awake>(typeof(global::RoR2.CharacterBody).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        public delegate void orig_AddTimedBuff_BuffDef_float(global::RoR2.CharacterBody self, global::RoR2.BuffDef buffDef, float duration);
        public delegate void hook_AddTimedBuff_BuffDef_float(orig_AddTimedBuff_BuffDef_float orig, global::RoR2.CharacterBody self, global::RoR2.BuffDef buffDef, float duration);
        public static event hook_AddTimedBuff_BuffDef_float AddTimedBuff_BuffDef_float
        {
            add => HookEndpointManager.Add<hook_AddTimedBuff_BuffDef_float>(typeof(global::RoR2.CharacterBody).GetMethod("AddTimedBuff", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BuffDef), typeof(float) }, null), value);
            remove => HookEndpointManager.Remove<hook_AddTimedBuff_BuffDef_float>(typeof(global::RoR2.CharacterBody).GetMethod("AddTimedBuff", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BuffDef), typeof(float) }, null), value);
        }
        public delegate void orig_AddTimedBuff_BuffDef_float_int(global::RoR2.CharacterBody self, global::RoR2.BuffDef buffDef, float duration, int maxStacks);
        public delegate void hook_AddTimedBuff_BuffDef_float_int(orig_AddTimedBuff_BuffDef_float_int orig, global::RoR2.CharacterBody self, global::RoR2.BuffDef buffDef, float duration, int maxStacks);
        public static event hook_AddTimedBuff_BuffDef_float_int AddTimedBuff_BuffDef_float_int
        {
            add => HookEndpointManager.Add<hook_AddTimedBuff_BuffDef_float_int>(typeof(global::RoR2.CharacterBody).GetMethod("AddTimedBuff", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BuffDef), typeof(float), typeof(int) }, null), value);
            remove => HookEndpointManager.Remove<hook_AddTimedBuff_BuffDef_float_int>(typeof(global::RoR2.CharacterBody).GetMethod("AddTimedBuff", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BuffDef), typeof(float), typeof(int) }, null), value);
        }
        public delegate void orig_RemoveBuff_BuffIndex(global::RoR2.CharacterBody self, global::RoR2.BuffIndex buffType);
        public delegate void hook_RemoveBuff_BuffIndex(orig_RemoveBuff_BuffIndex orig, global::RoR2.CharacterBody self, global::RoR2.BuffIndex buffType);
        public static event hook_RemoveBuff_BuffIndex RemoveBuff_BuffIndex
        {
            add => HookEndpointManager.Add<hook_RemoveBuff_BuffIndex>(typeof(global::RoR2.CharacterBody).GetMethod("RemoveBuff", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BuffIndex) }, null), value);
            remove => HookEndpointManager.Remove<hook_RemoveBuff_BuffIndex>(typeof(global::RoR2.CharacterBody).GetMethod("RemoveBuff", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BuffIndex) }, null), value);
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
        public delegate void orig_UpdateForCamera(global::RoR2.CharacterModel self, global::RoR2.CameraRigController cameraRigController);
        public delegate void hook_UpdateForCamera(orig_UpdateForCamera orig, global::RoR2.CharacterModel self, global::RoR2.CameraRigController cameraRigController);
        public static event hook_UpdateForCamera UpdateForCamera
        {
            add => HookEndpointManager.Add<hook_UpdateForCamera>(typeof(global::RoR2.CharacterModel).GetMethod("UpdateForCamera", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.CameraRigController) }, null), value);
            remove => HookEndpointManager.Remove<hook_UpdateForCamera>(typeof(global::RoR2.CharacterModel).GetMethod("UpdateForCamera", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.CameraRigController) }, null), value);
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
    public static partial class EntityStateMachine
    {
        public delegate void orig_SetNextState(global::RoR2.EntityStateMachine self, global::EntityStates.EntityState newNextState);
        public delegate void hook_SetNextState(orig_SetNextState orig, global::RoR2.EntityStateMachine self, global::EntityStates.EntityState newNextState);
        public static event hook_SetNextState SetNextState
        {
            add => HookEndpointManager.Add<hook_SetNextState>(typeof(global::RoR2.EntityStateMachine).GetMethod("SetNextState", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::EntityStates.EntityState) }, null), value);
            remove => HookEndpointManager.Remove<hook_SetNextState>(typeof(global::RoR2.EntityStateMachine).GetMethod("SetNextState", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::EntityStates.EntityState) }, null), value);
        }
    }
    public static partial class BulletAttack
    {
        public delegate void orig_Fire(global::RoR2.BulletAttack self);
        public delegate void hook_Fire(orig_Fire orig, global::RoR2.BulletAttack self);
        public static event hook_Fire Fire
        {
            add => HookEndpointManager.Add<hook_Fire>(typeof(global::RoR2.BulletAttack).GetMethod("Fire", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_Fire>(typeof(global::RoR2.BulletAttack).GetMethod("Fire", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class ProjectileGhostReplacementManager
    {
        public delegate global::UnityEngine.GameObject orig_FindProjectileGhostPrefab(global::RoR2.Projectile.ProjectileController projectileController);
        public delegate global::UnityEngine.GameObject hook_FindProjectileGhostPrefab(orig_FindProjectileGhostPrefab orig, global::RoR2.Projectile.ProjectileController projectileController);
        public static event hook_FindProjectileGhostPrefab FindProjectileGhostPrefab
        {
            add => HookEndpointManager.Add<hook_FindProjectileGhostPrefab>(typeof(global::RoR2.ProjectileGhostReplacementManager).GetMethod("FindProjectileGhostPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.Projectile.ProjectileController) }, null), value);
            remove => HookEndpointManager.Remove<hook_FindProjectileGhostPrefab>(typeof(global::RoR2.ProjectileGhostReplacementManager).GetMethod("FindProjectileGhostPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.Projectile.ProjectileController) }, null), value);
        }
    }
    public static partial class PurchaseInteraction
    {
        public delegate global::RoR2.Interactability orig_GetInteractability(global::RoR2.PurchaseInteraction self, global::RoR2.Interactor activator);
        public delegate global::RoR2.Interactability hook_GetInteractability(orig_GetInteractability orig, global::RoR2.PurchaseInteraction self, global::RoR2.Interactor activator);
        public static event hook_GetInteractability GetInteractability
        {
            add => HookEndpointManager.Add<hook_GetInteractability>(typeof(global::RoR2.PurchaseInteraction).GetMethod("GetInteractability", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.Interactor) }, null), value);
            remove => HookEndpointManager.Remove<hook_GetInteractability>(typeof(global::RoR2.PurchaseInteraction).GetMethod("GetInteractability", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.Interactor) }, null), value);
        }
    }
    public static partial class CombatDirector
    {
        public delegate void orig_Init();
        public delegate void hook_Init(orig_Init orig);
        public static event hook_Init Init
        {
            add => HookEndpointManager.Add<hook_Init>(typeof(global::RoR2.CombatDirector).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_Init>(typeof(global::RoR2.CombatDirector).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class MusicController
    {
        public delegate void orig_RecalculateHealth(global::RoR2.MusicController self, global::UnityEngine.GameObject playerObject);
        public delegate void hook_RecalculateHealth(orig_RecalculateHealth orig, global::RoR2.MusicController self, global::UnityEngine.GameObject playerObject);
        public static event hook_RecalculateHealth RecalculateHealth
        {
            add => HookEndpointManager.Add<hook_RecalculateHealth>(typeof(global::RoR2.MusicController).GetMethod("RecalculateHealth", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.GameObject) }, null), value);
            remove => HookEndpointManager.Remove<hook_RecalculateHealth>(typeof(global::RoR2.MusicController).GetMethod("RecalculateHealth", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.GameObject) }, null), value);
        }
        public delegate void orig_UpdateTeleporterParameters(global::RoR2.MusicController self, global::RoR2.TeleporterInteraction teleporter, global::UnityEngine.Transform cameraTransform, global::RoR2.CharacterBody targetBody);
        public delegate void hook_UpdateTeleporterParameters(orig_UpdateTeleporterParameters orig, global::RoR2.MusicController self, global::RoR2.TeleporterInteraction teleporter, global::UnityEngine.Transform cameraTransform, global::RoR2.CharacterBody targetBody);
        public static event hook_UpdateTeleporterParameters UpdateTeleporterParameters
        {
            add => HookEndpointManager.Add<hook_UpdateTeleporterParameters>(typeof(global::RoR2.MusicController).GetMethod("UpdateTeleporterParameters", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.TeleporterInteraction), typeof(global::UnityEngine.Transform), typeof(global::RoR2.CharacterBody) }, null), value);
            remove => HookEndpointManager.Remove<hook_UpdateTeleporterParameters>(typeof(global::RoR2.MusicController).GetMethod("UpdateTeleporterParameters", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.TeleporterInteraction), typeof(global::UnityEngine.Transform), typeof(global::RoR2.CharacterBody) }, null), value);
        }
    }
    public static partial class CharacterMaster
    {
        public delegate void orig_OnInventoryChanged(global::RoR2.CharacterMaster self);
        public delegate void hook_OnInventoryChanged(orig_OnInventoryChanged orig, global::RoR2.CharacterMaster self);
        public static event hook_OnInventoryChanged OnInventoryChanged
        {
            add => HookEndpointManager.Add<hook_OnInventoryChanged>(typeof(global::RoR2.CharacterMaster).GetMethod("OnInventoryChanged", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_OnInventoryChanged>(typeof(global::RoR2.CharacterMaster).GetMethod("OnInventoryChanged", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class Inventory
    {
        public delegate void orig_CopyItemsFrom_Inventory_Func2(global::RoR2.Inventory self, global::RoR2.Inventory other, global::System.Func<global::RoR2.ItemIndex, bool> filter);
        public delegate void hook_CopyItemsFrom_Inventory_Func2(orig_CopyItemsFrom_Inventory_Func2 orig, global::RoR2.Inventory self, global::RoR2.Inventory other, global::System.Func<global::RoR2.ItemIndex, bool> filter);
        public static event hook_CopyItemsFrom_Inventory_Func2 CopyItemsFrom_Inventory_Func2
        {
            add => HookEndpointManager.Add<hook_CopyItemsFrom_Inventory_Func2>(typeof(global::RoR2.Inventory).GetMethod("CopyItemsFrom", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.Inventory), typeof(global::System.Func<global::RoR2.ItemIndex, bool>) }, null), value);
            remove => HookEndpointManager.Remove<hook_CopyItemsFrom_Inventory_Func2>(typeof(global::RoR2.Inventory).GetMethod("CopyItemsFrom", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.Inventory), typeof(global::System.Func<global::RoR2.ItemIndex, bool>) }, null), value);
        }
    }
    public static partial class HealthComponent
    {
        public delegate void orig_TakeDamage(global::RoR2.HealthComponent self, global::RoR2.DamageInfo damageInfo);
        public delegate void hook_TakeDamage(orig_TakeDamage orig, global::RoR2.HealthComponent self, global::RoR2.DamageInfo damageInfo);
        public static event hook_TakeDamage TakeDamage
        {
            add => HookEndpointManager.Add<hook_TakeDamage>(typeof(global::RoR2.HealthComponent).GetMethod("TakeDamage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageInfo) }, null), value);
            remove => HookEndpointManager.Remove<hook_TakeDamage>(typeof(global::RoR2.HealthComponent).GetMethod("TakeDamage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageInfo) }, null), value);
        }
        public delegate void orig_ServerFixedUpdate(global::RoR2.HealthComponent self);
        public delegate void hook_ServerFixedUpdate(orig_ServerFixedUpdate orig, global::RoR2.HealthComponent self);
        public static event hook_ServerFixedUpdate ServerFixedUpdate
        {
            add => HookEndpointManager.Add<hook_ServerFixedUpdate>(typeof(global::RoR2.HealthComponent).GetMethod("ServerFixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_ServerFixedUpdate>(typeof(global::RoR2.HealthComponent).GetMethod("ServerFixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        public delegate global::RoR2.HealthComponent.HealthBarValues orig_GetHealthBarValues(global::RoR2.HealthComponent self);
        public delegate global::RoR2.HealthComponent.HealthBarValues hook_GetHealthBarValues(orig_GetHealthBarValues orig, global::RoR2.HealthComponent self);
        public static event hook_GetHealthBarValues GetHealthBarValues
        {
            add => HookEndpointManager.Add<hook_GetHealthBarValues>(typeof(global::RoR2.HealthComponent).GetMethod("GetHealthBarValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_GetHealthBarValues>(typeof(global::RoR2.HealthComponent).GetMethod("GetHealthBarValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class GlobalEventManager
    {
        public delegate void orig_OnHitEnemy(global::RoR2.GlobalEventManager self, global::RoR2.DamageInfo damageInfo, global::UnityEngine.GameObject victim);
        public delegate void hook_OnHitEnemy(orig_OnHitEnemy orig, global::RoR2.GlobalEventManager self, global::RoR2.DamageInfo damageInfo, global::UnityEngine.GameObject victim);
        public static event hook_OnHitEnemy OnHitEnemy
        {
            add => HookEndpointManager.Add<hook_OnHitEnemy>(typeof(global::RoR2.GlobalEventManager).GetMethod("OnHitEnemy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            remove => HookEndpointManager.Remove<hook_OnHitEnemy>(typeof(global::RoR2.GlobalEventManager).GetMethod("OnHitEnemy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
        }
    }
    public static partial class DotController
    {
        public delegate void orig_InflictDot_refInflictDotInfo(ref global::RoR2.InflictDotInfo inflictDotInfo);
        public delegate void hook_InflictDot_refInflictDotInfo(orig_InflictDot_refInflictDotInfo orig, ref global::RoR2.InflictDotInfo inflictDotInfo);
        public static event hook_InflictDot_refInflictDotInfo InflictDot_refInflictDotInfo
        {
            add => HookEndpointManager.Add<hook_InflictDot_refInflictDotInfo>(typeof(global::RoR2.DotController).GetMethod("InflictDot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.InflictDotInfo).MakeByRefType() }, null), value);
            remove => HookEndpointManager.Remove<hook_InflictDot_refInflictDotInfo>(typeof(global::RoR2.DotController).GetMethod("InflictDot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.InflictDotInfo).MakeByRefType() }, null), value);
        }
        public delegate void orig_AddDot(global::RoR2.DotController self, global::UnityEngine.GameObject attackerObject, float duration, global::RoR2.DotController.DotIndex dotIndex, float damageMultiplier, global::System.Nullable<uint> maxStacksFromAttacker, global::System.Nullable<float> totalDamage, global::System.Nullable<global::RoR2.DotController.DotIndex> preUpgradeDotIndex);
        public delegate void hook_AddDot(orig_AddDot orig, global::RoR2.DotController self, global::UnityEngine.GameObject attackerObject, float duration, global::RoR2.DotController.DotIndex dotIndex, float damageMultiplier, global::System.Nullable<uint> maxStacksFromAttacker, global::System.Nullable<float> totalDamage, global::System.Nullable<global::RoR2.DotController.DotIndex> preUpgradeDotIndex);
        public static event hook_AddDot AddDot
        {
            add => HookEndpointManager.Add<hook_AddDot>(typeof(global::RoR2.DotController).GetMethod("AddDot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.GameObject), typeof(float), typeof(global::RoR2.DotController.DotIndex), typeof(float), typeof(global::System.Nullable<uint>), typeof(global::System.Nullable<float>), typeof(global::System.Nullable<global::RoR2.DotController.DotIndex>) }, null), value);
            remove => HookEndpointManager.Remove<hook_AddDot>(typeof(global::RoR2.DotController).GetMethod("AddDot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.GameObject), typeof(float), typeof(global::RoR2.DotController.DotIndex), typeof(float), typeof(global::System.Nullable<uint>), typeof(global::System.Nullable<float>), typeof(global::System.Nullable<global::RoR2.DotController.DotIndex>) }, null), value);
        }
        public delegate void orig_OnDotStackAddedServer(global::RoR2.DotController self, object dotStack);
        public delegate void hook_OnDotStackAddedServer(orig_OnDotStackAddedServer orig, global::RoR2.DotController self, object dotStack);
        public static event hook_OnDotStackAddedServer OnDotStackAddedServer
        {
            add => HookEndpointManager.Add<hook_OnDotStackAddedServer>(typeof(global::RoR2.DotController).GetMethod("OnDotStackAddedServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(object) }, null), value);
            remove => HookEndpointManager.Remove<hook_OnDotStackAddedServer>(typeof(global::RoR2.DotController).GetMethod("OnDotStackAddedServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(object) }, null), value);
        }
        public delegate void orig_OnDestroy(global::RoR2.DotController self);
        public delegate void hook_OnDestroy(orig_OnDestroy orig, global::RoR2.DotController self);
        public static event hook_OnDestroy OnDestroy
        {
            add => HookEndpointManager.Add<hook_OnDestroy>(typeof(global::RoR2.DotController).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_OnDestroy>(typeof(global::RoR2.DotController).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class EquipmentSlot
    {
        public delegate void orig_CallCmdExecuteIfReady(global::RoR2.EquipmentSlot self);
        public delegate void hook_CallCmdExecuteIfReady(orig_CallCmdExecuteIfReady orig, global::RoR2.EquipmentSlot self);
        public static event hook_CallCmdExecuteIfReady CallCmdExecuteIfReady
        {
            add => HookEndpointManager.Add<hook_CallCmdExecuteIfReady>(typeof(global::RoR2.EquipmentSlot).GetMethod("CallCmdExecuteIfReady", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_CallCmdExecuteIfReady>(typeof(global::RoR2.EquipmentSlot).GetMethod("CallCmdExecuteIfReady", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        public delegate bool orig_PerformEquipmentAction(global::RoR2.EquipmentSlot self, global::RoR2.EquipmentDef equipmentDef);
        public delegate bool hook_PerformEquipmentAction(orig_PerformEquipmentAction orig, global::RoR2.EquipmentSlot self, global::RoR2.EquipmentDef equipmentDef);
        public static event hook_PerformEquipmentAction PerformEquipmentAction
        {
            add => HookEndpointManager.Add<hook_PerformEquipmentAction>(typeof(global::RoR2.EquipmentSlot).GetMethod("PerformEquipmentAction", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.EquipmentDef) }, null), value);
            remove => HookEndpointManager.Remove<hook_PerformEquipmentAction>(typeof(global::RoR2.EquipmentSlot).GetMethod("PerformEquipmentAction", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.EquipmentDef) }, null), value);
        }
    }
    public static partial class CrocoDamageTypeController
    {
        public delegate global::RoR2.DamageType orig_GetDamageType(global::RoR2.CrocoDamageTypeController self);
        public delegate global::RoR2.DamageType hook_GetDamageType(orig_GetDamageType orig, global::RoR2.CrocoDamageTypeController self);
        public static event hook_GetDamageType GetDamageType
        {
            add => HookEndpointManager.Add<hook_GetDamageType>(typeof(global::RoR2.CrocoDamageTypeController).GetMethod("GetDamageType", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_GetDamageType>(typeof(global::RoR2.CrocoDamageTypeController).GetMethod("GetDamageType", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class GenericPickupController
    {
        public delegate void orig_AttemptGrant(global::RoR2.GenericPickupController self, global::RoR2.CharacterBody body);
        public delegate void hook_AttemptGrant(orig_AttemptGrant orig, global::RoR2.GenericPickupController self, global::RoR2.CharacterBody body);
        public static event hook_AttemptGrant AttemptGrant
        {
            add => HookEndpointManager.Add<hook_AttemptGrant>(typeof(global::RoR2.GenericPickupController).GetMethod("AttemptGrant", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.CharacterBody) }, null), value);
            remove => HookEndpointManager.Remove<hook_AttemptGrant>(typeof(global::RoR2.GenericPickupController).GetMethod("AttemptGrant", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.CharacterBody) }, null), value);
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
    public static partial class HealthBar
    {
        public delegate void orig_ApplyBars(global::RoR2.UI.HealthBar self);
        public delegate void hook_ApplyBars(orig_ApplyBars orig, global::RoR2.UI.HealthBar self);
        public static event hook_ApplyBars ApplyBars
        {
            add => HookEndpointManager.Add<hook_ApplyBars>(typeof(global::RoR2.UI.HealthBar).GetMethod("ApplyBars", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_ApplyBars>(typeof(global::RoR2.UI.HealthBar).GetMethod("ApplyBars", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        public delegate void orig_UpdateHealthbar(global::RoR2.UI.HealthBar self, float deltaTime);
        public delegate void hook_UpdateHealthbar(orig_UpdateHealthbar orig, global::RoR2.UI.HealthBar self, float deltaTime);
        public static event hook_UpdateHealthbar UpdateHealthbar
        {
            add => HookEndpointManager.Add<hook_UpdateHealthbar>(typeof(global::RoR2.UI.HealthBar).GetMethod("UpdateHealthbar", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(float) }, null), value);
            remove => HookEndpointManager.Remove<hook_UpdateHealthbar>(typeof(global::RoR2.UI.HealthBar).GetMethod("UpdateHealthbar", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(float) }, null), value);
        }
    }
    public static partial class ItemIcon
    {
        public delegate void orig_SetItemIndex(global::RoR2.UI.ItemIcon self, global::RoR2.ItemIndex newItemIndex, int newItemCount);
        public delegate void hook_SetItemIndex(orig_SetItemIndex orig, global::RoR2.UI.ItemIcon self, global::RoR2.ItemIndex newItemIndex, int newItemCount);
        public static event hook_SetItemIndex SetItemIndex
        {
            add => HookEndpointManager.Add<hook_SetItemIndex>(typeof(global::RoR2.UI.ItemIcon).GetMethod("SetItemIndex", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.ItemIndex), typeof(int) }, null), value);
            remove => HookEndpointManager.Remove<hook_SetItemIndex>(typeof(global::RoR2.UI.ItemIcon).GetMethod("SetItemIndex", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.ItemIndex), typeof(int) }, null), value);
        }
    }
}
namespace On.RoR2.CharacterAI
{
    public static partial class BaseAI
    {
        public delegate global::System.Nullable<global::RoR2.CharacterAI.BaseAI.SkillDriverEvaluation> orig_EvaluateSingleSkillDriver(global::RoR2.CharacterAI.BaseAI self, ref global::RoR2.CharacterAI.BaseAI.SkillDriverEvaluation currentSkillDriverEvaluation, global::RoR2.CharacterAI.AISkillDriver aiSkillDriver, float myHealthFraction);
        public delegate global::System.Nullable<global::RoR2.CharacterAI.BaseAI.SkillDriverEvaluation> hook_EvaluateSingleSkillDriver(orig_EvaluateSingleSkillDriver orig, global::RoR2.CharacterAI.BaseAI self, ref global::RoR2.CharacterAI.BaseAI.SkillDriverEvaluation currentSkillDriverEvaluation, global::RoR2.CharacterAI.AISkillDriver aiSkillDriver, float myHealthFraction);
        public static event hook_EvaluateSingleSkillDriver EvaluateSingleSkillDriver
        {
            add => HookEndpointManager.Add<hook_EvaluateSingleSkillDriver>(typeof(global::RoR2.CharacterAI.BaseAI).GetMethod("EvaluateSingleSkillDriver", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.CharacterAI.BaseAI.SkillDriverEvaluation).MakeByRefType(), typeof(global::RoR2.CharacterAI.AISkillDriver), typeof(float) }, null), value);
            remove => HookEndpointManager.Remove<hook_EvaluateSingleSkillDriver>(typeof(global::RoR2.CharacterAI.BaseAI).GetMethod("EvaluateSingleSkillDriver", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.CharacterAI.BaseAI.SkillDriverEvaluation).MakeByRefType(), typeof(global::RoR2.CharacterAI.AISkillDriver), typeof(float) }, null), value);
        }
        public static partial class Target
        {
            public delegate bool orig_GetBullseyePosition(global::RoR2.CharacterAI.BaseAI.Target self, out global::UnityEngine.Vector3 position);
            public delegate bool hook_GetBullseyePosition(orig_GetBullseyePosition orig, global::RoR2.CharacterAI.BaseAI.Target self, out global::UnityEngine.Vector3 position);
            public static event hook_GetBullseyePosition GetBullseyePosition
            {
                add => HookEndpointManager.Add<hook_GetBullseyePosition>(typeof(global::RoR2.CharacterAI.BaseAI.Target).GetMethod("GetBullseyePosition", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Vector3).MakeByRefType() }, null), value);
                remove => HookEndpointManager.Remove<hook_GetBullseyePosition>(typeof(global::RoR2.CharacterAI.BaseAI.Target).GetMethod("GetBullseyePosition", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Vector3).MakeByRefType() }, null), value);
            }
        }
    }
}
namespace On.EntityStates.Captain.Weapon
{
    public static partial class FireCaptainShotgun
    {
        public delegate void orig_OnEnter(global::EntityStates.Captain.Weapon.FireCaptainShotgun self);
        public delegate void hook_OnEnter(orig_OnEnter orig, global::EntityStates.Captain.Weapon.FireCaptainShotgun self);
        public static event hook_OnEnter OnEnter
        {
            add => HookEndpointManager.Add<hook_OnEnter>(typeof(global::EntityStates.Captain.Weapon.FireCaptainShotgun).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_OnEnter>(typeof(global::EntityStates.Captain.Weapon.FireCaptainShotgun).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
}
namespace On.RoR2.UI.LogBook
{
    public static partial class LogBookController
    {
        public delegate bool orig_CanSelectItemEntry(global::RoR2.ItemDef itemDef, global::System.Collections.Generic.Dictionary<global::RoR2.ExpansionManagement.ExpansionDef, bool> expansionAvailability);
        public delegate bool hook_CanSelectItemEntry(orig_CanSelectItemEntry orig, global::RoR2.ItemDef itemDef, global::System.Collections.Generic.Dictionary<global::RoR2.ExpansionManagement.ExpansionDef, bool> expansionAvailability);
        public static event hook_CanSelectItemEntry CanSelectItemEntry
        {
            add => HookEndpointManager.Add<hook_CanSelectItemEntry>(typeof(global::RoR2.UI.LogBook.LogBookController).GetMethod("CanSelectItemEntry", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.ItemDef), typeof(global::System.Collections.Generic.Dictionary<global::RoR2.ExpansionManagement.ExpansionDef, bool>) }, null), value);
            remove => HookEndpointManager.Remove<hook_CanSelectItemEntry>(typeof(global::RoR2.UI.LogBook.LogBookController).GetMethod("CanSelectItemEntry", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.ItemDef), typeof(global::System.Collections.Generic.Dictionary<global::RoR2.ExpansionManagement.ExpansionDef, bool>) }, null), value);
        }
    }
}
namespace On.RoR2.PostProcessing
{
    public static partial class ScreenDamage
    {
        public delegate void orig_OnRenderImage(global::RoR2.PostProcessing.ScreenDamage self, global::UnityEngine.RenderTexture source, global::UnityEngine.RenderTexture destination);
        public delegate void hook_OnRenderImage(orig_OnRenderImage orig, global::RoR2.PostProcessing.ScreenDamage self, global::UnityEngine.RenderTexture source, global::UnityEngine.RenderTexture destination);
        public static event hook_OnRenderImage OnRenderImage
        {
            add => HookEndpointManager.Add<hook_OnRenderImage>(typeof(global::RoR2.PostProcessing.ScreenDamage).GetMethod("OnRenderImage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.RenderTexture), typeof(global::UnityEngine.RenderTexture) }, null), value);
            remove => HookEndpointManager.Remove<hook_OnRenderImage>(typeof(global::RoR2.PostProcessing.ScreenDamage).GetMethod("OnRenderImage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.RenderTexture), typeof(global::UnityEngine.RenderTexture) }, null), value);
        }
    }
}

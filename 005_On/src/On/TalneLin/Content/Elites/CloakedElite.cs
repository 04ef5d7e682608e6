/*
 * Lets callers wrap the elite class's instance methods and its parameterless constructor with
 * managed detours. Each static event resolves its target by reflection and registers the
 * subscribed handler with HookEndpointManager.Add, or takes it off with Remove. For each target,
 * an orig_ delegate describes the original call with the instance first, and a hook_ delegate
 * takes that orig plus the same arguments. A handler runs in place of the target and decides
 * whether and how to call orig. Several targets are themselves handlers for RoR2 hooks, so their
 * first argument is another orig delegate.
 */
using MonoMod.RuntimeDetour.HookGen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using MonoMod.Cil;
using UnityEngine;
using RoR2;
using R2API;
namespace On.TalneLin.Content.Elites {
    public static class CloakedElite {
        /// <summary>
        /// Covers public and non-public instance members only; static methods of the elite class
        /// are not found by these lookups.
        /// </summary>
        private const BindingFlags InstanceFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Picks the overload whose parameter types match exactly, and returns null when no such
        /// instance method exists.
        /// </summary>
        private static MethodBase Method(string name, params Type[] parameterTypes) {
            return typeof(global::TalneLin.Content.Elites.CloakedElite).GetMethod(name, InstanceFlags, null, parameterTypes, null);
        }

        /// <summary>
        /// The empty type array selects only the parameterless instance constructor.
        /// </summary>
        private static MethodBase Constructor() {
            return typeof(global::TalneLin.Content.Elites.CloakedElite).GetConstructor(InstanceFlags, null, new Type[] { }, null);
        }

        /// <summary>
        /// Handlers have the hook_Init signature. Calling the orig they receive runs the original
        /// Init, and leaving that call out skips Init entirely.
        /// </summary>
        public static event hook_Init Init { add { HookEndpointManager.Add<hook_Init>(Method("Init"), value); } remove { HookEndpointManager.Remove<hook_Init>(Method("Init"), value); } }
        /// <summary>
        /// Hidden from editor completion lists, but the delegate still compiles and can be used
        /// directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::TalneLin.Content.Elites.CloakedElite self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::TalneLin.Content.Elites.CloakedElite self);

        /// <summary>
        /// The target's first parameter is RoR2's BulletAttack orig_Fire delegate, so the lookup
        /// lists that type and then BulletAttack.
        /// </summary>
        public static event hook_BulletAttack_Fire BulletAttack_Fire { add { HookEndpointManager.Add<hook_BulletAttack_Fire>(Method("BulletAttack_Fire", typeof(global::On.RoR2.BulletAttack.orig_Fire), typeof(global::RoR2.BulletAttack)), value); } remove { HookEndpointManager.Remove<hook_BulletAttack_Fire>(Method("BulletAttack_Fire", typeof(global::On.RoR2.BulletAttack.orig_Fire), typeof(global::RoR2.BulletAttack)), value); } }
        /// <summary>
        /// The RoR2 orig delegate is typed object here; it holds the value the target receives and
        /// can be handed straight back to orig.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_BulletAttack_Fire(global::TalneLin.Content.Elites.CloakedElite self, object orig, global::RoR2.BulletAttack p2);

        /// <summary>
        /// Parameters after self follow the target's own order: p2 is the RoR2 orig delegate and p3
        /// is the bullet attack.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_BulletAttack_Fire(orig_BulletAttack_Fire orig, global::TalneLin.Content.Elites.CloakedElite self, object p2, global::RoR2.BulletAttack p3);

        /// <summary>
        /// Reflected with four types: the RoR2 OnHitEnemy orig delegate, the event manager, the
        /// damage info and the victim object.
        /// </summary>
        public static event hook_GlobalEventManager_OnHitEnemy GlobalEventManager_OnHitEnemy { add { HookEndpointManager.Add<hook_GlobalEventManager_OnHitEnemy>(Method("GlobalEventManager_OnHitEnemy", typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(global::RoR2.GlobalEventManager), typeof(global::RoR2.DamageInfo), typeof(UnityEngine.GameObject)), value); } remove { HookEndpointManager.Remove<hook_GlobalEventManager_OnHitEnemy>(Method("GlobalEventManager_OnHitEnemy", typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(global::RoR2.GlobalEventManager), typeof(global::RoR2.DamageInfo), typeof(UnityEngine.GameObject)), value); } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_GlobalEventManager_OnHitEnemy(global::TalneLin.Content.Elites.CloakedElite self, object orig, global::RoR2.GlobalEventManager p2, global::RoR2.DamageInfo damageInfo, UnityEngine.GameObject victim);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_GlobalEventManager_OnHitEnemy(orig_GlobalEventManager_OnHitEnemy orig, global::TalneLin.Content.Elites.CloakedElite self, object p2, global::RoR2.GlobalEventManager p3, global::RoR2.DamageInfo damageInfo, UnityEngine.GameObject victim);

        /// <summary>
        /// Unlike the other hooks, this one returns a GameObject, and whatever the handler returns
        /// becomes the result seen by the target's caller.
        /// </summary>
        public static event hook_ProjectileGhostReplacementManager_FindProjectileGhostPrefab ProjectileGhostReplacementManager_FindProjectileGhostPrefab { add { HookEndpointManager.Add<hook_ProjectileGhostReplacementManager_FindProjectileGhostPrefab>(Method("ProjectileGhostReplacementManager_FindProjectileGhostPrefab", typeof(global::On.RoR2.ProjectileGhostReplacementManager.orig_FindProjectileGhostPrefab), typeof(global::RoR2.Projectile.ProjectileController)), value); } remove { HookEndpointManager.Remove<hook_ProjectileGhostReplacementManager_FindProjectileGhostPrefab>(Method("ProjectileGhostReplacementManager_FindProjectileGhostPrefab", typeof(global::On.RoR2.ProjectileGhostReplacementManager.orig_FindProjectileGhostPrefab), typeof(global::RoR2.Projectile.ProjectileController)), value); } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate UnityEngine.GameObject orig_ProjectileGhostReplacementManager_FindProjectileGhostPrefab(global::TalneLin.Content.Elites.CloakedElite self, object orig, global::RoR2.Projectile.ProjectileController projectileController);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate UnityEngine.GameObject hook_ProjectileGhostReplacementManager_FindProjectileGhostPrefab(orig_ProjectileGhostReplacementManager_FindProjectileGhostPrefab orig, global::TalneLin.Content.Elites.CloakedElite self, object p2, global::RoR2.Projectile.ProjectileController projectileController);

        public static event hook_AssignEquipmentValues AssignEquipmentValues { add { HookEndpointManager.Add<hook_AssignEquipmentValues>(Method("AssignEquipmentValues"), value); } remove { HookEndpointManager.Remove<hook_AssignEquipmentValues>(Method("AssignEquipmentValues"), value); } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignEquipmentValues(global::TalneLin.Content.Elites.CloakedElite self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignEquipmentValues(orig_AssignEquipmentValues orig, global::TalneLin.Content.Elites.CloakedElite self);

        /// <summary>
        /// The lookup names R2API.ItemDisplayRuleDict, while both delegates below take that
        /// argument as object.
        /// </summary>
        public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules { add { HookEndpointManager.Add<hook_PopulateItemDisplayRules>(Method("PopulateItemDisplayRules", typeof(R2API.ItemDisplayRuleDict)), value); } remove { HookEndpointManager.Remove<hook_PopulateItemDisplayRules>(Method("PopulateItemDisplayRules", typeof(R2API.ItemDisplayRuleDict)), value); } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::TalneLin.Content.Elites.CloakedElite self, object itemDisplayRuleDict);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::TalneLin.Content.Elites.CloakedElite self, object itemDisplayRuleDict);

        /// <summary>
        /// Runs around the parameterless constructor; a handler must call orig for the constructor
        /// body to execute.
        /// </summary>
        public static event hook_ctor ctor { add { HookEndpointManager.Add<hook_ctor>(Constructor(), value); } remove { HookEndpointManager.Remove<hook_ctor>(Constructor(), value); } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Elites.CloakedElite self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Elites.CloakedElite self);
    }
}

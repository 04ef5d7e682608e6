/*
 * Exposes events that attach IL manipulators to methods of the TalneLin CloakedElite class. Adding
 * a handler passes it to HookEndpointManager.Modify for the method found by reflection, and
 * removing it calls Unmodify on the same lookup. Each accessor resolves its target again on every
 * call, and this class holds no state of its own. The generic argument on each call names the
 * matching hook delegate type from the On namespace.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using R2API;
using RoR2;
using RoR2.Projectile;
using UnityEngine;

namespace IL.TalneLin.Content.Elites
{
    public static class CloakedElite
    {
        /// <summary>
        /// Only instance members match, public or not, so a static method with a matching name
        /// would not be found.
        /// </summary>
        private const BindingFlags TargetFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// GetMethod needs both the name and the exact parameter type array to match, using default
        /// binding with no modifiers, and returns null when nothing matches.
        /// </summary>
        private static MethodBase FindTarget(string name, params Type[] parameterTypes)
        {
            return typeof(global::TalneLin.Content.Elites.CloakedElite).GetMethod(name, TargetFlags, null, parameterTypes, null);
        }

        /// <summary>
        /// An empty type array limits the lookup to the parameterless instance constructor, whether
        /// public or not.
        /// </summary>
        private static MethodBase FindConstructor()
        {
            return typeof(global::TalneLin.Content.Elites.CloakedElite).GetConstructor(TargetFlags, null, new Type[0], null);
        }

        /// <summary>
        /// No parameter types are passed, so only a zero-argument Init overload is targeted.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            add
            {
                HookEndpointManager.Modify<global::On.TalneLin.Content.Elites.CloakedElite.hook_Init>(FindTarget("Init"), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.TalneLin.Content.Elites.CloakedElite.hook_Init>(FindTarget("Init"), value);
            }
        }

        /// <summary>
        /// The target takes the original BulletAttack.Fire delegate followed by the BulletAttack
        /// instance, and these types must match that method exactly.
        /// </summary>
        public static event ILContext.Manipulator BulletAttack_Fire
        {
            add
            {
                HookEndpointManager.Modify<global::On.TalneLin.Content.Elites.CloakedElite.hook_BulletAttack_Fire>(FindTarget("BulletAttack_Fire", typeof(global::On.RoR2.BulletAttack.orig_Fire), typeof(BulletAttack)), value);
            }
            remove
            {
                // Remove builds the same type array as add, so Unmodify resolves the same
                // MethodBase that Modify received. If the two arrays differed, the manipulator
                // would not be removed from the method it was added to.
                HookEndpointManager.Unmodify<global::On.TalneLin.Content.Elites.CloakedElite.hook_BulletAttack_Fire>(FindTarget("BulletAttack_Fire", typeof(global::On.RoR2.BulletAttack.orig_Fire), typeof(BulletAttack)), value);
            }
        }

        public static event ILContext.Manipulator GlobalEventManager_OnHitEnemy
        {
            add
            {
                // Four parameter types, in order: the original OnHitEnemy delegate, the
                // GlobalEventManager, the DamageInfo and the victim GameObject.
                HookEndpointManager.Modify<global::On.TalneLin.Content.Elites.CloakedElite.hook_GlobalEventManager_OnHitEnemy>(FindTarget("GlobalEventManager_OnHitEnemy", typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(GlobalEventManager), typeof(DamageInfo), typeof(GameObject)), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.TalneLin.Content.Elites.CloakedElite.hook_GlobalEventManager_OnHitEnemy>(FindTarget("GlobalEventManager_OnHitEnemy", typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(GlobalEventManager), typeof(DamageInfo), typeof(GameObject)), value);
            }
        }

        public static event ILContext.Manipulator ProjectileGhostReplacementManager_FindProjectileGhostPrefab
        {
            add
            {
                // The target takes the original FindProjectileGhostPrefab delegate and a
                // ProjectileController.
                HookEndpointManager.Modify<global::On.TalneLin.Content.Elites.CloakedElite.hook_ProjectileGhostReplacementManager_FindProjectileGhostPrefab>(FindTarget("ProjectileGhostReplacementManager_FindProjectileGhostPrefab", typeof(global::On.RoR2.ProjectileGhostReplacementManager.orig_FindProjectileGhostPrefab), typeof(ProjectileController)), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.TalneLin.Content.Elites.CloakedElite.hook_ProjectileGhostReplacementManager_FindProjectileGhostPrefab>(FindTarget("ProjectileGhostReplacementManager_FindProjectileGhostPrefab", typeof(global::On.RoR2.ProjectileGhostReplacementManager.orig_FindProjectileGhostPrefab), typeof(ProjectileController)), value);
            }
        }

        public static event ILContext.Manipulator AssignEquipmentValues
        {
            add
            {
                // This is a zero-argument lookup, like Init.
                HookEndpointManager.Modify<global::On.TalneLin.Content.Elites.CloakedElite.hook_AssignEquipmentValues>(FindTarget("AssignEquipmentValues"), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.TalneLin.Content.Elites.CloakedElite.hook_AssignEquipmentValues>(FindTarget("AssignEquipmentValues"), value);
            }
        }

        public static event ILContext.Manipulator PopulateItemDisplayRules
        {
            add
            {
                // The single ItemDisplayRuleDict parameter selects the overload that fills display
                // rules.
                HookEndpointManager.Modify<global::On.TalneLin.Content.Elites.CloakedElite.hook_PopulateItemDisplayRules>(FindTarget("PopulateItemDisplayRules", typeof(ItemDisplayRuleDict)), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.TalneLin.Content.Elites.CloakedElite.hook_PopulateItemDisplayRules>(FindTarget("PopulateItemDisplayRules", typeof(ItemDisplayRuleDict)), value);
            }
        }

        /// <summary>
        /// This event uses FindConstructor rather than FindTarget, because GetMethod never returns
        /// constructors.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add
            {
                HookEndpointManager.Modify<global::On.TalneLin.Content.Elites.CloakedElite.hook_ctor>(FindConstructor(), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.TalneLin.Content.Elites.CloakedElite.hook_ctor>(FindConstructor(), value);
            }
        }
    }
}

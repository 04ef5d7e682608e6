/*
 * Lets callers rewrite the IL of members of global::TalneLin.Content.Items.SunSword: Init,
 * GlobalEventManager_OnHitEnemy, AssignItemModels, PopulateItemDisplayRules and the parameterless
 * constructor. Adding a manipulator finds the target by name, instance binding flags and an exact
 * parameter-type array. The manipulator is then passed to HookEndpointManager.Modify, tagged with
 * the matching On.TalneLin.Content.Items.SunSword hook delegate type. Removing one does the same
 * lookup and calls Unmodify. The type arrays in each add and remove pair must match each other and
 * the real signature, or the two accessors would reach different overloads.
 */
using System;
using RoR2;
using UnityEngine;
using MonoMod.Cil;
using System.Reflection;
using R2API;

namespace IL.TalneLin.Content.Items
{
    public static class SunSword
    {
        /// <summary>
        /// Rewrites the body of the parameterless instance Init.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Init
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Items.SunSword.hook_Init>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Items.SunSword.hook_Init>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Targets SunSword's own GlobalEventManager_OnHitEnemy, whose first parameter is RoR2's On
        /// orig_OnHitEnemy delegate. A manipulator here changes the IL of SunSword's method, not
        /// RoR2's GlobalEventManager.OnHitEnemy.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator GlobalEventManager_OnHitEnemy
        {
            add
            {
                // The four types are listed in declaration order: orig_OnHitEnemy,
                // GlobalEventManager, DamageInfo and GameObject. GetMethod matches them by
                // position. If a parameter is reordered or added without updating this array and
                // its copy in remove, the lookup no longer finds the method.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Items.SunSword.hook_GlobalEventManager_OnHitEnemy>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("GlobalEventManager_OnHitEnemy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[4]
                {
                typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy),
                typeof(global::RoR2.GlobalEventManager),
                typeof(global::RoR2.DamageInfo),
                typeof(global::UnityEngine.GameObject)
                }, null), value);
            }
            remove
            {
                // Must list the same four types in the same order, so that Unmodify is called for
                // the same MethodBase that Modify received.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Items.SunSword.hook_GlobalEventManager_OnHitEnemy>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("GlobalEventManager_OnHitEnemy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[4]
                {
                typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy),
                typeof(global::RoR2.GlobalEventManager),
                typeof(global::RoR2.DamageInfo),
                typeof(global::UnityEngine.GameObject)
                }, null), value);
            }
        }

        /// <summary>
        /// Rewrites the parameterless instance AssignItemModels.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator AssignItemModels
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Items.SunSword.hook_AssignItemModels>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Items.SunSword.hook_AssignItemModels>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator PopulateItemDisplayRules
        {
            add
            {
                // Selects only the single-argument overload that takes R2API.ItemDisplayRuleDict.
                // A PopulateItemDisplayRules with any other parameter list is not matched.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Items.SunSword.hook_PopulateItemDisplayRules>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[1] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Items.SunSword.hook_PopulateItemDisplayRules>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[1] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                // The empty type array picks the instance constructor with no parameters. Its IL
                // also holds field initialisers, so a manipulator here rewrites those too.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Items.SunSword.hook_ctor>(typeof(global::TalneLin.Content.Items.SunSword).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Items.SunSword.hook_ctor>(typeof(global::TalneLin.Content.Items.SunSword).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }
    }
}

/*
 * Lets callers wrap members of global::TalneLin.Content.Items.SunSword with delegate hooks that
 * run in place of the original and can call it. Each event's add accessor finds the instance
 * member by name and parameter types and registers the handler with HookEndpointManager.Add. Its
 * remove accessor repeats the lookup and calls Remove. Each wrapped member has an orig_ delegate,
 * which calls the original with the instance first, and a hook_ delegate, which takes that orig_
 * followed by the same arguments. A handler that never calls orig keeps the original body from
 * running at all.
 */
using System;
using System.Collections.Generic;
using RoR2;
using UnityEngine;
using System.Reflection;
using R2API;
using System.ComponentModel;

namespace On.TalneLin.Content.Items
{
    public static class SunSword
    {
        /// <summary>
        /// A handler receives an orig_Init and the SunSword instance. Calling orig(self) runs the
        /// original Init, and code placed before or after that call runs before or after it.
        /// </summary>
        public static event hook_Init Init
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Init>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                // Remove is passed the handler given here, so unsubscribing needs the same
                // delegate instance that was added. A new lambda with the same body is a different
                // delegate.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Init>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        public static event hook_GlobalEventManager_OnHitEnemy GlobalEventManager_OnHitEnemy
        {
            add
            {
                // The four-type array follows the target's signature in order. The same array
                // appears in remove, so both accessors resolve the same MethodBase.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GlobalEventManager_OnHitEnemy>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("GlobalEventManager_OnHitEnemy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[4]
                {
                typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy),
                typeof(global::RoR2.GlobalEventManager),
                typeof(global::RoR2.DamageInfo),
                typeof(global::UnityEngine.GameObject)
                }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GlobalEventManager_OnHitEnemy>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("GlobalEventManager_OnHitEnemy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[4]
                {
                typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy),
                typeof(global::RoR2.GlobalEventManager),
                typeof(global::RoR2.DamageInfo),
                typeof(global::UnityEngine.GameObject)
                }, null), value);
            }
        }

        public static event hook_AssignItemModels AssignItemModels
        {
            add
            {
                // Wraps the parameterless instance AssignItemModels.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_AssignItemModels>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_AssignItemModels>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules
        {
            add
            {
                // The reflection lookup names the parameter as R2API.ItemDisplayRuleDict, while
                // the delegates below declare it as object.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_PopulateItemDisplayRules>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[1] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_PopulateItemDisplayRules>(typeof(global::TalneLin.Content.Items.SunSword).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[1] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
            }
        }

        public static event hook_ctor ctor
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Items.SunSword).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Items.SunSword).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Calling this runs the original AssignItemModels on the given instance, and it is what a
        /// hook_AssignItemModels receives as orig. EditorBrowsable(Never) keeps this delegate and
        /// the others here out of IDE completion lists.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(global::TalneLin.Content.Items.SunSword self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(orig_AssignItemModels orig, global::TalneLin.Content.Items.SunSword self);

        /// <summary>
        /// self is the SunSword instance. The next parameter, typed object here, carries RoR2's
        /// orig_OnHitEnemy delegate that the wrapped handler itself receives, followed by the
        /// GlobalEventManager, the DamageInfo and the victim. A hook should pass that object on
        /// unchanged so the handler gets the delegate it expects.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_GlobalEventManager_OnHitEnemy(global::TalneLin.Content.Items.SunSword self, object orig, global::RoR2.GlobalEventManager p2, global::RoR2.DamageInfo damageInfo, GameObject victim);

        /// <summary>
        /// The argument names differ from orig_GlobalEventManager_OnHitEnemy (p2 and p3 here, orig
        /// and p2 there), but the positions line up. The order is: orig, self, RoR2's delegate as
        /// object, GlobalEventManager, DamageInfo, victim.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_GlobalEventManager_OnHitEnemy(orig_GlobalEventManager_OnHitEnemy orig, global::TalneLin.Content.Items.SunSword self, object p2, global::RoR2.GlobalEventManager p3, global::RoR2.DamageInfo damageInfo, GameObject victim);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::TalneLin.Content.Items.SunSword self);

        /// <summary>
        /// To keep Init's normal behaviour, a hook must call orig(self). Skipping that call leaves
        /// Init's work undone for that instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::TalneLin.Content.Items.SunSword self);

        /// <summary>
        /// The display-rule dictionary arrives as object. A hook has to cast it to
        /// R2API.ItemDisplayRuleDict to use its members, and should pass the same object on to
        /// orig.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::TalneLin.Content.Items.SunSword self, object itemDisplayRuleDict);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::TalneLin.Content.Items.SunSword self, object itemDisplayRuleDict);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Items.SunSword self);

        /// <summary>
        /// orig runs the constructor body on an instance that already exists. A hook that skips it
        /// leaves the object without anything that body would have set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Items.SunSword self);
    }
}

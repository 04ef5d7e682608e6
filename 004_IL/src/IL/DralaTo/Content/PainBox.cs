/*
 * Exposes IL manipulation points, as static events, for methods of DralaTo.Content.PainBox and of
 * its nested PainBoxBehaviourServer. Attaching a manipulator makes the event look up its target
 * method or constructor by reflection, matching name, instance binding and the exact parameter
 * type list, then pass it with the manipulator to HookEndpointManager.Modify. Detaching repeats
 * the same lookup and calls Unmodify. Nothing is stored here, so every event is independent of the
 * others. Several targets take an orig delegate followed by a game object, so they are themselves
 * hook handlers whose bodies can be rewritten in turn.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace IL.DralaTo.Content
{
    public static class PainBox
    {
        /// <summary>
        /// Targets the parameterless instance Init; the empty Type[0] array matches only an
        /// overload with no parameters.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            add
            {
                // The flags include NonPublic and Instance but not Static, so a private Init is
                // found while a static one would not be. This lookup must stay identical to the
                // one in remove, or detaching would aim at a different method.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_Init>(typeof(global::DralaTo.Content.PainBox).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                // value is the delegate given to -=, so detaching needs the same manipulator
                // delegate that was attached.
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_Init>(typeof(global::DralaTo.Content.PainBox).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// The parameter list (orig_RecalculateStats, CharacterBody) is the shape of a handler for
        /// CharacterBody.RecalculateStats: a delegate to call the original, then the instance.
        /// Manipulators attached here rewrite PainBox's handler, not RoR2's RecalculateStats
        /// itself.
        /// </summary>
        public static event ILContext.Manipulator CharacterBody_RecalculateStats
        {
            add
            {
                // GetMethod returns null when no method has exactly these parameter types in this
                // order. If the handler's signature changes, for example by gaining a third
                // parameter, this array and the one in remove must both be updated.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_CharacterBody_RecalculateStats>(typeof(global::DralaTo.Content.PainBox).GetMethod("CharacterBody_RecalculateStats", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.CharacterBody.orig_RecalculateStats),
                    typeof(global::RoR2.CharacterBody)
                }, null), value);
            }
            remove
            {
                // Mirrors the add lookup type for type, so Unmodify receives the same method that
                // Modify received.
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_CharacterBody_RecalculateStats>(typeof(global::DralaTo.Content.PainBox).GetMethod("CharacterBody_RecalculateStats", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.CharacterBody.orig_RecalculateStats),
                    typeof(global::RoR2.CharacterBody)
                }, null), value);
            }
        }

        /// <summary>
        /// Targets the handler for ScreenDamage.OnRenderImage, which takes orig, the ScreenDamage
        /// instance and two RenderTexture arguments.
        /// </summary>
        public static event ILContext.Manipulator ScreenDamage_OnRenderImage
        {
            add
            {
                // The two RenderTexture entries are listed twice because the handler has two
                // parameters of that type. The order of the whole array must follow the
                // declaration order, since GetMethod compares position by position.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_ScreenDamage_OnRenderImage>(typeof(global::DralaTo.Content.PainBox).GetMethod("ScreenDamage_OnRenderImage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.PostProcessing.ScreenDamage.orig_OnRenderImage),
                    typeof(global::RoR2.PostProcessing.ScreenDamage),
                    typeof(global::UnityEngine.RenderTexture),
                    typeof(global::UnityEngine.RenderTexture)
                }, null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_ScreenDamage_OnRenderImage>(typeof(global::DralaTo.Content.PainBox).GetMethod("ScreenDamage_OnRenderImage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.PostProcessing.ScreenDamage.orig_OnRenderImage),
                    typeof(global::RoR2.PostProcessing.ScreenDamage),
                    typeof(global::UnityEngine.RenderTexture),
                    typeof(global::UnityEngine.RenderTexture)
                }, null), value);
            }
        }

        /// <summary>
        /// Targets the handler for MusicController.RecalculateHealth, whose third parameter is a
        /// GameObject after orig and the MusicController instance.
        /// </summary>
        public static event ILContext.Manipulator MusicController_RecalculateHealth
        {
            add
            {
                // Three types, so a two-argument overload with the same name would not match this
                // lookup.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_MusicController_RecalculateHealth>(typeof(global::DralaTo.Content.PainBox).GetMethod("MusicController_RecalculateHealth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.MusicController.orig_RecalculateHealth),
                    typeof(global::RoR2.MusicController),
                    typeof(global::UnityEngine.GameObject)
                }, null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_MusicController_RecalculateHealth>(typeof(global::DralaTo.Content.PainBox).GetMethod("MusicController_RecalculateHealth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.MusicController.orig_RecalculateHealth),
                    typeof(global::RoR2.MusicController),
                    typeof(global::UnityEngine.GameObject)
                }, null), value);
            }
        }

        /// <summary>
        /// Targets the handler for HealthComponent.GetHealthBarValues, identified by orig plus the
        /// HealthComponent instance.
        /// </summary>
        public static event ILContext.Manipulator HealthComponent_GetHealthBarValues
        {
            add
            {
                // The orig type comes from On.RoR2.HealthComponent, so the handler must keep using
                // that exact delegate type to stay matched.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_HealthComponent_GetHealthBarValues>(typeof(global::DralaTo.Content.PainBox).GetMethod("HealthComponent_GetHealthBarValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.HealthComponent.orig_GetHealthBarValues),
                    typeof(global::RoR2.HealthComponent)
                }, null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_HealthComponent_GetHealthBarValues>(typeof(global::DralaTo.Content.PainBox).GetMethod("HealthComponent_GetHealthBarValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.HealthComponent.orig_GetHealthBarValues),
                    typeof(global::RoR2.HealthComponent)
                }, null), value);
            }
        }

        /// <summary>
        /// Targets the handler for RoR2.UI.HealthBar.ApplyBars, with orig and the HealthBar
        /// instance as its two parameters.
        /// </summary>
        public static event ILContext.Manipulator HealthBar_ApplyBars
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_HealthBar_ApplyBars>(typeof(global::DralaTo.Content.PainBox).GetMethod("HealthBar_ApplyBars", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.UI.HealthBar.orig_ApplyBars),
                    typeof(global::RoR2.UI.HealthBar)
                }, null), value);
            }
            // Same method and value as in add, so -= undoes exactly the manipulation += applied.
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_HealthBar_ApplyBars>(typeof(global::DralaTo.Content.PainBox).GetMethod("HealthBar_ApplyBars", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::On.RoR2.UI.HealthBar.orig_ApplyBars),
                    typeof(global::RoR2.UI.HealthBar)
                }, null), value);
            }
        }

        /// <summary>
        /// Targets the parameterless instance AssignItemModels; like Init it is matched by the
        /// empty type array.
        /// </summary>
        public static event ILContext.Manipulator AssignItemModels
        {
            add
            {
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_AssignItemModels>(typeof(global::DralaTo.Content.PainBox).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_AssignItemModels>(typeof(global::DralaTo.Content.PainBox).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// PopulateItemDisplayRules takes a single R2API.ItemDisplayRuleDict and no orig delegate,
        /// so it is an ordinary instance method rather than a handler of the orig-plus-self shape.
        /// </summary>
        public static event ILContext.Manipulator PopulateItemDisplayRules
        {
            add
            {
                // A one-element array, so only the overload taking exactly one ItemDisplayRuleDict
                // is selected.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.PainBox).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::R2API.ItemDisplayRuleDict)
                }, null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.PainBox).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]
                {
                    typeof(global::R2API.ItemDisplayRuleDict)
                }, null), value);
            }
        }

        /// <summary>
        /// Mirrors the nested type PainBoxBehaviourServer. Its lookups use typeof of that nested
        /// type, so its members are resolved there and not on the outer PainBox.
        /// </summary>
        public static class PainBoxBehaviourServer
        {
            /// <summary>
            /// Targets the instance OnDisable of PainBoxBehaviourServer that takes no parameters.
            /// </summary>
            public static event ILContext.Manipulator OnDisable
            {
                add
                {
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.PainBoxBehaviourServer.hook_OnDisable>(typeof(global::DralaTo.Content.PainBox.PainBoxBehaviourServer).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.PainBoxBehaviourServer.hook_OnDisable>(typeof(global::DralaTo.Content.PainBox.PainBoxBehaviourServer).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
                }
            }

            /// <summary>
            /// Manipulates the body of PainBoxBehaviourServer's parameterless constructor rather
            /// than a named method.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    // GetConstructor with Instance and an empty type array picks only the
                    // parameterless instance constructor; a static constructor is excluded by the
                    // missing Static flag.
                    HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.PainBoxBehaviourServer.hook_ctor>(typeof(global::DralaTo.Content.PainBox.PainBoxBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
                }
                remove
                {
                    // Repeats the add lookup so the same constructor is passed to Unmodify.
                    HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.PainBoxBehaviourServer.hook_ctor>(typeof(global::DralaTo.Content.PainBox.PainBoxBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
                }
            }
        }

        /// <summary>
        /// Shares the name ctor with the nested class's event but targets the outer PainBox
        /// constructor, because the lookup below uses typeof(PainBox).
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add
            {
                // The parameterless instance constructor of PainBox; a constructor with arguments
                // would not match this empty array.
                HookEndpointManager.Modify<global::On.DralaTo.Content.PainBox.hook_ctor>(typeof(global::DralaTo.Content.PainBox).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<global::On.DralaTo.Content.PainBox.hook_ctor>(typeof(global::DralaTo.Content.PainBox).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }
    }
}

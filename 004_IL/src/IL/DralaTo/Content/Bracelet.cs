/*
 * Exposes IL-editing events for the methods and constructors of DralaTo.Content.Bracelet and its
 * nested BraceletBehaviourServer type. Adding an ILContext.Manipulator to an event looks up the
 * target member by reflection. It then passes that member and the manipulator to MonoMod's
 * HookEndpointManager.Modify, so the manipulator can rewrite the member's IL. Removing it repeats
 * the same lookup and calls Unmodify. No state is kept here, so each add and remove does a fresh
 * lookup. The generic argument ties each registration to the matching On hook delegate type.
 */
namespace IL.DralaTo.Content
{
    using global::DralaTo.Content;
    using MonoMod.Cil;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Static mirror of the Bracelet content type. Each event here names one of its members,
    /// matched by name and exact parameter list.
    /// </summary>
    public static class Bracelet
    {
        /// <summary>
        /// Targets the parameterless instance Init method. The empty Type array rules out any
        /// overload of Init that takes arguments.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            add
            {
                // The flags include NonPublic, so a private Init is still found. They omit Static,
                // so only an instance method can match.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.Bracelet.hook_Init>(typeof(global::DralaTo.Content.Bracelet).GetMethod("Init", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
            remove
            {
                // Removing does the same lookup as add, so the manipulator is taken off the same
                // method it was applied to.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.Bracelet.hook_Init>(typeof(global::DralaTo.Content.Bracelet).GetMethod("Init", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
        }

        /// <summary>
        /// Targets the overload taking a CharacterBody and then a
        /// RecalculateStatsAPI.StatHookEventArgs. A method with those types in the other order
        /// would not match.
        /// </summary>
        public static event ILContext.Manipulator RecalculateStatsAPI_GetStatCoefficients
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.Bracelet.hook_RecalculateStatsAPI_GetStatCoefficients>(typeof(global::DralaTo.Content.Bracelet).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.Bracelet.hook_RecalculateStatsAPI_GetStatCoefficients>(typeof(global::DralaTo.Content.Bracelet).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs) }, null), value);
            }
        }

        /// <summary>
        /// Same lookup pattern as Init, applied to the parameterless AssignItemModels.
        /// </summary>
        public static event ILContext.Manipulator AssignItemModels
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.Bracelet.hook_AssignItemModels>(typeof(global::DralaTo.Content.Bracelet).GetMethod("AssignItemModels", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.Bracelet.hook_AssignItemModels>(typeof(global::DralaTo.Content.Bracelet).GetMethod("AssignItemModels", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
        }

        /// <summary>
        /// Targets PopulateItemDisplayRules, selected by its single ItemDisplayRuleDict parameter.
        /// </summary>
        public static event ILContext.Manipulator PopulateItemDisplayRules
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.Bracelet.hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.Bracelet).GetMethod("PopulateItemDisplayRules", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.Bracelet.hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.Bracelet).GetMethod("PopulateItemDisplayRules", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
            }
        }

        /// <summary>
        /// Named ctor because it targets the constructor rather than a method.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add
            {
                // GetConstructor with Instance flags and an empty Type array picks the
                // parameterless instance constructor, so a static constructor is not selected.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.Bracelet.hook_ctor>(typeof(global::DralaTo.Content.Bracelet).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.Bracelet.hook_ctor>(typeof(global::DralaTo.Content.Bracelet).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
        }

        /// <summary>
        /// Mirrors the nested BraceletBehaviourServer type, so its members are looked up through
        /// typeof on the nested type rather than on Bracelet.
        /// </summary>
        public static class BraceletBehaviourServer
        {
            /// <summary>
            /// Targets the instance OnDamageDealtServer that takes one DamageReport.
            /// </summary>
            public static event ILContext.Manipulator OnDamageDealtServer
            {
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.Bracelet.BraceletBehaviourServer.hook_OnDamageDealtServer>(typeof(global::DralaTo.Content.Bracelet.BraceletBehaviourServer).GetMethod("OnDamageDealtServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.DamageReport) }, null), value);
                }
                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.Bracelet.BraceletBehaviourServer.hook_OnDamageDealtServer>(typeof(global::DralaTo.Content.Bracelet.BraceletBehaviourServer).GetMethod("OnDamageDealtServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.DamageReport) }, null), value);
                }
            }

            /// <summary>
            /// Edits the parameterless instance constructor of the nested type. It is separate from
            /// the outer Bracelet ctor event, so adding to one does not affect the other.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.Bracelet.BraceletBehaviourServer.hook_ctor>(typeof(global::DralaTo.Content.Bracelet.BraceletBehaviourServer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.Bracelet.BraceletBehaviourServer.hook_ctor>(typeof(global::DralaTo.Content.Bracelet.BraceletBehaviourServer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
            }
        }
    }
}

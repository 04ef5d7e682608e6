/*
 * Provides detour hooks for the Torpor skill. It declares an orig and a hook delegate for
 * GetSkillDef, Init, CharacterBody_Awake, CharacterBody_onSkillActivatedAuthority and the
 * parameterless constructor, plus one event per member that registers or unregisters a hook
 * through HookEndpointManager. The reflection in these accessors matches the lookups in the
 * IL.TalneLin.Content.Skills.Torpor events, so detours and IL edits added through the two classes
 * land on the same methods. A hook gets the Torpor instance as self along with an orig delegate,
 * and the target's result and side effects happen only if the hook calls orig.
 */
using RoR2;
using RoR2.Skills;
using System;
using System.ComponentModel;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using System.Reflection;

namespace On.TalneLin.Content.Skills {
    public static class Torpor {
        /// <summary>
        /// Whatever a GetSkillDef hook returns is what callers of GetSkillDef receive. A hook that
        /// only observes should return the SkillDef it got from orig(self).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef orig_GetSkillDef(global::TalneLin.Content.Skills.Torpor self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::TalneLin.Content.Skills.Torpor self);
        /// <summary>
        /// The target's first parameter, typed On.RoR2.CharacterBody.orig_Awake in the lookup
        /// below, appears here as object. A hook therefore receives it untyped and hands it on to
        /// orig as it came.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_CharacterBody_Awake(global::TalneLin.Content.Skills.Torpor self, object orig, global::RoR2.CharacterBody p2);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_CharacterBody_onSkillActivatedAuthority(global::TalneLin.Content.Skills.Torpor self, global::RoR2.GenericSkill obj);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Skills.Torpor self);
        /// <summary>
        /// Hook delegates put orig first and self second, followed by the target's own arguments in
        /// their original order.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef hook_GetSkillDef(orig_GetSkillDef orig, global::TalneLin.Content.Skills.Torpor self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::TalneLin.Content.Skills.Torpor self);
        /// <summary>
        /// In this signature, p2 carries the orig_Awake value that the target receives, and p3 the
        /// CharacterBody argument.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_CharacterBody_Awake(orig_CharacterBody_Awake orig, global::TalneLin.Content.Skills.Torpor self, object p2, global::RoR2.CharacterBody p3);
        /// <summary>
        /// The GenericSkill argument reaches the hook as obj, and the hook decides what to pass to
        /// orig.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_CharacterBody_onSkillActivatedAuthority(orig_CharacterBody_onSkillActivatedAuthority orig, global::TalneLin.Content.Skills.Torpor self, global::RoR2.GenericSkill obj);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Skills.Torpor self);
        public static event hook_GetSkillDef GetSkillDef {
            // GetSkillDef is looked up as a parameterless instance method, public or not, and
            // hooks must match hook_GetSkillDef.
            add => HookEndpointManager.Add<hook_GetSkillDef>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Remove<hook_GetSkillDef>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        public static event hook_Init Init {
            // Init uses the same parameterless instance lookup.
            add => HookEndpointManager.Add<hook_Init>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Remove<hook_Init>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        public static event hook_CharacterBody_Awake CharacterBody_Awake {
            // The type array must list orig_Awake and then CharacterBody, the same as the IL event
            // and the remove accessor below, for all three to resolve to one method.
            add => HookEndpointManager.Add<hook_CharacterBody_Awake>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("CharacterBody_Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(On.RoR2.CharacterBody.orig_Awake), typeof(global::RoR2.CharacterBody) }, null),
                value
            );
            // Removal needs a delegate equal to the one added, and it reflects with the identical
            // parameter array.
            remove => HookEndpointManager.Remove<hook_CharacterBody_Awake>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("CharacterBody_Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(On.RoR2.CharacterBody.orig_Awake), typeof(global::RoR2.CharacterBody) }, null),
                value
            );
        }
        public static event hook_CharacterBody_onSkillActivatedAuthority CharacterBody_onSkillActivatedAuthority {
            // Matches only the instance overload that takes exactly one GenericSkill.
            add => HookEndpointManager.Add<hook_CharacterBody_onSkillActivatedAuthority>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("CharacterBody_onSkillActivatedAuthority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.GenericSkill) }, null),
                value
            );
            remove => HookEndpointManager.Remove<hook_CharacterBody_onSkillActivatedAuthority>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("CharacterBody_onSkillActivatedAuthority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.GenericSkill) }, null),
                value
            );
        }
        public static event hook_ctor ctor {
            // The parameterless constructor is the target here, and a hook sees self before the
            // constructor body has run unless it calls orig first.
            add => HookEndpointManager.Add<hook_ctor>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Remove<hook_ctor>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
    }
}

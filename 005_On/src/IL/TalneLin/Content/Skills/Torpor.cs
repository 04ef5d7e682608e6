/*
 * Exposes static events for rewriting the IL of five members of the Torpor skill: GetSkillDef,
 * Init, the CharacterBody_Awake and CharacterBody_onSkillActivatedAuthority methods, and the
 * parameterless constructor. Each add accessor passes the subscriber's ILContext.Manipulator and
 * the reflected target to HookEndpointManager.Modify. Each remove accessor repeats that lookup and
 * calls Unmodify. Two of the lookups match on explicit parameter lists rather than an empty one,
 * so those target methods must keep the listed parameter types for reflection to find them.
 */
using RoR2;
using RoR2.Skills;
using System;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;

namespace IL.TalneLin.Content.Skills {
    public static class Torpor {
        public static event ILContext.Manipulator GetSkillDef {
            // GetSkillDef is matched as a parameterless instance method, public or not. The
            // generic argument names the On hook type for the same member.
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.Torpor.hook_GetSkillDef>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.Torpor.hook_GetSkillDef>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        public static event ILContext.Manipulator Init {
            // Init is matched the same way: by name, among instance methods, with no parameters.
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.Torpor.hook_Init>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.Torpor.hook_Init>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
        /// <summary>
        /// The parameter array pins CharacterBody_Awake to the overload taking an
        /// On.RoR2.CharacterBody.orig_Awake followed by a CharacterBody. Changing either parameter
        /// type, or their order, on the target stops this lookup from matching it.
        /// </summary>
        public static event ILContext.Manipulator CharacterBody_Awake {
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.Torpor.hook_CharacterBody_Awake>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("CharacterBody_Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(On.RoR2.CharacterBody.orig_Awake), typeof(global::RoR2.CharacterBody) }, null),
                value
            );
            // The remove accessor builds the same parameter array as the add accessor, so both
            // resolve to one method.
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.Torpor.hook_CharacterBody_Awake>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("CharacterBody_Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(On.RoR2.CharacterBody.orig_Awake), typeof(global::RoR2.CharacterBody) }, null),
                value
            );
        }
        public static event ILContext.Manipulator CharacterBody_onSkillActivatedAuthority {
            // Matches only the instance overload that takes exactly one GenericSkill.
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.Torpor.hook_CharacterBody_onSkillActivatedAuthority>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("CharacterBody_onSkillActivatedAuthority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.GenericSkill) }, null),
                value
            );
            // The type array here has to stay identical to the add accessor's, or removal would
            // search for a different method.
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.Torpor.hook_CharacterBody_onSkillActivatedAuthority>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetMethod("CharacterBody_onSkillActivatedAuthority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.GenericSkill) }, null),
                value
            );
        }
        public static event ILContext.Manipulator ctor {
            // Targets the parameterless constructor, so a manipulator here edits whatever the
            // constructor body initialises.
            add => HookEndpointManager.Modify<On.TalneLin.Content.Skills.Torpor.hook_ctor>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
            remove => HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.Torpor.hook_ctor>(
                typeof(global::TalneLin.Content.Skills.Torpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                value
            );
        }
    }
}

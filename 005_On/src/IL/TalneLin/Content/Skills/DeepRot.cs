/*
 * Lets callers rewrite the IL body of each instance member of TalneLin.Content.Skills.DeepRot by
 * subscribing an ILContext.Manipulator to the matching static event, one event for each of six
 * methods and one for the parameterless constructor. Each add accessor finds the target member by
 * reflection and passes it with the manipulator to HookEndpointManager.Modify. Each remove
 * accessor repeats the same lookup and calls Unmodify. The generic argument to both calls is the
 * hook_ delegate type declared for the same member in On.TalneLin.Content.Skills.DeepRot, so the
 * two classes must change together when a target signature changes. Nothing is cached, so the
 * lookup runs again on every subscription.
 */
using System;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;

namespace IL.TalneLin.Content.Skills {
    /// <summary>
    /// A static holder that is never instantiated; its events only route += and -= on to the hook
    /// manager.
    /// </summary>
    public static class DeepRot {
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.GetSkillDef()"/>
        public static event ILContext.Manipulator GetSkillDef {
            // Runs on each +=, so two different manipulators subscribed here produce two separate
            // Modify calls on the same method.
            add {
                // The empty Type array limits the lookup to the overload with no parameters. The
                // flags are Public, NonPublic and Instance but not Static, so any instance method
                // with this name can match whatever its access, and a static one cannot.
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.DeepRot.hook_GetSkillDef>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
            // Here value is the delegate the caller gives to -=, so pass the same manipulator that
            // was given to += for Unmodify to match it.
            remove {
                // Repeats the add accessor's lookup exactly; if the two lookups resolved different
                // members, the removal would go to a method this manipulator was never attached
                // to.
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.DeepRot.hook_GetSkillDef>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.Init()"/>
        public static event ILContext.Manipulator Init {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.DeepRot.hook_Init>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("Init", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.DeepRot.hook_Init>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("Init", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.RecalculateStatsAPI_GetStatCoefficients(RoR2.CharacterBody,R2API.RecalculateStatsAPI.StatHookEventArgs)"/>
        public static event ILContext.Manipulator RecalculateStatsAPI_GetStatCoefficients {
            add {
                // The Type array lists CharacterBody and then R2API's StatHookEventArgs in
                // declared order; the types and their order must both match the target's
                // signature, or the lookup finds nothing.
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.DeepRot.hook_RecalculateStatsAPI_GetStatCoefficients>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs) }, null), value);
            }
            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.DeepRot.hook_RecalculateStatsAPI_GetStatCoefficients>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs) }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.DotController_AddDot(global::On.RoR2.DotController.orig_AddDot,RoR2.DotController,UnityEngine.GameObject,float,RoR2.DotController.DotIndex,float,System.Nullable{System.UInt32},System.Nullable{System.Single},System.Nullable{RoR2.DotController.DotIndex})"/>
        public static event ILContext.Manipulator DotController_AddDot {
            add {
                // Nine parameter types in declared order. The first is the
                // On.RoR2.DotController.orig_AddDot delegate that the target receives, and the
                // last three are Nullable types, so typeof(uint?) means Nullable<UInt32>, which
                // reflection treats as a different type from plain uint.
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.DeepRot.hook_DotController_AddDot>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("DotController_AddDot", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.DotController.orig_AddDot), typeof(global::RoR2.DotController), typeof(global::UnityEngine.GameObject), typeof(float), typeof(global::RoR2.DotController.DotIndex), typeof(float), typeof(uint?), typeof(float?), typeof(global::RoR2.DotController.DotIndex?) }, null), value);
            }
            remove {
                // Must list the same nine types as the add accessor; editing only one of the two
                // arrays breaks the pairing between += and -=.
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.DeepRot.hook_DotController_AddDot>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("DotController_AddDot", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.DotController.orig_AddDot), typeof(global::RoR2.DotController), typeof(global::UnityEngine.GameObject), typeof(float), typeof(global::RoR2.DotController.DotIndex), typeof(float), typeof(uint?), typeof(float?), typeof(global::RoR2.DotController.DotIndex?) }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.GlobalEventManager_OnHitEnemy(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy,RoR2.GlobalEventManager,RoR2.DamageInfo,UnityEngine.GameObject)"/>
        public static event ILContext.Manipulator GlobalEventManager_OnHitEnemy {
            add {
                // Four parameter types, starting with the
                // On.RoR2.GlobalEventManager.orig_OnHitEnemy delegate; any change to the target's
                // parameter list has to be copied into this array and into the one in the remove
                // accessor.
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.DeepRot.hook_GlobalEventManager_OnHitEnemy>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("GlobalEventManager_OnHitEnemy", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(global::RoR2.GlobalEventManager), typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            }
            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.DeepRot.hook_GlobalEventManager_OnHitEnemy>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("GlobalEventManager_OnHitEnemy", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(global::RoR2.GlobalEventManager), typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.CrocoDamageTypeController_GetDamageType(global::On.RoR2.CrocoDamageTypeController.orig_GetDamageType,RoR2.CrocoDamageTypeController)"/>
        public static event ILContext.Manipulator CrocoDamageTypeController_GetDamageType {
            add {
                // Two parameter types, the On.RoR2.CrocoDamageTypeController.orig_GetDamageType
                // delegate followed by the controller instance, in that order.
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.DeepRot.hook_CrocoDamageTypeController_GetDamageType>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("CrocoDamageTypeController_GetDamageType", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.CrocoDamageTypeController.orig_GetDamageType), typeof(global::RoR2.CrocoDamageTypeController) }, null), value);
            }
            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.DeepRot.hook_CrocoDamageTypeController_GetDamageType>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("CrocoDamageTypeController_GetDamageType", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.CrocoDamageTypeController.orig_GetDamageType), typeof(global::RoR2.CrocoDamageTypeController) }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot()"/>
        public static event ILContext.Manipulator ctor {
            add {
                // GetConstructor with an empty Type array and the Instance flag picks the
                // parameterless instance constructor, public or not; a static constructor is never
                // matched by these flags.
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.DeepRot.hook_ctor>(typeof(global::TalneLin.Content.Skills.DeepRot).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
            remove {
                // Uses the same constructor lookup as the add accessor, so -= reaches the member
                // that += modified.
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.DeepRot.hook_ctor>(typeof(global::TalneLin.Content.Skills.DeepRot).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
        }
    }
}

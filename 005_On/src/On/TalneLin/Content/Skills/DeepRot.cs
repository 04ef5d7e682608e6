/*
 * Lets callers wrap each instance member of TalneLin.Content.Skills.DeepRot in a detour by
 * subscribing a handler to the matching static event. Each add accessor finds the member by
 * reflection and hands it with the handler to HookEndpointManager.Add, and each remove accessor
 * repeats the lookup and calls Remove. Each hook_ delegate receives an orig_ delegate and the
 * DeepRot instance ahead of the member's own arguments. A handler that calls orig runs the
 * member's body, and one that skips the call replaces that body. The IL class in the parallel
 * namespace uses these hook_ types as generic arguments, so a signature change must reach both
 * classes.
 */
using System;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using System.Reflection;
using UnityEngine;
using RoR2;
using R2API;
using System.ComponentModel;

namespace On.TalneLin.Content.Skills {
    /// <summary>
    /// Each event is paired with a hook_ and an orig_ delegate type declared at the end of the
    /// class. Those delegate types carry EditorBrowsable(Never), which hides them from IDE
    /// completion while leaving them public.
    /// </summary>
    public static class DeepRot {
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.GetSkillDef()"/>
        public static event hook_GetSkillDef GetSkillDef {
            // Each += adds one more detour to GetSkillDef. The hook_GetSkillDef handler receives
            // orig_GetSkillDef and self and must return a SkillDef, either the one orig produces
            // or a different one.
            add {
                // The lookup matches only a parameterless instance method named GetSkillDef,
                // public or not; a static method with that name is not found because
                // BindingFlags.Static is absent.
                HookEndpointManager.Add<hook_GetSkillDef>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
            // The delegate passed to -= must be the one that was passed to +=, because that
            // handler is what Remove is given to take the detour off again.
            remove {
                HookEndpointManager.Remove<hook_GetSkillDef>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.Init()"/>
        public static event hook_Init Init {
            // hook_Init returns void, so a handler that wants Init's work to happen calls
            // orig(self) itself, before or after its own steps. That order decides whether the
            // handler sees the state Init sets up.
            add {
                HookEndpointManager.Add<hook_Init>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("Init", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_Init>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("Init", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.RecalculateStatsAPI_GetStatCoefficients(RoR2.CharacterBody,R2API.RecalculateStatsAPI.StatHookEventArgs)"/>
        public static event hook_RecalculateStatsAPI_GetStatCoefficients RecalculateStatsAPI_GetStatCoefficients {
            // In hook_RecalculateStatsAPI_GetStatCoefficients and its orig_ delegate, the args
            // parameter is typed as object, so a handler has to cast it to
            // R2API.RecalculateStatsAPI.StatHookEventArgs before it can read or change stat
            // values.
            add {
                // The lookup still uses the real parameter types, CharacterBody and then
                // StatHookEventArgs; only the delegate signatures widen the second one to object.
                HookEndpointManager.Add<hook_RecalculateStatsAPI_GetStatCoefficients>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_RecalculateStatsAPI_GetStatCoefficients>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs) }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.DotController_AddDot(global::On.RoR2.DotController.orig_AddDot,RoR2.DotController,UnityEngine.GameObject,float,RoR2.DotController.DotIndex,float,System.Nullable{System.UInt32},System.Nullable{System.Single},System.Nullable{RoR2.DotController.DotIndex})"/>
        public static event hook_DotController_AddDot DotController_AddDot {
            // hook_DotController_AddDot puts orig and self first. Next comes object p2 in the slot
            // where the target takes an On.RoR2.DotController.orig_AddDot, then DotController p3,
            // then the remaining seven arguments by name. When calling orig, pass self, p2, p3 and
            // the rest in that order; orig_DotController_AddDot names its second parameter orig
            // and types it object to match p2.
            add {
                // duration, dotIndex and damageMultiplier are non-nullable, while
                // maxStacksFromAttacker, totalDamage and preUpgradeDotIndex are looked up as
                // uint?, float? and DotIndex?. All nine types must appear exactly as the target
                // declares them.
                HookEndpointManager.Add<hook_DotController_AddDot>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("DotController_AddDot", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.DotController.orig_AddDot), typeof(global::RoR2.DotController), typeof(global::UnityEngine.GameObject), typeof(float), typeof(global::RoR2.DotController.DotIndex), typeof(float), typeof(uint?), typeof(float?), typeof(global::RoR2.DotController.DotIndex?) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_DotController_AddDot>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("DotController_AddDot", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.DotController.orig_AddDot), typeof(global::RoR2.DotController), typeof(global::UnityEngine.GameObject), typeof(float), typeof(global::RoR2.DotController.DotIndex), typeof(float), typeof(uint?), typeof(float?), typeof(global::RoR2.DotController.DotIndex?) }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.GlobalEventManager_OnHitEnemy(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy,RoR2.GlobalEventManager,RoR2.DamageInfo,UnityEngine.GameObject)"/>
        public static event hook_GlobalEventManager_OnHitEnemy GlobalEventManager_OnHitEnemy {
            // hook_GlobalEventManager_OnHitEnemy has the same shape: object p2 for the target's
            // orig_OnHitEnemy argument, GlobalEventManager p3, then damageInfo and victim. It
            // returns void, so skipping orig drops whatever the target's body does for that hit.
            add {
                HookEndpointManager.Add<hook_GlobalEventManager_OnHitEnemy>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("GlobalEventManager_OnHitEnemy", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(global::RoR2.GlobalEventManager), typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_GlobalEventManager_OnHitEnemy>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("GlobalEventManager_OnHitEnemy", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(global::RoR2.GlobalEventManager), typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.CrocoDamageTypeController_GetDamageType(global::On.RoR2.CrocoDamageTypeController.orig_GetDamageType,RoR2.CrocoDamageTypeController)"/>
        public static event hook_CrocoDamageTypeController_GetDamageType CrocoDamageTypeController_GetDamageType {
            // hook_CrocoDamageTypeController_GetDamageType must return a RoR2.DamageType;
            // returning orig's result keeps the target's value, and returning any other value
            // replaces it for that call.
            add {
                // The lookup lists two types: the
                // On.RoR2.CrocoDamageTypeController.orig_GetDamageType delegate, which the hook_
                // signature shows as object p2, and the CrocoDamageTypeController, which it shows
                // as p3.
                HookEndpointManager.Add<hook_CrocoDamageTypeController_GetDamageType>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("CrocoDamageTypeController_GetDamageType", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.CrocoDamageTypeController.orig_GetDamageType), typeof(global::RoR2.CrocoDamageTypeController) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_CrocoDamageTypeController_GetDamageType>(typeof(global::TalneLin.Content.Skills.DeepRot).GetMethod("CrocoDamageTypeController_GetDamageType", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.CrocoDamageTypeController.orig_GetDamageType), typeof(global::RoR2.CrocoDamageTypeController) }, null), value);
            }
        }
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot()"/>
        public static event hook_ctor ctor {
            // hook_ctor wraps the parameterless constructor. Its self is the instance under
            // construction, so whatever the constructor body sets up is in place only after
            // orig(self) returns.
            add {
                // GetConstructor with an empty Type array and the Instance flag picks the
                // parameterless instance constructor, public or not; a static constructor is not
                // matched.
                HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Skills.DeepRot).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
            remove {
                // Mirrors the add accessor's lookup, so the detour is removed from the same
                // constructor it was added to.
                HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Skills.DeepRot).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { }, null), value);
            }
        }

        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.CrocoDamageTypeController_GetDamageType(global::On.RoR2.CrocoDamageTypeController.orig_GetDamageType,RoR2.CrocoDamageTypeController)"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.DamageType hook_CrocoDamageTypeController_GetDamageType(orig_CrocoDamageTypeController_GetDamageType orig, global::TalneLin.Content.Skills.DeepRot self, object p2, global::RoR2.CrocoDamageTypeController p3);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.DotController_AddDot(global::On.RoR2.DotController.orig_AddDot,RoR2.DotController,UnityEngine.GameObject,float,RoR2.DotController.DotIndex,float,System.Nullable{System.UInt32},System.Nullable{System.Single},System.Nullable{RoR2.DotController.DotIndex})"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_DotController_AddDot(orig_DotController_AddDot orig, global::TalneLin.Content.Skills.DeepRot self, object p2, global::RoR2.DotController p3, global::UnityEngine.GameObject attackerObject, float duration, global::RoR2.DotController.DotIndex dotIndex, float damageMultiplier, uint? maxStacksFromAttacker, float? totalDamage, global::RoR2.DotController.DotIndex? preUpgradeDotIndex);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.GetSkillDef()"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef hook_GetSkillDef(orig_GetSkillDef orig, global::TalneLin.Content.Skills.DeepRot self);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.GlobalEventManager_OnHitEnemy(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy,RoR2.GlobalEventManager,RoR2.DamageInfo,UnityEngine.GameObject)"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_GlobalEventManager_OnHitEnemy(orig_GlobalEventManager_OnHitEnemy orig, global::TalneLin.Content.Skills.DeepRot self, object p2, global::RoR2.GlobalEventManager p3, global::RoR2.DamageInfo damageInfo, global::UnityEngine.GameObject victim);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.Init()"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::TalneLin.Content.Skills.DeepRot self);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.RecalculateStatsAPI_GetStatCoefficients(RoR2.CharacterBody,R2API.RecalculateStatsAPI.StatHookEventArgs)"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_RecalculateStatsAPI_GetStatCoefficients(orig_RecalculateStatsAPI_GetStatCoefficients orig, global::TalneLin.Content.Skills.DeepRot self, global::RoR2.CharacterBody sender, object args);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot()"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Skills.DeepRot self);

        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.CrocoDamageTypeController_GetDamageType(global::On.RoR2.CrocoDamageTypeController.orig_GetDamageType,RoR2.CrocoDamageTypeController)"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.DamageType orig_CrocoDamageTypeController_GetDamageType(global::TalneLin.Content.Skills.DeepRot self, object orig, global::RoR2.CrocoDamageTypeController p2);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.DotController_AddDot(global::On.RoR2.DotController.orig_AddDot,RoR2.DotController,UnityEngine.GameObject,float,RoR2.DotController.DotIndex,float,System.Nullable{System.UInt32},System.Nullable{System.Single},System.Nullable{RoR2.DotController.DotIndex})"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_DotController_AddDot(global::TalneLin.Content.Skills.DeepRot self, object orig, global::RoR2.DotController p2, global::UnityEngine.GameObject attackerObject, float duration, global::RoR2.DotController.DotIndex dotIndex, float damageMultiplier, uint? maxStacksFromAttacker, float? totalDamage, global::RoR2.DotController.DotIndex? preUpgradeDotIndex);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.GetSkillDef()"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef orig_GetSkillDef(global::TalneLin.Content.Skills.DeepRot self);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.GlobalEventManager_OnHitEnemy(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy,RoR2.GlobalEventManager,RoR2.DamageInfo,UnityEngine.GameObject)"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_GlobalEventManager_OnHitEnemy(global::TalneLin.Content.Skills.DeepRot self, object orig, global::RoR2.GlobalEventManager p2, global::RoR2.DamageInfo damageInfo, global::UnityEngine.GameObject victim);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.Init()"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::TalneLin.Content.Skills.DeepRot self);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot.RecalculateStatsAPI_GetStatCoefficients(RoR2.CharacterBody,R2API.RecalculateStatsAPI.StatHookEventArgs)"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_RecalculateStatsAPI_GetStatCoefficients(global::TalneLin.Content.Skills.DeepRot self, global::RoR2.CharacterBody sender, object args);
        ///<inheritdoc cref="global::TalneLin.Content.Skills.DeepRot()"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Skills.DeepRot self);

    }
}

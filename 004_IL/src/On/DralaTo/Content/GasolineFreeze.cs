/*
 * Exposes On hooks for the gasoline freeze type. Each event's add installs the handler with
 * HookEndpointManager.Add on the reflected method, and its remove withdraws it with Remove. A
 * handler of a hook_ delegate type receives an orig_ delegate plus the instance and the arguments,
 * and it decides whether and when to run the original body by invoking orig. Unlike the IL
 * classes, this class keeps its own lookup helpers, bound to a single target type.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;
using Target = DralaTo.Content.GasolineFreeze;

namespace On.DralaTo.Content
{
    public static class GasolineFreeze
    {
        /// <summary>
        /// Covers private and public instance members; static methods never match.
        /// </summary>
        private const BindingFlags AnyInstance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The target type is fixed, so callers pass only the name and the argument types; an empty
        /// list matches only the no-argument overload.
        /// </summary>
        private static MethodBase FindMethod(string name, params Type[] parameterTypes)
        {
            return typeof(Target).GetMethod(name, AnyInstance, null, parameterTypes, null);
        }

        private static MethodBase FindConstructor()
        {
            return typeof(Target).GetConstructor(AnyInstance, null, Type.EmptyTypes, null);
        }

        public static event hook_Init Init
        {
            add
            {
                HookEndpointManager.Add<hook_Init>(FindMethod("Init"), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_Init>(FindMethod("Init"), value);
            }
        }

        public static event hook_OnProcServer OnProcServer
        {
            add
            {
                // The three types must follow OnProcServer's parameter list in order, HurtBox then
                // Vector3 then int, or the lookup yields null.
                HookEndpointManager.Add<hook_OnProcServer>(FindMethod("OnProcServer", typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int)), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_OnProcServer>(FindMethod("OnProcServer", typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int)), value);
            }
        }

        public static event hook_AssignEffectPrefab AssignEffectPrefab
        {
            add
            {
                HookEndpointManager.Add<hook_AssignEffectPrefab>(FindMethod("AssignEffectPrefab"), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_AssignEffectPrefab>(FindMethod("AssignEffectPrefab"), value);
            }
        }

        public static event hook_AssignItemModels AssignItemModels
        {
            add
            {
                HookEndpointManager.Add<hook_AssignItemModels>(FindMethod("AssignItemModels"), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_AssignItemModels>(FindMethod("AssignItemModels"), value);
            }
        }

        public static event hook_ctor ctor
        {
            add
            {
                HookEndpointManager.Add<hook_ctor>(FindConstructor(), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_ctor>(FindConstructor(), value);
            }
        }

        /// <summary>
        /// Hidden from editor completion. A handler takes only the original delegate and the
        /// instance, because AssignEffectPrefab takes no arguments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignEffectPrefab(orig_AssignEffectPrefab orig, Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(orig_AssignItemModels orig, Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, Target self);

        /// <summary>
        /// Arguments follow orig and self in the target's order. A handler that wants the original
        /// behaviour calls orig(self, hurtBox, procOrigin, stack), and it may change any of those
        /// values first.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnProcServer(orig_OnProcServer orig, Target self, global::RoR2.HurtBox hurtBox, global::UnityEngine.Vector3 procOrigin, int stack);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, Target self);

        /// <summary>
        /// Invoking this runs the original AssignEffectPrefab body for the given instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignEffectPrefab(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(Target self);

        /// <summary>
        /// Mirrors hook_OnProcServer without the orig parameter, so its signature matches the
        /// target method's with the instance first.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnProcServer(Target self, global::RoR2.HurtBox hurtBox, global::UnityEngine.Vector3 procOrigin, int stack);

        /// <summary>
        /// Runs the original constructor body on the instance passed as self.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(Target self);
    }
}

/*
 * Lets callers hook five members of global::DralaTo.Content.GasolinePressure through MonoMod: the
 * Init, OnProcServer, AssignEffectPrefab and AssignItemModels instance methods, and its
 * parameterless constructor. Adding a handler to an event in the On namespace passes a hook
 * delegate to HookEndpointManager.Add, and that hook receives an orig delegate for the original
 * body plus the instance. Adding to an event in the IL namespace passes an ILContext.Manipulator
 * to HookEndpointManager.Modify so it can rewrite that member's IL. Every add and remove repeats
 * the reflection lookup, and removing needs the same delegate instance that was added.
 */
using System;
using MonoMod.RuntimeDetour.HookGen;
using System.Reflection;
using System.ComponentModel;

namespace On.DralaTo.Content
{
    /// <summary>
    /// Uses the target's own name so subscriptions read On.DralaTo.Content.GasolinePressure.Init +=
    /// handler, mirroring the hooked type.
    /// </summary>
    public static class GasolinePressure
    {
        /// <summary>
        /// A handler decides whether the original Init runs: it must call orig(self) itself, and
        /// returning without that call skips the original body.
        /// </summary>
        public static event hook_Init Init
        {
            add
            {
                // The flags cover public and non-public instance methods, and the empty type array
                // matches only an Init overload that takes no parameters.
                HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
            remove
            {
                // Passing a fresh lambda with the same body does not detach anything, because
                // removal is matched against the delegate that was added.
                HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
        }
        /// <summary>
        /// Handlers see the hurtBox, procOrigin and stack arguments and may pass altered values on
        /// to orig.
        /// </summary>
        public static event hook_OnProcServer OnProcServer
        {
            add
            {
                // The lookup matches parameter types exactly and in order: HurtBox, then Vector3,
                // then int. If the target's signature changes, GetMethod returns null instead of a
                // method.
                HookEndpointManager.Add<hook_OnProcServer>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("OnProcServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int) }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_OnProcServer>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("OnProcServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int) }, null), value);
            }
        }
        /// <summary>
        /// Same pattern as Init: an instance method with no parameters, looked up with public and
        /// non-public flags.
        /// </summary>
        public static event hook_AssignEffectPrefab AssignEffectPrefab
        {
            add
            {
                HookEndpointManager.Add<hook_AssignEffectPrefab>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("AssignEffectPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_AssignEffectPrefab>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("AssignEffectPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
        }
        /// <summary>
        /// AssignItemModels follows that pattern too, matching only the parameterless overload.
        /// </summary>
        public static event hook_AssignItemModels AssignItemModels
        {
            add
            {
                HookEndpointManager.Add<hook_AssignItemModels>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_AssignItemModels>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
        }
        /// <summary>
        /// Hooks the parameterless instance constructor, so the handler runs on every construction
        /// of the target type.
        /// </summary>
        public static event hook_ctor ctor
        {
            add
            {
                // GetConstructor with an empty type array selects only the constructor that takes
                // no arguments.
                HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.GasolinePressure).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.GasolinePressure).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
        }
        /// <summary>
        /// Each orig delegate mirrors the target member with the instance as its first parameter.
        /// The EditorBrowsable attribute keeps these types out of editor completion lists.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void orig_Init(global::DralaTo.Content.GasolinePressure self);
        /// <summary>
        /// Each hook delegate is its orig delegate's signature with the orig delegate put in front,
        /// which is how a handler reaches the original body.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.GasolinePressure self);
        /// <summary>
        /// Arguments follow the target order: the instance, then hurtBox, procOrigin and stack.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void orig_OnProcServer(global::DralaTo.Content.GasolinePressure self, global::RoR2.HurtBox hurtBox, global::UnityEngine.Vector3 procOrigin, int stack);
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void hook_OnProcServer(orig_OnProcServer orig, global::DralaTo.Content.GasolinePressure self, global::RoR2.HurtBox hurtBox, global::UnityEngine.Vector3 procOrigin, int stack);
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void orig_AssignEffectPrefab(global::DralaTo.Content.GasolinePressure self);
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void hook_AssignEffectPrefab(orig_AssignEffectPrefab orig, global::DralaTo.Content.GasolinePressure self);
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void orig_AssignItemModels(global::DralaTo.Content.GasolinePressure self);
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void hook_AssignItemModels(orig_AssignItemModels orig, global::DralaTo.Content.GasolinePressure self);
        /// <summary>
        /// For the constructor hook, self is the instance being built, and the original constructor
        /// has not run until orig is called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void orig_ctor(global::DralaTo.Content.GasolinePressure self);
        [EditorBrowsable(EditorBrowsableState.Never)] public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.GasolinePressure self);
    }
}

namespace IL.DralaTo.Content
{
    /// <summary>
    /// IL-level counterpart of the On class. Each event takes a manipulator that edits the member's
    /// instructions instead of wrapping the call.
    /// </summary>
    public static class GasolinePressure
    {
        /// <summary>
        /// A manipulator receives an ILContext for the Init body and changes that body in place.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Init
        {
            add
            {
                // The generic argument is the On hook delegate type for the same member, so both
                // namespaces use one delegate type per member.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolinePressure.hook_Init>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
            remove
            {
                // Detaching needs the same manipulator instance that was passed to Modify.
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolinePressure.hook_Init>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
        }
        public static event MonoMod.Cil.ILContext.Manipulator OnProcServer
        {
            add
            {
                // Uses the same exact parameter list as the On lookup for OnProcServer, so both
                // hook kinds resolve the same overload.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolinePressure.hook_OnProcServer>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("OnProcServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int) }, null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolinePressure.hook_OnProcServer>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("OnProcServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.HurtBox), typeof(global::UnityEngine.Vector3), typeof(int) }, null), value);
            }
        }
        public static event MonoMod.Cil.ILContext.Manipulator AssignEffectPrefab
        {
            add
            {
                // Looked up with no parameters, the same way as the On event of the same name.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolinePressure.hook_AssignEffectPrefab>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("AssignEffectPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolinePressure.hook_AssignEffectPrefab>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("AssignEffectPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
        }
        public static event MonoMod.Cil.ILContext.Manipulator AssignItemModels
        {
            add
            {
                // AssignItemModels IL hooks reach the same parameterless overload as the On event.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolinePressure.hook_AssignItemModels>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolinePressure.hook_AssignItemModels>(typeof(global::DralaTo.Content.GasolinePressure).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
        }
        public static event MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                // Constructor IL is edited through GetConstructor, not GetMethod, matching the
                // ctor event in the On namespace.
                HookEndpointManager.Modify<On.DralaTo.Content.GasolinePressure.hook_ctor>(typeof(global::DralaTo.Content.GasolinePressure).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<On.DralaTo.Content.GasolinePressure.hook_ctor>(typeof(global::DralaTo.Content.GasolinePressure).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value);
            }
        }
    }
}

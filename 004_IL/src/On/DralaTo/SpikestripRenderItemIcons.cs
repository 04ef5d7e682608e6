/*
 * Declares the delegate types and events that detour calls to DralaTo.SpikestripRenderItemIcons.
 * Each target has an orig delegate matching its own signature and a hook delegate that receives
 * that orig plus the same arguments. Subscribing a hook handler passes it to
 * HookEndpointManager.Add for the method found by reflection; unsubscribing runs the same lookup
 * and passes it to Remove. A hook runs in place of the target and decides whether and when to
 * invoke orig, which continues to the next hook or to the target's body. The IL.DralaTo events use
 * these hook types as their generic key.
 */
namespace On.DralaTo
{
    using global::DralaTo;
    using global::MonoMod.RuntimeDetour;
    using global::RoR2;
    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Reflection;
    using global::UnityEngine;
    using global::UnityEngine.ResourceManagement.AsyncOperations;
    using global::UnityEngine.ResourceManagement.ResourceProviders;
    using MonoMod.Cil;

    /// <summary>
    /// Contains only delegates and events and no fields, so all detour state is held by
    /// HookEndpointManager.
    /// </summary>
    public static class SpikestripRenderItemIcons
    {
        /// <summary>
        /// For an instance method, orig takes the object as its first parameter self, and
        /// orig(self) runs Init on that object. EditorBrowsable Never hides the delegate from
        /// editor completion lists without limiting its use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.SpikestripRenderItemIcons self);
        /// <summary>
        /// A hook_Init handler must call orig(self) if Init's own work is still to happen;
        /// returning without calling it skips that work.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(global::On.DralaTo.SpikestripRenderItemIcons.orig_Init orig, global::DralaTo.SpikestripRenderItemIcons self);
        /// <summary>
        /// CCRenderItem is static, so orig has no self parameter and takes only the console-command
        /// arguments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_CCRenderItem(global::RoR2.ConCommandArgs args);
        /// <summary>
        /// The handler may pass orig a different ConCommandArgs value from the one it received.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_CCRenderItem(global::On.DralaTo.SpikestripRenderItemIcons.orig_CCRenderItem orig, global::RoR2.ConCommandArgs args);
        /// <summary>
        /// Matches the static completion method's signature, which takes an
        /// AsyncOperationHandle&lt;SceneInstance&gt;.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_SpikestripRenderItemIcons_Completed(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.ResourceManagement.ResourceProviders.SceneInstance> sceneInstance);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_SpikestripRenderItemIcons_Completed(global::On.DralaTo.SpikestripRenderItemIcons.orig_SpikestripRenderItemIcons_Completed orig, UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.ResourceManagement.ResourceProviders.SceneInstance> sceneInstance);
        /// <summary>
        /// For the constructor, self is the object being built; a hook that skips orig(self) leaves
        /// the constructor body unrun.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.SpikestripRenderItemIcons self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(global::On.DralaTo.SpikestripRenderItemIcons.orig_ctor orig, global::DralaTo.SpikestripRenderItemIcons self);

        /// <summary>
        /// Resolves Init with Instance flags and an empty Type array, the same lookup the IL event
        /// uses, so a detour and an IL edit attach to the same method.
        /// </summary>
        public static event global::On.DralaTo.SpikestripRenderItemIcons.hook_Init Init { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.SpikestripRenderItemIcons.hook_Init>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.SpikestripRenderItemIcons.hook_Init>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), (Delegate)value); }
        /// <summary>
        /// Static flags and a single ConCommandArgs parameter select CCRenderItem. Removal repeats
        /// the lookup, so the handler given to -= must be the instance given to +=.
        /// </summary>
        public static event global::On.DralaTo.SpikestripRenderItemIcons.hook_CCRenderItem CCRenderItem { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.SpikestripRenderItemIcons.hook_CCRenderItem>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("CCRenderItem", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new System.Type[] { typeof(global::RoR2.ConCommandArgs) }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.SpikestripRenderItemIcons.hook_CCRenderItem>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("CCRenderItem", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new System.Type[] { typeof(global::RoR2.ConCommandArgs) }, null), (Delegate)value); }
        /// <summary>
        /// The Type array holds the closed generic AsyncOperationHandle&lt;SceneInstance&gt;,
        /// matching the parameter of orig_SpikestripRenderItemIcons_Completed.
        /// </summary>
        public static event global::On.DralaTo.SpikestripRenderItemIcons.hook_SpikestripRenderItemIcons_Completed SpikestripRenderItemIcons_Completed { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.SpikestripRenderItemIcons.hook_SpikestripRenderItemIcons_Completed>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("SpikestripRenderItemIcons_Completed", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new System.Type[] { typeof(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.ResourceManagement.ResourceProviders.SceneInstance>) }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.SpikestripRenderItemIcons.hook_SpikestripRenderItemIcons_Completed>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("SpikestripRenderItemIcons_Completed", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new System.Type[] { typeof(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.ResourceManagement.ResourceProviders.SceneInstance>) }, null), (Delegate)value); }
        /// <summary>
        /// GetConstructor with an empty Type array picks the parameterless instance constructor,
        /// the one that orig_ctor and hook_ctor describe.
        /// </summary>
        public static event global::On.DralaTo.SpikestripRenderItemIcons.hook_ctor ctor { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.SpikestripRenderItemIcons.hook_ctor>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.SpikestripRenderItemIcons.hook_ctor>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), (Delegate)value); }
    }
}

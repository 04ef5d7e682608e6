/*
 * Lets other code wrap DralaTo.Content.PotMobileAI's static CreateAI method and its constructor
 * through MonoMod On hooks. Each event adds or removes a hook_ delegate with HookEndpointManager,
 * and that delegate receives an orig_ delegate for calling the original.
 */
using System;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;
using System.ComponentModel;

namespace On.DralaTo.Content
{
    public static class PotMobileAI
    {
        /// <summary>
        /// The lookup uses static flags and a single GameObject parameter, unlike the instance
        /// lookups used for the constructor.
        /// </summary>
        public static event hook_CreateAI CreateAI
        {
            add { HookEndpointManager.Add<hook_CreateAI>((MethodBase)typeof(global::DralaTo.Content.PotMobileAI).GetMethod("CreateAI", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::UnityEngine.GameObject) }, null), (Delegate)value); }
            remove { HookEndpointManager.Remove<hook_CreateAI>((MethodBase)typeof(global::DralaTo.Content.PotMobileAI).GetMethod("CreateAI", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::UnityEngine.GameObject) }, null), (Delegate)value); }
        }
        public static event hook_ctor ctor
        {
            add { HookEndpointManager.Add<hook_ctor>((MethodBase)typeof(global::DralaTo.Content.PotMobileAI).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
            remove { HookEndpointManager.Remove<hook_ctor>((MethodBase)typeof(global::DralaTo.Content.PotMobileAI).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
        }

        /// <summary>
        /// Hidden from editor completion. A hook receives orig plus masterPrefab; calling
        /// orig(masterPrefab) runs the original, and skipping that call skips it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_CreateAI(orig_CreateAI orig, global::UnityEngine.GameObject masterPrefab);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_CreateAI(global::UnityEngine.GameObject masterPrefab);

        /// <summary>
        /// A constructor hook receives the instance being built as self and runs the original
        /// constructor through orig(self).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobileAI self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.PotMobileAI self);
    }
}

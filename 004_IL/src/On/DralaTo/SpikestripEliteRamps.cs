/*
 * Lets callers detour methods of DralaTo.SpikestripEliteRamps: each event finds its target by
 * reflection on subscribe and unsubscribe and passes the handler to HookEndpointManager.Add or
 * Remove. Each hook delegate receives its orig counterpart plus the target's arguments, and
 * chooses whether and when to call orig. For instance methods, the instance is passed explicitly
 * as self.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;

namespace On.DralaTo
{
    public static class SpikestripEliteRamps
    {
        /// <summary>
        /// Looks up the parameterless instance OnEnable; the handler receives the instance as self
        /// and must pass it on to orig.
        /// </summary>
        public static event hook_OnEnable OnEnable
        {
            add => HookEndpointManager.Add<hook_OnEnable>(
                        typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("OnEnable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_OnEnable>(
                        typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("OnEnable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        /// <summary>
        /// Uses the same lookup as OnEnable but for OnDisable; the two events register on separate
        /// methods, so adding one does not affect the other.
        /// </summary>
        public static event hook_OnDisable OnDisable
        {
            add => HookEndpointManager.Add<hook_OnDisable>(
                        typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_OnDisable>(
                        typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
        /// <summary>
        /// The target is a static method that itself takes an ILContext, so a detour here wraps an
        /// IL manipulator. The handler can inspect or change il before or after calling orig(il),
        /// or leave orig uncalled so that manipulation is skipped.
        /// </summary>
        public static event hook_CopyMSU CopyMSU
        {
            add => HookEndpointManager.Add<hook_CopyMSU>(
                        typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("CopyMSU", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(MonoMod.Cil.ILContext) }, null), value);
            remove => HookEndpointManager.Remove<hook_CopyMSU>(
                        typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("CopyMSU", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(MonoMod.Cil.ILContext) }, null), value);
        }
        /// <summary>
        /// GetConstructor with Instance and Type.EmptyTypes picks the parameterless instance
        /// constructor; a handler runs in its place, so the constructor body only runs if it calls
        /// orig(self).
        /// </summary>
        public static event hook_ctor ctor
        {
            add => HookEndpointManager.Add<hook_ctor>(
                        typeof(global::DralaTo.SpikestripEliteRamps).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Remove<hook_ctor>(
                        typeof(global::DralaTo.SpikestripEliteRamps).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }

        /// <summary>
        /// Self is an explicit first parameter so an instance method can be invoked through a plain
        /// delegate with no bound target.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnEnable(global::DralaTo.SpikestripEliteRamps self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnEnable(orig_OnEnable orig,
                                           global::DralaTo.SpikestripEliteRamps self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnDisable(global::DralaTo.SpikestripEliteRamps self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnDisable(orig_OnDisable orig,
                                            global::DralaTo.SpikestripEliteRamps self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_CopyMSU(MonoMod.Cil.ILContext il);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_CopyMSU(orig_CopyMSU orig, MonoMod.Cil.ILContext il);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.SpikestripEliteRamps self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.SpikestripEliteRamps self);
    }
}

/*
 * Lets callers wrap the Closed monster state's FixedUpdate, OnEnter and OnExit methods and its
 * parameterless constructor with MonoMod detours. Each target has an orig delegate, with the
 * instance as self, and a hook delegate that also gets orig. A static event of the same name has
 * its add call HookEndpointManager.Add and its remove call Remove on the member found by
 * reflection. All four targets take no arguments, so every lookup uses an empty Type array and
 * every hook takes only orig and self.
 */
namespace On.TalneLin.Content.Monsters.States
{
    /// <summary>
    /// Holds no fields; subscriptions live in the manager until removed.
    /// </summary>
    public static class Closed
    {
        /// <summary>
        /// Hidden from editor completion but still public; self stands for the instance the
        /// original runs on.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_FixedUpdate(global::TalneLin.Content.Monsters.States.Closed self);
        /// <summary>
        /// A handler decides whether orig(self) runs at all, and may add work before or after it.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_FixedUpdate(On.TalneLin.Content.Monsters.States.Closed.orig_FixedUpdate orig, global::TalneLin.Content.Monsters.States.Closed self);
        /// <summary>
        /// Subscribing installs the detour right away; it stays in place until the same handler is
        /// removed.
        /// </summary>
        public static event On.TalneLin.Content.Monsters.States.Closed.hook_FixedUpdate FixedUpdate
        {
            add
            {
                // Public and private instance methods match, but static ones don't; the empty
                // array picks the parameterless FixedUpdate.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Closed.hook_FixedUpdate>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
            remove
            {
                // Must use the same lookup as add, or a different member would be addressed and
                // the detour would stay.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Closed.hook_FixedUpdate>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Monsters.States.Closed self);
        /// <summary>
        /// Code placed after orig(self) sees the state after the original OnEnter has run.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(On.TalneLin.Content.Monsters.States.Closed.orig_OnEnter orig, global::TalneLin.Content.Monsters.States.Closed self);
        public static event On.TalneLin.Content.Monsters.States.Closed.hook_OnEnter OnEnter
        {
            add
            {
                // Another parameterless lookup; only the name string separates it from the other
                // events.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Closed.hook_OnEnter>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Closed.hook_OnEnter>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnExit(global::TalneLin.Content.Monsters.States.Closed self);
        /// <summary>
        /// Returning without calling orig skips the original OnExit for that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnExit(On.TalneLin.Content.Monsters.States.Closed.orig_OnExit orig, global::TalneLin.Content.Monsters.States.Closed self);
        public static event On.TalneLin.Content.Monsters.States.Closed.hook_OnExit OnExit
        {
            add
            {
                // Each add repeats the reflection lookup and installs a detour, so subscribe
                // during setup instead of on every frame.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Closed.hook_OnExit>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
            remove
            {
                // Pass the same handler instance given to add; an equivalent new lambda is a
                // different delegate.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Closed.hook_OnExit>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Monsters.States.Closed self);
        /// <summary>
        /// For the constructor, orig builds the object, so code after orig(self) sees its
        /// initialized fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(On.TalneLin.Content.Monsters.States.Closed.orig_ctor orig, global::TalneLin.Content.Monsters.States.Closed self);
        public static event On.TalneLin.Content.Monsters.States.Closed.hook_ctor ctor
        {
            add
            {
                // The ConstructorInfo is cast to MethodBase, the shared base of constructors and
                // methods, so it can go through the same Add call; the empty array selects the
                // parameterless instance constructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Closed.hook_ctor>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
            remove
            {
                // Removal needs the same constructor lookup and handler instance as the add.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Closed.hook_ctor>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
        }
    }
}

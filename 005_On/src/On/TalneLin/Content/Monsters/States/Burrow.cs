/*
 * Lets callers wrap six members of the Burrow monster state with MonoMod detours: five instance
 * methods and its parameterless constructor. For each target, an orig delegate describes the
 * original call with the instance as an explicit self argument. A hook delegate adds that orig in
 * front, and a static event has add call HookEndpointManager.Add and remove call Remove on the
 * member found by reflection. A subscribed handler then runs in place of the target and decides
 * whether and how to call orig. The IL classes use these hook delegate types as type arguments, so
 * they depend on this class.
 */
namespace On.TalneLin.Content.Monsters.States
{
    /// <summary>
    /// A static holder only: its events keep no field, and all registrations are held by
    /// HookEndpointManager.
    /// </summary>
    public static class Burrow
    {
        /// <summary>
        /// Hidden from editor completion by EditorBrowsable(Never); the type is still public and
        /// usable. The self parameter stands for the instance the original method would run on.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_CreateBlinkEffect(global::TalneLin.Content.Monsters.States.Burrow self, global::UnityEngine.Vector3 origin, global::UnityEngine.Vector3 direction);
        /// <summary>
        /// A handler receives orig, the instance and both vectors. It can change origin or
        /// direction before calling orig(self, origin, direction), or return without calling it, so
        /// the original body doesn't run for that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_CreateBlinkEffect(On.TalneLin.Content.Monsters.States.Burrow.orig_CreateBlinkEffect orig, global::TalneLin.Content.Monsters.States.Burrow self, global::UnityEngine.Vector3 origin, global::UnityEngine.Vector3 direction);
        /// <summary>
        /// Subscribing installs the detour right away, and later calls to CreateBlinkEffect go
        /// through the handler.
        /// </summary>
        public static event On.TalneLin.Content.Monsters.States.Burrow.hook_CreateBlinkEffect CreateBlinkEffect
        {
            add
            {
                // The two-entry Type array of Vector3 and Vector3 matches only the overload with
                // exactly those two parameters in that order. The flags reach private instance
                // methods but never static ones.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Burrow.hook_CreateBlinkEffect>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("CreateBlinkEffect", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(global::UnityEngine.Vector3), typeof(global::UnityEngine.Vector3) }, null)), value);
            }
            remove
            {
                // Uses the same lookup as add, so the detour removed belongs to the member it was
                // installed on; pass the same handler instance that was added.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Burrow.hook_CreateBlinkEffect>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("CreateBlinkEffect", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(global::UnityEngine.Vector3), typeof(global::UnityEngine.Vector3) }, null)), value);
            }
        }
        /// <summary>
        /// Mirrors SetPosition with one Vector3, newPosition, after the instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_SetPosition(global::TalneLin.Content.Monsters.States.Burrow self, global::UnityEngine.Vector3 newPosition);
        /// <summary>
        /// A handler can replace newPosition before forwarding it to orig, which moves the value
        /// the original code works with.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_SetPosition(On.TalneLin.Content.Monsters.States.Burrow.orig_SetPosition orig, global::TalneLin.Content.Monsters.States.Burrow self, global::UnityEngine.Vector3 newPosition);
        public static event On.TalneLin.Content.Monsters.States.Burrow.hook_SetPosition SetPosition
        {
            add
            {
                // The one-entry type array selects the SetPosition overload with exactly one
                // Vector3 parameter.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Burrow.hook_SetPosition>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("SetPosition", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(global::UnityEngine.Vector3) }, null)), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Burrow.hook_SetPosition>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("SetPosition", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(global::UnityEngine.Vector3) }, null)), value);
            }
        }
        /// <summary>
        /// FixedUpdate takes no arguments, so the orig shape is just the instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_FixedUpdate(global::TalneLin.Content.Monsters.States.Burrow self);
        /// <summary>
        /// Skipping the orig call here skips the whole original FixedUpdate body for that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_FixedUpdate(On.TalneLin.Content.Monsters.States.Burrow.orig_FixedUpdate orig, global::TalneLin.Content.Monsters.States.Burrow self);
        public static event On.TalneLin.Content.Monsters.States.Burrow.hook_FixedUpdate FixedUpdate
        {
            add
            {
                // An empty Type array restricts the match to the parameterless instance
                // FixedUpdate.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Burrow.hook_FixedUpdate>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Burrow.hook_FixedUpdate>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Monsters.States.Burrow self);
        /// <summary>
        /// A handler may run code before or after orig(self) to act on entering the state.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(On.TalneLin.Content.Monsters.States.Burrow.orig_OnEnter orig, global::TalneLin.Content.Monsters.States.Burrow self);
        public static event On.TalneLin.Content.Monsters.States.Burrow.hook_OnEnter OnEnter
        {
            add
            {
                // Another parameterless lookup; the name string is what separates it from OnExit
                // and FixedUpdate.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Burrow.hook_OnEnter>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Burrow.hook_OnEnter>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnExit(global::TalneLin.Content.Monsters.States.Burrow self);
        /// <summary>
        /// A handler that runs code after orig(self) sees the state as the original OnExit left it.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnExit(On.TalneLin.Content.Monsters.States.Burrow.orig_OnExit orig, global::TalneLin.Content.Monsters.States.Burrow self);
        public static event On.TalneLin.Content.Monsters.States.Burrow.hook_OnExit OnExit
        {
            add
            {
                // Unsubscribe with the handler instance given here; a new lambda written the same
                // way is a different delegate and removes nothing.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Burrow.hook_OnExit>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Burrow.hook_OnExit>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Monsters.States.Burrow self);
        /// <summary>
        /// For the constructor, orig builds the object, so code placed after orig(self) sees its
        /// initialized fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(On.TalneLin.Content.Monsters.States.Burrow.orig_ctor orig, global::TalneLin.Content.Monsters.States.Burrow self);
        public static event On.TalneLin.Content.Monsters.States.Burrow.hook_ctor ctor
        {
            add
            {
                // GetConstructor returns a ConstructorInfo; casting it to MethodBase lets it pass
                // through the same Add call the methods use. The empty array selects the
                // parameterless instance constructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<On.TalneLin.Content.Monsters.States.Burrow.hook_ctor>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
            remove
            {
                // Removal needs the same constructor lookup and handler instance as the add.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<On.TalneLin.Content.Monsters.States.Burrow.hook_ctor>(((System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null)), value);
            }
        }
        /// <summary>
        /// The static-constructor shape takes no self, because a type initializer runs without an
        /// instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        /// <summary>
        /// The hook form takes only orig, for the same reason.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_cctor(On.TalneLin.Content.Monsters.States.Burrow.orig_cctor orig);
    }
}

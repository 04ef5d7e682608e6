/*
 * Lets callers rewrite the intermediate code of the Closed monster state's OnEnter, FixedUpdate
 * and OnExit methods and its parameterless constructor by subscribing an ILContext.Manipulator to
 * the event of the same name. Add resolves the member by reflection and calls
 * HookEndpointManager.Modify; remove repeats the lookup and calls Unmodify, so the manager, not
 * this class, holds the registrations.
 */
namespace IL.TalneLin.Content.Monsters.States
{
    /// <summary>
    /// Every target here takes no arguments, so every lookup passes an empty Type array.
    /// </summary>
    public static class Closed
    {
        public static event global::MonoMod.Cil.ILContext.Manipulator OnEnter
        {
            add
            {
                // The generic argument names the matching hook delegate in the On namespace, so
                // this class needs that one to build. The flags find public or private instance
                // methods, but not static ones.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Closed.hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                // The lookup must stay identical to the one in add; otherwise Unmodify addresses
                // another member and the manipulator keeps applying.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Closed.hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Each subscription runs a reflection lookup and registers a rewrite at that moment, so
        /// subscribe once during setup instead of on every frame.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator FixedUpdate
        {
            add
            {
                // Only an instance FixedUpdate with no parameters matches; an overload that takes
                // arguments is skipped.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Closed.hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Closed.hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }

        public static event global::MonoMod.Cil.ILContext.Manipulator OnExit
        {
            add
            {
                // The name string alone distinguishes this lookup from OnEnter's, so a typo here
                // would aim at a member that doesn't exist.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Closed.hook_OnExit>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Closed.hook_OnExit>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Targets the instance constructor, so a manipulator here changes what runs when each new
        /// Closed object is built.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                // Casting the ConstructorInfo to MethodBase lets constructors and methods share
                // the same Modify call.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Closed.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                // To undo, pass the same manipulator instance given to add.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Closed.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Closed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }
    }
}

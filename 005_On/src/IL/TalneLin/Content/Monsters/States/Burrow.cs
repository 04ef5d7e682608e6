/*
 * Lets callers rewrite the intermediate code of six members of the Burrow monster state by
 * subscribing an ILContext.Manipulator to the matching static event: five instance methods and its
 * parameterless constructor. Each add accessor finds its target by reflection and passes it, with
 * the manipulator, to MonoMod's HookEndpointManager.Modify. Each remove accessor repeats the same
 * lookup and calls Unmodify. The events keep no state of their own, since the manager holds the
 * registrations. To unsubscribe, pass the same delegate instance that was added; a second lambda
 * written the same way is a different delegate.
 */
namespace IL.TalneLin.Content.Monsters.States
{
    /// <summary>
    /// Shares its simple name with the state class and with the detour class under On; the IL
    /// namespace keeps them apart, which is why every reference to the real state uses a global::
    /// qualified name.
    /// </summary>
    public static class Burrow
    {
        /// <summary>
        /// With custom accessors there is no backing delegate field, so the event can't be raised
        /// or read here; += and -= only reach the manager.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator OnEnter
        {
            add
            {
                // The type argument is the On-side hook delegate for the same method, so this
                // class builds only alongside that one. NonPublic lets private members be found,
                // and Instance without Static limits the match to instance methods. The empty Type
                // array picks the overload with no parameters.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                // Repeats the lookup rather than caching a MethodBase, so add and remove reach the
                // same member only while their flags and type arrays stay identical; changing one
                // accessor alone would point Unmodify at another target.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Unlike OnEnter, the target of this event takes arguments, so its lookup has to spell out
        /// their types.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator CreateBlinkEffect
        {
            add
            {
                // The two-entry array of Vector3 and Vector3 matches only an overload taking
                // exactly two Vector3 parameters in that order; one taking a single Vector3, or a
                // Vector2, is not found.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_CreateBlinkEffect>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("CreateBlinkEffect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Vector3), typeof(global::UnityEngine.Vector3) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_CreateBlinkEffect>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("CreateBlinkEffect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Vector3), typeof(global::UnityEngine.Vector3) }, null), value);
            }
        }

        /// <summary>
        /// Targets a method with one parameter, so the lookup below carries a one-entry type array.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator SetPosition
        {
            add
            {
                // A single typeof(Vector3) entry selects the SetPosition overload with exactly one
                // Vector3 parameter.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_SetPosition>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("SetPosition", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Vector3) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_SetPosition>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("SetPosition", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Vector3) }, null), value);
            }
        }

        public static event global::MonoMod.Cil.ILContext.Manipulator FixedUpdate
        {
            add
            {
                // Like OnEnter and OnExit, this uses an empty Type array, so only the
                // parameterless FixedUpdate is rewritten.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }

        public static event global::MonoMod.Cil.ILContext.Manipulator OnExit
        {
            add
            {
                // Same lookup shape as OnEnter; the name string is the only thing that tells the
                // two events apart.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_OnExit>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_OnExit>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Named ctor because a constructor has no method name to look up; it targets the instance
        /// constructor, not a static initializer.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                // GetConstructor yields a ConstructorInfo and GetMethod a MethodInfo; casting to
                // MethodBase, their shared base type, lets both go through the same Modify call.
                // The empty Type array selects the parameterless constructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                // Unmodify has to get the same ConstructorInfo lookup, or the manipulator stays
                // applied to the constructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.States.Burrow.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::TalneLin.Content.Monsters.States.Burrow).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }
    }
}

/*
 * Exposes IL-manipulation events for methods of DralaTo.SpikestripContentRunBehaviour. Attaching
 * an ILContext.Manipulator hands it to MonoMod's HookEndpointManager.Modify for the matching
 * method, so the manipulator can rewrite that method's IL; detaching hands the same delegate to
 * Unmodify. Each accessor finds its target by reflection, using the method's name, binding flags
 * and exact parameter types, so the target method's declaration and these lookups must stay in
 * step.
 */
namespace IL.DralaTo {
  public static class SpikestripContentRunBehaviour {
    /// <summary>
    /// SetHook is looked up as an instance method taking (ref bool, bool). MakeByRefType turns bool
    /// into Boolean&amp;, which is how reflection represents a ref or out parameter. A plain
    /// typeof(bool) in the first slot would not match, and GetMethod would return null.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator SetHook {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripContentRunBehaviour.hook_SetHook>((global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("SetHook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(System.Boolean).MakeByRefType(), typeof(System.Boolean)}, null), value);
      }
      // The remove accessor repeats the add lookup exactly, so Unmodify receives the same method
      // that Modify did; keep both lookups identical when editing either one.
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentRunBehaviour.hook_SetHook>((global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("SetHook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(System.Boolean).MakeByRefType(), typeof(System.Boolean)}, null), value);
      }
    }

    /// <summary>
    /// UnsetHook is matched as an instance method whose only parameter is a by-reference bool.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator UnsetHook {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripContentRunBehaviour.hook_UnsetHook>((global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("UnsetHook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(System.Boolean).MakeByRefType()}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentRunBehaviour.hook_UnsetHook>((global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("UnsetHook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(System.Boolean).MakeByRefType()}, null), value);
      }
    }

    /// <summary>
    /// These flags search only static methods, so Log must be declared static and take a single
    /// object for the lookup to succeed; with Instance in place of Static, the lookup would find
    /// nothing.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator Log {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripContentRunBehaviour.hook_Log>((global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("Log", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(System.Object)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentRunBehaviour.hook_Log>((global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("Log", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(System.Object)}, null), value);
      }
    }

    /// <summary>
    /// The constructor event resolves the parameterless instance constructor through GetConstructor
    /// with an empty type array; the Instance flag keeps a static type initializer out of the
    /// match.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripContentRunBehaviour.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentRunBehaviour.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}

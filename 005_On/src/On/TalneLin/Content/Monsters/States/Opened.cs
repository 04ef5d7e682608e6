/*
 * Exposes events that let other code detour or rewrite methods and constructors of Opened,
 * ImpulseFrostShield and its nested ImpulseFrostTargeter at runtime through MonoMod's
 * HookEndpointManager. Each On event pairs an orig delegate, shaped like the target with the
 * instance passed explicitly as self, with a hook delegate that receives that orig first, so a
 * handler can run code before or after the original or skip it. Subscribing with += finds the
 * target by reflection and calls Add, and -= repeats the lookup and calls Remove. The IL events
 * hand an ILContext.Manipulator to Modify or Unmodify to edit the target's IL body instead. These
 * classes hold no fields, so every registration lives inside HookEndpointManager.
 */
namespace On.TalneLin.Content.Monsters.States {
  /// <summary>
  /// Mirrors the game type of the same name, with one delegate pair and one event per hookable
  /// member, so subscribers can write On.TalneLin.Content.Monsters.States.Opened.OnEnter +=
  /// handler.
  /// </summary>
  public static class Opened {

    /// <summary>
    /// EditorBrowsable(Never) hides the delegate types from IntelliSense; they stay public because
    /// subscribers' handlers must match them.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_OnEnter(global::TalneLin.Content.Monsters.States.Opened self);
    /// <summary>
    /// A hook handler gets the orig delegate plus self; calling orig(self) runs the original
    /// OnEnter, and not calling it means that body does not run for that call.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_OnEnter(orig_OnEnter orig, global::TalneLin.Content.Monsters.States.Opened self);
    
    /// <summary>
    /// Exposed as an event so += and -= route straight to HookEndpointManager, with no backing
    /// delegate field in this class.
    /// </summary>
    public static event hook_OnEnter OnEnter {
      // The lookup includes public and non-public instance members, uses the default binder
      // (null), and passes an empty Type array, so only the parameterless OnEnter overload
      // matches; the reflection runs again on every subscribe.
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      // Removal finds the registered hook by the delegate passed in, so unsubscribing needs the
      // same delegate instance that was added with +=.
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }

    /// <summary>
    /// Same pattern as OnEnter, for the parameterless instance FixedUpdate; a handler that keeps
    /// calling orig(self) leaves the state's per-step behaviour intact.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_FixedUpdate(global::TalneLin.Content.Monsters.States.Opened self);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::TalneLin.Content.Monsters.States.Opened self);
    
    /// <summary>
    /// Subscribing detours every FixedUpdate call on Opened instances, so handler work adds to each
    /// tick.
    /// </summary>
    public static event hook_FixedUpdate FixedUpdate {
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }

    /// <summary>
    /// The constructor delegate takes self because the object is already allocated when the
    /// constructor body runs; orig(self) runs that body on it.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::TalneLin.Content.Monsters.States.Opened self);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Monsters.States.Opened self);
    
    /// <summary>
    /// Named ctor because constructors have no callable method name; this event detours the
    /// parameterless instance constructor.
    /// </summary>
    public static event hook_ctor ctor {
      // Uses GetConstructor rather than GetMethod, with the same instance flags and empty
      // parameter list, so only the parameterless constructor is targeted and static constructors
      // are not.
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }
  }
}
namespace IL.TalneLin.Content.Monsters.States {
  /// <summary>
  /// IL counterpart of the On class above, for edits to a method's instructions instead of wrapping
  /// the call.
  /// </summary>
  public static class Opened {

    /// <summary>
    /// A Manipulator receives an ILContext for the target method and changes its IL; the body is
    /// rebuilt when manipulators are added or removed.
    /// </summary>
    public static event MonoMod.Cil.ILContext.Manipulator OnEnter {
      // Modify is keyed with the On hook_OnEnter delegate type, tying IL edits and detours for
      // OnEnter to the same method entry in HookEndpointManager.
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.Opened.hook_OnEnter>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      // Unmodify removes a manipulator by the delegate instance given, so the one passed to -=
      // must be the one that was added.
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.Opened.hook_OnEnter>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }

    /// <summary>
    /// Rewrites the IL of the parameterless instance FixedUpdate, looked up the same way as in the
    /// On class.
    /// </summary>
    public static event MonoMod.Cil.ILContext.Manipulator FixedUpdate {
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.Opened.hook_FixedUpdate>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.Opened.hook_FixedUpdate>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }

    /// <summary>
    /// Edits the parameterless instance constructor's IL, keyed by the On hook_ctor type and found
    /// with GetConstructor.
    /// </summary>
    public static event MonoMod.Cil.ILContext.Manipulator ctor {
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.Opened.hook_ctor>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.Opened.hook_ctor>(typeof(global::TalneLin.Content.Monsters.States.Opened).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }
  }
}
namespace On.TalneLin.Content.Equipment {
  /// <summary>
  /// Mirrors ImpulseFrostShield; the nested ImpulseFrostTargeter class below mirrors the nested
  /// type of the same name.
  /// </summary>
  public static class ImpulseFrostShield {

    /// <summary>
    /// AssignEquipmentValues takes no arguments beyond the instance, so the delegates carry only
    /// self.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_AssignEquipmentValues(global::TalneLin.Content.Equipment.ImpulseFrostShield self);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_AssignEquipmentValues(orig_AssignEquipmentValues orig, global::TalneLin.Content.Equipment.ImpulseFrostShield self);
    
    /// <summary>
    /// Detours the parameterless instance AssignEquipmentValues, found by name with an empty
    /// parameter list.
    /// </summary>
    public static event hook_AssignEquipmentValues AssignEquipmentValues {
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_AssignEquipmentValues>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("AssignEquipmentValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_AssignEquipmentValues>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("AssignEquipmentValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }

    /// <summary>
    /// The target is itself shaped like a hook handler on EquipmentSlot.CallCmdExecuteIfReady: its
    /// first parameter is that method's orig delegate and its second the EquipmentSlot; the
    /// delegate types the first as object.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_EquipmentSlot_CallCmdExecuteIfReady(global::TalneLin.Content.Equipment.ImpulseFrostShield self, object orig, global::RoR2.EquipmentSlot p2);
    /// <summary>
    /// The object parameter carries the On.RoR2.EquipmentSlot.orig_CallCmdExecuteIfReady delegate
    /// named in the inline comment; cast it back to that type to invoke it, and pass it on
    /// unchanged when calling orig.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_EquipmentSlot_CallCmdExecuteIfReady(orig_EquipmentSlot_CallCmdExecuteIfReady orig, global::TalneLin.Content.Equipment.ImpulseFrostShield self, /* EquipmentSlot.orig_CallCmdExecuteIfReady */ object p2, global::RoR2.EquipmentSlot p3);
    
    /// <summary>
    /// Subscribing here wraps ImpulseFrostShield's handler, so code runs around the shield's
    /// handling of CallCmdExecuteIfReady, not around the game method directly.
    /// </summary>
    public static event hook_EquipmentSlot_CallCmdExecuteIfReady EquipmentSlot_CallCmdExecuteIfReady {
      // The reflection lookup uses the real parameter types, orig_CallCmdExecuteIfReady then
      // EquipmentSlot, in that order, so the overload resolves even though the delegates use
      // object.
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_EquipmentSlot_CallCmdExecuteIfReady>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("EquipmentSlot_CallCmdExecuteIfReady", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::On.RoR2.EquipmentSlot.orig_CallCmdExecuteIfReady), typeof(global::RoR2.EquipmentSlot) }, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_EquipmentSlot_CallCmdExecuteIfReady>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("EquipmentSlot_CallCmdExecuteIfReady", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::On.RoR2.EquipmentSlot.orig_CallCmdExecuteIfReady), typeof(global::RoR2.EquipmentSlot) }, null), value);
    }

    /// <summary>
    /// Init takes only the instance; a handler that skips orig(self) also skips whatever setup Init
    /// performs.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_Init(global::TalneLin.Content.Equipment.ImpulseFrostShield self);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_Init(orig_Init orig, global::TalneLin.Content.Equipment.ImpulseFrostShield self);
    
    /// <summary>
    /// Detours the parameterless instance Init, found with the same public, non-public and instance
    /// flags.
    /// </summary>
    public static event hook_Init Init {
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Init>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Init>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }

    /// <summary>
    /// OnActivationServer returns bool, so both delegates return bool and a hook must supply the
    /// result the caller gets back.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate bool orig_OnActivationServer(global::TalneLin.Content.Equipment.ImpulseFrostShield self, global::RoR2.EquipmentSlot equipmentSlot);
    /// <summary>
    /// A handler can return orig(self, equipmentSlot) to keep the original outcome, or return its
    /// own value to override it.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate bool hook_OnActivationServer(orig_OnActivationServer orig, global::TalneLin.Content.Equipment.ImpulseFrostShield self, global::RoR2.EquipmentSlot equipmentSlot);
    
    /// <summary>
    /// The lookup takes a single EquipmentSlot parameter, so only the overload with exactly that
    /// one argument matches.
    /// </summary>
    public static event hook_OnActivationServer OnActivationServer {
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnActivationServer>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("OnActivationServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.EquipmentSlot) }, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnActivationServer>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("OnActivationServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.EquipmentSlot) }, null), value);
    }

    /// <summary>
    /// The dictionary parameter is typed object in the delegate; reflection matches it against
    /// R2API.ItemDisplayRuleDict.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_PopulateItemDisplayRules(global::TalneLin.Content.Equipment.ImpulseFrostShield self, object itemDisplayRuleDict);
    /// <summary>
    /// Cast itemDisplayRuleDict to R2API.ItemDisplayRuleDict to work with it, and pass the same
    /// object to orig so the original still receives it.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::TalneLin.Content.Equipment.ImpulseFrostShield self, /* ItemDisplayRuleDict */ object itemDisplayRuleDict);
    
    public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules {
      // The Type array holds typeof(R2API.ItemDisplayRuleDict), so the overload taking one
      // ItemDisplayRuleDict is the one detoured.
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_PopulateItemDisplayRules>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_PopulateItemDisplayRules>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
    }

    /// <summary>
    /// Constructor delegates for ImpulseFrostShield; orig(self) runs the parameterless constructor
    /// body on the allocated instance.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::TalneLin.Content.Equipment.ImpulseFrostShield self);
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Equipment.ImpulseFrostShield self);
    
    /// <summary>
    /// Detours the parameterless instance constructor, found with GetConstructor, so handlers run
    /// every time that constructor runs.
    /// </summary>
    public static event hook_ctor ctor {
      add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
    }

    /// <summary>
    /// Nested static class so the hooks follow the nesting of
    /// ImpulseFrostShield.ImpulseFrostTargeter, reached as
    /// On.TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter.
    /// </summary>
    public static class ImpulseFrostTargeter {

      /// <summary>
      /// OnAwake takes only the instance, so the delegates carry just self.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void orig_OnAwake(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter self);
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void hook_OnAwake(orig_OnAwake orig, global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter self);
      
      /// <summary>
      /// Detours the parameterless instance OnAwake of the nested targeter type.
      /// </summary>
      public static event hook_OnAwake OnAwake {
        add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnAwake>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetMethod("OnAwake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
        remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnAwake>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetMethod("OnAwake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      }

      /// <summary>
      /// UserTargetInfo is a struct, typed here as System.ValueType, so it arrives boxed; unbox it
      /// to RoR2.EquipmentSlot.UserTargetInfo to read its fields.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public delegate UnityEngine.GameObject orig_GetTargetIndicatorPrefab(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter self, System.ValueType info);
      /// <summary>
      /// The handler returns the GameObject used as the indicator prefab; returning orig(self,
      /// info) keeps the original choice and any other value replaces it.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public delegate UnityEngine.GameObject hook_GetTargetIndicatorPrefab(orig_GetTargetIndicatorPrefab orig, global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter self, /* EquipmentSlot.UserTargetInfo */ System.ValueType info);
      
      public static event hook_GetTargetIndicatorPrefab GetTargetIndicatorPrefab {
        // The lookup uses the real RoR2.EquipmentSlot.UserTargetInfo type, so the one-argument
        // overload resolves while the delegate only sees ValueType.
        add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetTargetIndicatorPrefab>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetMethod("GetTargetIndicatorPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.EquipmentSlot.UserTargetInfo) }, null), value);
        remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetTargetIndicatorPrefab>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetMethod("GetTargetIndicatorPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.EquipmentSlot.UserTargetInfo) }, null), value);
      }

      /// <summary>
      /// The static-constructor delegates take no self, because a type initializer runs without an
      /// instance.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void orig_cctor();
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void hook_cctor(orig_cctor orig);
      

      /// <summary>
      /// Constructor delegates for the nested targeter; orig(self) runs its parameterless
      /// constructor body.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void orig_ctor(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter self);
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter self);
      
      /// <summary>
      /// Detours the targeter's parameterless instance constructor, found with GetConstructor and
      /// instance flags, so the static constructor is not included.
      /// </summary>
      public static event hook_ctor ctor {
        add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
        remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Equipment.ImpulseFrostShield.ImpulseFrostTargeter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {}, null), value);
      }
    }
  }
}

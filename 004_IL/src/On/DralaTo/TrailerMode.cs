/*
 * Exposes On-style hook events for methods of DralaTo.TrailerMode, each with an orig_ and hook_
 * delegate pair. Subscribing a hook_ delegate passes it to MonoMod's HookEndpointManager.Add for
 * the method found by reflection. Calls to that method then run the hook, which gets an orig_
 * delegate it can invoke to run the original body; unsubscribing passes the delegate to Remove. An
 * orig_ delegate lists self for instance targets, then the target's parameters, and a hook_
 * delegate puts the orig_ delegate first. The IL.DralaTo.TrailerMode events use these hook_ types
 * as generic arguments.
 */
namespace On.DralaTo {
  public static class TrailerMode {
    /// <summary>
    /// Init hooks receive orig_Init and the TrailerMode instance. A hook that never invokes orig
    /// skips the original Init body entirely.
    /// </summary>
    public static event global::On.DralaTo.TrailerMode.hook_Init Init {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.TrailerMode.hook_Init>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      // Remove is given the identical lookup as Add, so both accessors must change together if the
      // target's signature changes.
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.TrailerMode.hook_Init>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }

    /// <summary>
    /// EditorBrowsable(Never) hides these delegate types from editor completion lists. They stay
    /// public and usable, because hook handlers need them as parameter and event types.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_Init(global::DralaTo.TrailerMode self);
    /// <summary>
    /// A hook_Init handler is called with orig first and self second, mirroring orig_Init with one
    /// extra leading delegate.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_Init(global::On.DralaTo.TrailerMode.orig_Init orig, global::DralaTo.TrailerMode self);
    /// <summary>
    /// CCToggleInteractables is a static target, found with BindingFlags.Static, so its delegates
    /// below carry no self parameter.
    /// </summary>
    public static event global::On.DralaTo.TrailerMode.hook_CCToggleInteractables CCToggleInteractables {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.TrailerMode.hook_CCToggleInteractables>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CCToggleInteractables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::RoR2.ConCommandArgs)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.TrailerMode.hook_CCToggleInteractables>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CCToggleInteractables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::RoR2.ConCommandArgs)}, null), value);
      }
    }

    /// <summary>
    /// orig_CCToggleInteractables takes only the ConCommandArgs, since a static method has no
    /// instance to pass.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_CCToggleInteractables(global::RoR2.ConCommandArgs args);
    /// <summary>
    /// A hook here receives the original and the command arguments, and may pass the same or
    /// altered args on to orig.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_CCToggleInteractables(global::On.DralaTo.TrailerMode.orig_CCToggleInteractables orig, global::RoR2.ConCommandArgs args);
    /// <summary>
    /// Hooks attach to TrailerMode's own instance method that takes a RoR2.SceneDirector, not to
    /// SceneDirector.
    /// </summary>
    public static event global::On.DralaTo.TrailerMode.hook_SceneDirector_onPrePopulateSceneServer SceneDirector_onPrePopulateSceneServer {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.TrailerMode.hook_SceneDirector_onPrePopulateSceneServer>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("SceneDirector_onPrePopulateSceneServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.SceneDirector)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.TrailerMode.hook_SceneDirector_onPrePopulateSceneServer>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("SceneDirector_onPrePopulateSceneServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.SceneDirector)}, null), value);
      }
    }

    /// <summary>
    /// self is the TrailerMode instance the method runs on and obj is the SceneDirector argument,
    /// in the target's parameter order.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_SceneDirector_onPrePopulateSceneServer(global::DralaTo.TrailerMode self, global::RoR2.SceneDirector obj);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_SceneDirector_onPrePopulateSceneServer(global::On.DralaTo.TrailerMode.orig_SceneDirector_onPrePopulateSceneServer orig, global::DralaTo.TrailerMode self, global::RoR2.SceneDirector obj);
    /// <summary>
    /// The target's first parameter is the game's
    /// On.RoR2.CharacterMasterNotificationQueue.orig_PushPickupNotification delegate. Hooking here
    /// therefore wraps TrailerMode's own handler for pickup notifications, one layer above the
    /// game's method.
    /// </summary>
    public static event global::On.DralaTo.TrailerMode.hook_CharacterMasterNotificationQueue_PushPickupNotification CharacterMasterNotificationQueue_PushPickupNotification {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.TrailerMode.hook_CharacterMasterNotificationQueue_PushPickupNotification>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CharacterMasterNotificationQueue_PushPickupNotification", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(On.RoR2.CharacterMasterNotificationQueue.orig_PushPickupNotification), typeof(global::RoR2.CharacterMaster), typeof(global::RoR2.PickupIndex)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.TrailerMode.hook_CharacterMasterNotificationQueue_PushPickupNotification>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CharacterMasterNotificationQueue_PushPickupNotification", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(On.RoR2.CharacterMasterNotificationQueue.orig_PushPickupNotification), typeof(global::RoR2.CharacterMaster), typeof(global::RoR2.PickupIndex)}, null), value);
      }
    }

    /// <summary>
    /// The target's delegate-typed first parameter appears here as object, so code that wants to
    /// call it must cast it back to
    /// On.RoR2.CharacterMasterNotificationQueue.orig_PushPickupNotification. That parameter is
    /// named orig but is distinct from the orig_ delegate of this hook.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_CharacterMasterNotificationQueue_PushPickupNotification(global::DralaTo.TrailerMode self, object orig, global::RoR2.CharacterMaster characterMaster, global::RoR2.PickupIndex pickupIndex);
    /// <summary>
    /// In the hook signature, the leading orig is this file's orig_ delegate for TrailerMode's
    /// method, while p2 holds the game-level delegate as object. Calling orig(self, p2,
    /// characterMaster, pickupIndex) runs TrailerMode's original handler with the arguments
    /// unchanged.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_CharacterMasterNotificationQueue_PushPickupNotification(global::On.DralaTo.TrailerMode.orig_CharacterMasterNotificationQueue_PushPickupNotification orig, global::DralaTo.TrailerMode self, object p2, global::RoR2.CharacterMaster characterMaster, global::RoR2.PickupIndex pickupIndex);
    /// <summary>
    /// Hooks attach to TrailerMode's instance method taking one RoR2.CharacterBody.
    /// </summary>
    public static event global::On.DralaTo.TrailerMode.hook_CharacterBody_onBodyStartGlobal CharacterBody_onBodyStartGlobal {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.TrailerMode.hook_CharacterBody_onBodyStartGlobal>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CharacterBody_onBodyStartGlobal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.CharacterBody)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.TrailerMode.hook_CharacterBody_onBodyStartGlobal>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CharacterBody_onBodyStartGlobal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.CharacterBody)}, null), value);
      }
    }

    /// <summary>
    /// self is the TrailerMode instance and body is the CharacterBody passed to the target.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_CharacterBody_onBodyStartGlobal(global::DralaTo.TrailerMode self, global::RoR2.CharacterBody body);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_CharacterBody_onBodyStartGlobal(global::On.DralaTo.TrailerMode.orig_CharacterBody_onBodyStartGlobal orig, global::DralaTo.TrailerMode self, global::RoR2.CharacterBody body);
    /// <summary>
    /// As with the pickup notification target, this method takes the game's
    /// On.RoR2.UI.CombatHealthBarViewer.orig_Awake delegate and the viewer. Hooks here wrap
    /// TrailerMode's handler rather than CombatHealthBarViewer.Awake itself.
    /// </summary>
    public static event global::On.DralaTo.TrailerMode.hook_CombatHealthBarViewer_Awake CombatHealthBarViewer_Awake {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.TrailerMode.hook_CombatHealthBarViewer_Awake>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CombatHealthBarViewer_Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(On.RoR2.UI.CombatHealthBarViewer.orig_Awake), typeof(global::RoR2.UI.CombatHealthBarViewer)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.TrailerMode.hook_CombatHealthBarViewer_Awake>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CombatHealthBarViewer_Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(On.RoR2.UI.CombatHealthBarViewer.orig_Awake), typeof(global::RoR2.UI.CombatHealthBarViewer)}, null), value);
      }
    }

    /// <summary>
    /// The game-level orig_Awake parameter is typed object here, so it needs a cast before it can
    /// be invoked; p2 is the CombatHealthBarViewer instance.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_CombatHealthBarViewer_Awake(global::DralaTo.TrailerMode self, object orig, global::RoR2.UI.CombatHealthBarViewer p2);
    /// <summary>
    /// In the hook, orig is this file's delegate for TrailerMode's method, p2 is the game-level
    /// delegate as object and p3 is the viewer. Forwarding them to orig in that order keeps the
    /// original behaviour.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_CombatHealthBarViewer_Awake(global::On.DralaTo.TrailerMode.orig_CombatHealthBarViewer_Awake orig, global::DralaTo.TrailerMode self, object p2, global::RoR2.UI.CombatHealthBarViewer p3);
    /// <summary>
    /// The constructor hook targets the parameterless instance constructor that GetConstructor
    /// finds with an empty type array.
    /// </summary>
    public static event global::On.DralaTo.TrailerMode.hook_ctor ctor {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.TrailerMode.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.TrailerMode.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }

    /// <summary>
    /// orig_ctor runs the original constructor body on a self that already exists, so a hook that
    /// skips it leaves that body's work undone.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::DralaTo.TrailerMode self);
    /// <summary>
    /// hook_ctor receives orig before self, like every other hook_ delegate here.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(global::On.DralaTo.TrailerMode.orig_ctor orig, global::DralaTo.TrailerMode self);
  }
}

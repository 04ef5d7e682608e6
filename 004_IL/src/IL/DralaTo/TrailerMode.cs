/*
 * Exposes IL-manipulation events for the methods of DralaTo.TrailerMode, one event per target,
 * each pairing MonoMod's HookEndpointManager.Modify on subscribe with Unmodify on unsubscribe.
 * Every accessor resolves its target through reflection by name, binding flags and exact parameter
 * list. The generic argument names the matching hook delegate type from On.DralaTo.TrailerMode, so
 * this code depends on those delegates existing under the same names. Subscribing registers a
 * manipulator that can rewrite the target's IL body; it does not call the target.
 */
namespace IL.DralaTo {
  public static class TrailerMode {
    /// <summary>
    /// Init is matched as a parameterless instance method. An empty Type array means "no
    /// parameters", not "any parameters", so an overload of Init that takes arguments would not be
    /// picked.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator Init {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.TrailerMode.hook_Init>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      // Unsubscribing performs the identical lookup, so Unmodify gets the same MethodBase that
      // Modify received. If the two lookups ever differ, removal targets a different method than
      // the one that was modified.
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.TrailerMode.hook_Init>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }

    /// <summary>
    /// CCToggleInteractables is searched for among static methods and must take exactly one
    /// RoR2.ConCommandArgs. Changing either the static modifier or that parameter makes the lookup
    /// fail.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator CCToggleInteractables {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.TrailerMode.hook_CCToggleInteractables>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CCToggleInteractables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::RoR2.ConCommandArgs)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.TrailerMode.hook_CCToggleInteractables>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CCToggleInteractables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::RoR2.ConCommandArgs)}, null), value);
      }
    }

    /// <summary>
    /// SceneDirector_onPrePopulateSceneServer is matched as an instance method taking one
    /// RoR2.SceneDirector. A manipulator attached here alters only TrailerMode's own method, not
    /// SceneDirector.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator SceneDirector_onPrePopulateSceneServer {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.TrailerMode.hook_SceneDirector_onPrePopulateSceneServer>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("SceneDirector_onPrePopulateSceneServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.SceneDirector)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.TrailerMode.hook_SceneDirector_onPrePopulateSceneServer>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("SceneDirector_onPrePopulateSceneServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.SceneDirector)}, null), value);
      }
    }

    /// <summary>
    /// This target takes On.RoR2.CharacterMasterNotificationQueue.orig_PushPickupNotification, a
    /// CharacterMaster and a PickupIndex, which is the shape of an On hook for the game's
    /// PushPickupNotification. This event therefore rewrites the IL of TrailerMode's hook method,
    /// not of the game's PushPickupNotification itself.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator CharacterMasterNotificationQueue_PushPickupNotification {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.TrailerMode.hook_CharacterMasterNotificationQueue_PushPickupNotification>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CharacterMasterNotificationQueue_PushPickupNotification", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(On.RoR2.CharacterMasterNotificationQueue.orig_PushPickupNotification), typeof(global::RoR2.CharacterMaster), typeof(global::RoR2.PickupIndex)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.TrailerMode.hook_CharacterMasterNotificationQueue_PushPickupNotification>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CharacterMasterNotificationQueue_PushPickupNotification", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(On.RoR2.CharacterMasterNotificationQueue.orig_PushPickupNotification), typeof(global::RoR2.CharacterMaster), typeof(global::RoR2.PickupIndex)}, null), value);
      }
    }

    /// <summary>
    /// CharacterBody_onBodyStartGlobal is matched as an instance method taking a single
    /// RoR2.CharacterBody.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator CharacterBody_onBodyStartGlobal {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.TrailerMode.hook_CharacterBody_onBodyStartGlobal>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CharacterBody_onBodyStartGlobal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.CharacterBody)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.TrailerMode.hook_CharacterBody_onBodyStartGlobal>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CharacterBody_onBodyStartGlobal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.CharacterBody)}, null), value);
      }
    }

    /// <summary>
    /// As with the pickup notification target, CombatHealthBarViewer_Awake takes the game's
    /// orig_Awake delegate and the viewer instance. The IL rewritten here is that of TrailerMode's
    /// wrapper around CombatHealthBarViewer.Awake, not of Awake itself.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator CombatHealthBarViewer_Awake {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.TrailerMode.hook_CombatHealthBarViewer_Awake>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CombatHealthBarViewer_Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(On.RoR2.UI.CombatHealthBarViewer.orig_Awake), typeof(global::RoR2.UI.CombatHealthBarViewer)}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.TrailerMode.hook_CombatHealthBarViewer_Awake>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetMethod("CombatHealthBarViewer_Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(On.RoR2.UI.CombatHealthBarViewer.orig_Awake), typeof(global::RoR2.UI.CombatHealthBarViewer)}, null), value);
      }
    }

    /// <summary>
    /// The constructor event uses GetConstructor with an empty type array and instance flags, so it
    /// picks only the parameterless instance constructor. IL changes made there take effect
    /// whenever a TrailerMode is built through that constructor.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
      add {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.TrailerMode.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.TrailerMode.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.TrailerMode).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}

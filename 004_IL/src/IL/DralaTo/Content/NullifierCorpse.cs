/*
 * Lets callers attach and detach IL manipulators on methods and constructors of
 * DralaTo.Content.NullifierCorpse and its nested VoidSingularityBehaviour and SingularityBombState
 * types. Each static event looks up its target member by reflection when a manipulator is added or
 * removed. On add, it passes the member and the manipulator to HookEndpointManager.Modify, which
 * rewrites the target's instruction stream through the manipulator. On remove, it finds the same
 * member again and passes it to Unmodify. Nothing is stored here; any record of applied
 * manipulators lives inside HookEndpointManager.
 */
namespace IL.DralaTo.Content
{
  public static class NullifierCorpse
  {
    /// <summary>
    /// Adding a manipulator here makes it edit the IL body of NullifierCorpse.ModifySpawnCard, not
    /// wrap calls to it. Every subscriber receives an ILContext over that body.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator ModifySpawnCard
    {
      add
      {
        // Public, NonPublic and Instance together with an empty Type array match only a
        // parameterless instance ModifySpawnCard, whatever its visibility. A static method or an
        // overload with parameters is not matched, and GetMethod then returns null. The generic
        // argument names the On-side hook_ModifySpawnCard delegate type for the same method.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.hook_ModifySpawnCard>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("ModifySpawnCard", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
      remove
      {
        // The member is looked up again on every remove rather than cached. To undo a
        // subscription, pass the same manipulator delegate instance that was added; a freshly
        // created lambda with the same body is a different instance.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.hook_ModifySpawnCard>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("ModifySpawnCard", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
    }

    /// <summary>
    /// Same add/remove pattern, aimed at the parameterless instance method
    /// ModifyDirectorCardAndAddInteractable.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator ModifyDirectorCardAndAddInteractable
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.hook_ModifyDirectorCardAndAddInteractable>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("ModifyDirectorCardAndAddInteractable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.hook_ModifyDirectorCardAndAddInteractable>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("ModifyDirectorCardAndAddInteractable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
    }

    /// <summary>
    /// Targets the parameterless instance SetHooks of NullifierCorpse. A manipulator added here
    /// changes that method's body, not any hooks that body may register.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator SetHooks
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.hook_SetHooks>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.hook_SetHooks>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
    }

    /// <summary>
    /// Targets the parameterless instance AssignPrefab; an overload with parameters would not be
    /// reached by this lookup.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator AssignPrefab
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.hook_AssignPrefab>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("AssignPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.hook_AssignPrefab>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("AssignPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
    }

    /// <summary>
    /// Named ctor because its target is a constructor, not a method. Only the parameterless
    /// instance constructor is covered; the Instance flag excludes a static constructor.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator ctor
    {
      add
      {
        // GetConstructor with an empty Type array picks the parameterless instance constructor,
        // public or not.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.hook_ctor>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.hook_ctor>(
          typeof(global::DralaTo.Content.NullifierCorpse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
    }

    /// <summary>
    /// Mirrors the nested type DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour, so its
    /// events resolve members on that nested type, not on the outer class. Its delegate type
    /// arguments likewise come from the matching nested On class.
    /// </summary>
    public static class VoidSingularityBehaviour
    {
      /// <summary>
      /// Rewrites the parameterless instance Awake of VoidSingularityBehaviour.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator Awake
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.hook_Awake>(
            typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetMethod("Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.hook_Awake>(
            typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetMethod("Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }

      /// <summary>
      /// The only event in this class whose target takes a parameter. The lookup requires exactly
      /// one parameter of type RoR2.Interactor.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator OnUse
      {
        add
        {
          // The one-element Type array must match OnUse's declared parameter exactly. If the
          // signature changes, this lookup no longer finds the method until the array is changed
          // to match.
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.hook_OnUse>(
            typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetMethod("OnUse", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.Interactor) }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.hook_OnUse>(
            typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetMethod("OnUse", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.Interactor) }, null),
            value);
        }
      }

      /// <summary>
      /// Parameterless instance constructor of VoidSingularityBehaviour; shares the name ctor with
      /// the outer class's event but targets a different type.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator ctor
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.hook_ctor>(
            typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.hook_ctor>(
            typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }
    }

    /// <summary>
    /// Mirrors the nested type NullifierCorpse.SingularityBombState. Each event resolves a
    /// parameterless instance member of that nested type.
    /// </summary>
    public static class SingularityBombState
    {
      /// <summary>
      /// Rewrites the parameterless instance OnEnter of SingularityBombState.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator OnEnter
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.hook_OnEnter>(
            typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.hook_OnEnter>(
            typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }

      /// <summary>
      /// Rewrites the parameterless instance FixedUpdate of SingularityBombState; overloads taking
      /// arguments are not matched.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator FixedUpdate
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.hook_FixedUpdate>(
            typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.hook_FixedUpdate>(
            typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }

      /// <summary>
      /// Rewrites the parameterless instance FireVoidBombServer of SingularityBombState.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator FireVoidBombServer
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.hook_FireVoidBombServer>(
            typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("FireVoidBombServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.hook_FireVoidBombServer>(
            typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("FireVoidBombServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }

      /// <summary>
      /// Parameterless instance constructor of SingularityBombState, found with GetConstructor
      /// rather than GetMethod.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator ctor
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.hook_ctor>(
            typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.hook_ctor>(
            typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }
    }
  }
}

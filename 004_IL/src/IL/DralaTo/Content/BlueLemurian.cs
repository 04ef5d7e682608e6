/*
 * Lets other code attach IL manipulators (IL namespace) and wrapping hooks (On namespace) to
 * methods and constructors of DralaTo.Content.BlueLemurian, its nested types, and
 * DralaTo.Content.Bracelet. Each event accessor finds its target by reflection, using the member
 * name, instance binding across public and non-public members, and an exact parameter type array.
 * It then hands the handler to MonoMod's HookEndpointManager. Adding an IL handler calls Modify so
 * the manipulator rewrites the target's body, and adding an On handler calls Add so the hook runs
 * in place of the target and gets orig to call through. Removing repeats the same lookup and calls
 * Unmodify or Remove, so the same delegate instance must be passed to detach it.
 */
namespace IL.DralaTo.Content
{
  /// <summary>
  /// Holds IL-manipulator events for members of DralaTo.Content.BlueLemurian. Nested static classes
  /// mirror its nested types so each event sits at the same path as its target.
  /// </summary>
  public static class BlueLemurian
  {
    /// <summary>
    /// Targets the instance method Init that takes no parameters. The empty Type array matches only
    /// the parameterless overload, and the Instance flag leaves out a static Init. If nothing
    /// matches, GetMethod yields null and that null is what gets passed on.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator Init
    {
      add
      {
        // Modify registers the manipulator against the resolved method. The manipulator then
        // receives an ILContext for that method's body and can insert or change instructions.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        // Unmodify takes the same target and the same delegate. A handler removed with a different
        // delegate instance than the one added will not match the registered one.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Targets the parameterless instance method CreateAI, resolved the same way as Init. The name
    /// string must equal the method name exactly, because no IgnoreCase flag is set.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator CreateAI
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("CreateAI", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("CreateAI", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Targets the instance method GlobalEventManager_onCharacterDeathGlobal taking a single
    /// RoR2.DamageReport. The one-element Type array is part of the lookup, so an overload with any
    /// other parameter list is not chosen.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator GlobalEventManager_onCharacterDeathGlobal
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("GlobalEventManager_onCharacterDeathGlobal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
          {
            typeof (global::RoR2.DamageReport)
          }, (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      // Repeats the same one-parameter lookup so the removal reaches the method the add resolved.
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("GlobalEventManager_onCharacterDeathGlobal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
          {
            typeof (global::RoR2.DamageReport)
          }, (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Targets the parameterless instance method AssignItemModels on BlueLemurian.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator AssignItemModels
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Targets PopulateItemDisplayRules taking one R2API.ItemDisplayRuleDict. The parameter type in
    /// the array must be that exact type for the lookup to find the method.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator PopulateItemDisplayRules
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
          {
            typeof (global::R2API.ItemDisplayRuleDict)
          }, (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
          {
            typeof (global::R2API.ItemDisplayRuleDict)
          }, (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Uses GetConstructor rather than GetMethod, so the target is the parameterless instance
    /// constructor. The event is named ctor because a constructor has no ordinary name to reuse.
    /// </summary>
    public static event global::MonoMod.Cil.ILContext.Manipulator ctor
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Mirrors the nested type DralaTo.Content.BlueLemurian.BlueLemurianController and exposes a
    /// manipulator only for its parameterless constructor.
    /// </summary>
    public static class BlueLemurianController
    {
      public static event global::MonoMod.Cil.ILContext.Manipulator ctor
      {
        add
        {
          // Resolves the nested type's constructor through its fully qualified nested name, with
          // the same binding flags as the outer class.
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianController).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianController).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
      }
    }

    /// <summary>
    /// Mirrors the nested type BlueLemurianBehaviourServer, with events for three instance methods
    /// and its constructor.
    /// </summary>
    public static class BlueLemurianBehaviourServer
    {
      /// <summary>
      /// Targets the parameterless instance FixedUpdate on the nested server behaviour. NonPublic
      /// is in the flags, so a private FixedUpdate is still found.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator FixedUpdate
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
      }

      /// <summary>
      /// Targets ModifiySpawnedBlueLemurian taking one RoR2.SpawnCard.SpawnResult, a type nested in
      /// SpawnCard. The name is matched character for character as written here, so it must stay
      /// identical to the target's name.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator ModifiySpawnedBlueLemurian
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("ModifiySpawnedBlueLemurian", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
            {
              typeof (global::RoR2.SpawnCard.SpawnResult)
            }, (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
        // Uses the same name and SpawnResult parameter array as the add accessor, so both resolve
        // the same method.
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("ModifiySpawnedBlueLemurian", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
            {
              typeof (global::RoR2.SpawnCard.SpawnResult)
            }, (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
      }

      /// <summary>
      /// Targets the parameterless instance OnDestroy on the nested server behaviour.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator OnDestroy
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("OnDestroy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("OnDestroy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
      }

      /// <summary>
      /// Targets the nested server behaviour's parameterless instance constructor through
      /// GetConstructor.
      /// </summary>
      public static event global::MonoMod.Cil.ILContext.Manipulator ctor
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
      }
    }
  }
}

namespace On.DralaTo.Content
{
  /// <summary>
  /// Holds On-style hook events for DralaTo.Content.Bracelet. Each target has a pair of delegates:
  /// orig is the original's signature with the instance passed first as self, and hook is the
  /// handler's signature, taking orig ahead of the same arguments.
  /// </summary>
  public static class Bracelet
  {
    /// <summary>
    /// Represents the original AssignItemModels as a callable delegate. The instance arrives
    /// explicitly as self because the delegate is not bound to an object. EditorBrowsable Never
    /// keeps it out of editor completion lists.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_AssignItemModels(global::DralaTo.Content.Bracelet self);

    /// <summary>
    /// A handler of this shape runs in place of the original. Calling orig(self) runs the original
    /// body, and returning without calling it skips the original entirely.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_AssignItemModels(global::On.DralaTo.Content.Bracelet.orig_AssignItemModels orig, global::DralaTo.Content.Bracelet self);

    /// <summary>
    /// Attaches or detaches a hook_AssignItemModels on the parameterless instance AssignItemModels
    /// of Bracelet.
    /// </summary>
    public static event global::On.DralaTo.Content.Bracelet.hook_AssignItemModels AssignItemModels
    {
      add
      {
        // Add installs the handler as a detour on the resolved method, unlike Modify, which
        // rewrites IL.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        // Remove detaches the detour matching this delegate, using the same reflection lookup as
        // the add accessor.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Original signature of the parameterless instance Init, with self standing for the Bracelet
    /// instance.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_Init(global::DralaTo.Content.Bracelet self);

    /// <summary>
    /// Handler signature for Init. The handler decides whether and when to call orig(self).
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_Init(global::On.DralaTo.Content.Bracelet.orig_Init orig, global::DralaTo.Content.Bracelet self);

    /// <summary>
    /// Attaches or detaches a hook_Init on the parameterless instance Init of Bracelet.
    /// </summary>
    public static event global::On.DralaTo.Content.Bracelet.hook_Init Init
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Original signature for RecalculateStatsAPI_GetStatCoefficients. The parameters after self
    /// keep the target's order, sender first and args second.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_RecalculateStatsAPI_GetStatCoefficients(global::DralaTo.Content.Bracelet self, global::RoR2.CharacterBody sender, object args);

    /// <summary>
    /// Handler signature for the same method. It receives orig followed by self, sender and args,
    /// and passes them on to orig to run the original.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_RecalculateStatsAPI_GetStatCoefficients(global::On.DralaTo.Content.Bracelet.orig_RecalculateStatsAPI_GetStatCoefficients orig, global::DralaTo.Content.Bracelet self, global::RoR2.CharacterBody sender, object args);

    /// <summary>
    /// Targets the instance method taking a RoR2.CharacterBody then an
    /// R2API.RecalculateStatsAPI.StatHookEventArgs. The two-element Type array is matched in order,
    /// so swapping the two types would find no method.
    /// </summary>
    public static event global::On.DralaTo.Content.Bracelet.hook_RecalculateStatsAPI_GetStatCoefficients RecalculateStatsAPI_GetStatCoefficients
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetMethod("RecalculateStatsAPI_GetStatCoefficients", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[2]
          {
            typeof (global::RoR2.CharacterBody),
            typeof (global::R2API.RecalculateStatsAPI.StatHookEventArgs)
          }, (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      // Uses the identical two-type array so the removal resolves the same method as the add.
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetMethod("RecalculateStatsAPI_GetStatCoefficients", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[2]
          {
            typeof (global::RoR2.CharacterBody),
            typeof (global::R2API.RecalculateStatsAPI.StatHookEventArgs)
          }, (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Original signature for PopulateItemDisplayRules, with self followed by the display rule
    /// dictionary argument.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.Bracelet self, object itemDisplayRuleDict);

    /// <summary>
    /// Handler signature for PopulateItemDisplayRules. It receives orig, self and the dictionary.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_PopulateItemDisplayRules(global::On.DralaTo.Content.Bracelet.orig_PopulateItemDisplayRules orig, global::DralaTo.Content.Bracelet self, object itemDisplayRuleDict);

    /// <summary>
    /// Targets the instance PopulateItemDisplayRules taking one R2API.ItemDisplayRuleDict. The
    /// lookup is identical to the matching IL event on BlueLemurian, but it targets the Bracelet
    /// type.
    /// </summary>
    public static event global::On.DralaTo.Content.Bracelet.hook_PopulateItemDisplayRules PopulateItemDisplayRules
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
          {
            typeof (global::R2API.ItemDisplayRuleDict)
          }, (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
          {
            typeof (global::R2API.ItemDisplayRuleDict)
          }, (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Original signature for the parameterless constructor. self is the object being constructed,
    /// already allocated when the constructor body runs.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::DralaTo.Content.Bracelet self);

    /// <summary>
    /// Handler signature for the constructor. Calling orig(self) runs the original constructor body
    /// on the instance.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(global::On.DralaTo.Content.Bracelet.orig_ctor orig, global::DralaTo.Content.Bracelet self);

    /// <summary>
    /// Resolves the target through GetConstructor with an empty Type array, so only the
    /// parameterless instance constructor is hooked.
    /// </summary>
    public static event global::On.DralaTo.Content.Bracelet.hook_ctor ctor
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove(
          (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
          (global::System.Delegate) value);
      }
    }

    /// <summary>
    /// Mirrors the nested type DralaTo.Content.Bracelet.BraceletBehaviourServer with its own orig
    /// and hook delegate pairs.
    /// </summary>
    public static class BraceletBehaviourServer
    {
      /// <summary>
      /// Original signature for OnDamageDealtServer, taking the nested behaviour instance as self
      /// and a RoR2.DamageReport.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void orig_OnDamageDealtServer(global::DralaTo.Content.Bracelet.BraceletBehaviourServer self, global::RoR2.DamageReport damageReport);

      /// <summary>
      /// Handler signature for OnDamageDealtServer. The handler receives the report and calls
      /// orig(self, damageReport) to let the original handle it.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void hook_OnDamageDealtServer(global::On.DralaTo.Content.Bracelet.BraceletBehaviourServer.orig_OnDamageDealtServer orig, global::DralaTo.Content.Bracelet.BraceletBehaviourServer self, global::RoR2.DamageReport damageReport);

      /// <summary>
      /// Targets the instance OnDamageDealtServer with a single DamageReport parameter on the
      /// nested type.
      /// </summary>
      public static event global::On.DralaTo.Content.Bracelet.BraceletBehaviourServer.hook_OnDamageDealtServer OnDamageDealtServer
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet.BraceletBehaviourServer).GetMethod("OnDamageDealtServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
            {
              typeof (global::RoR2.DamageReport)
            }, (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
        // Repeats the one-parameter lookup on the nested type so Remove detaches the detour that
        // Add installed.
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet.BraceletBehaviourServer).GetMethod("OnDamageDealtServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[1]
            {
              typeof (global::RoR2.DamageReport)
            }, (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
      }

      /// <summary>
      /// Original signature for the nested behaviour's parameterless constructor.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void orig_ctor(global::DralaTo.Content.Bracelet.BraceletBehaviourServer self);

      /// <summary>
      /// Handler signature for the nested behaviour's constructor, taking orig and the instance
      /// being built.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void hook_ctor(global::On.DralaTo.Content.Bracelet.BraceletBehaviourServer.orig_ctor orig, global::DralaTo.Content.Bracelet.BraceletBehaviourServer self);

      /// <summary>
      /// Attaches or detaches a constructor hook on BraceletBehaviourServer, resolved through
      /// GetConstructor with no parameters.
      /// </summary>
      public static event global::On.DralaTo.Content.Bracelet.BraceletBehaviourServer.hook_ctor ctor
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet.BraceletBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove(
            (global::System.Reflection.MethodBase) typeof (global::DralaTo.Content.Bracelet.BraceletBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, (global::System.Reflection.Binder) null, new global::System.Type[0], (global::System.Reflection.ParameterModifier[]) null), 
            (global::System.Delegate) value);
        }
      }
    }
  }
}

/*
 * Lets other code attach detours to methods and constructors of DralaTo.Content.BlueLemurian and
 * its nested BlueLemurianController and BlueLemurianBehaviourServer classes by subscribing to
 * static events. Each event's add accessor finds the target member by reflection and passes the
 * subscriber's delegate to MonoMod's HookEndpointManager.Add. The remove accessor repeats the same
 * lookup for HookEndpointManager.Remove. A handler receives an orig delegate, the instance and the
 * target's arguments, so it can run code before or after the original body or replace it. The
 * nested static classes mirror the nesting of the hooked types, so each event sits beside the type
 * it targets.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;
using R2API;

namespace On.DralaTo.Content
{
  /// <summary>
  /// Holds no state of its own, because the registrations live in HookEndpointManager; for a detour
  /// to be removed, -= must be given the same delegate instance that += received.
  /// </summary>
  public static class BlueLemurian
  {
    /// <summary>
    /// Hooks the instance method Init, which takes no arguments; after subscribing, a hook_Init
    /// handler wraps calls to Init on BlueLemurian instances.
    /// </summary>
    public static event BlueLemurian.hook_Init Init
    {
      add
      {
        // The flags accept public and non-public instance methods, and the empty Type array
        // matches only an overload with no parameters; a static Init, or one with parameters, is
        // not matched, and GetMethod then returns null.
        HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("Init", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        // Removal resolves the method again with the same name, flags and parameter list as the
        // add accessor, so both calls refer to the same MethodBase.
        HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("Init", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Hooks the parameterless instance method CreateAI, resolved the same way as Init.
    /// </summary>
    public static event BlueLemurian.hook_CreateAI CreateAI
    {
      add
      {
        HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("CreateAI", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("CreateAI", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Hooks the instance method GlobalEventManager_onCharacterDeathGlobal; the handler also
    /// receives the RoR2 DamageReport that was passed to the original call.
    /// </summary>
    public static event BlueLemurian.hook_GlobalEventManager_onCharacterDeathGlobal GlobalEventManager_onCharacterDeathGlobal
    {
      add
      {
        // The one-element Type array selects the overload that takes exactly one DamageReport. If
        // the target's parameters change, this array, the one in remove and both delegate
        // signatures must change together.
        HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("GlobalEventManager_onCharacterDeathGlobal", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (global::RoR2.DamageReport)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("GlobalEventManager_onCharacterDeathGlobal", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (global::RoR2.DamageReport)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Hooks the parameterless instance method AssignItemModels.
    /// </summary>
    public static event BlueLemurian.hook_AssignItemModels AssignItemModels
    {
      add
      {
        HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("AssignItemModels", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("AssignItemModels", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Hooks PopulateItemDisplayRules, which the lookup below identifies by its single R2API
    /// ItemDisplayRuleDict parameter.
    /// </summary>
    public static event BlueLemurian.hook_PopulateItemDisplayRules PopulateItemDisplayRules
    {
      add
      {
        // The lookup names ItemDisplayRuleDict, but the hook and orig delegates declare that
        // argument as object, so a handler that needs the dictionary's members has to cast it back
        // to ItemDisplayRuleDict.
        HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("PopulateItemDisplayRules", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (ItemDisplayRuleDict)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetMethod("PopulateItemDisplayRules", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (ItemDisplayRuleDict)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Hooks a constructor rather than a named method: GetConstructor with no parameter types picks
    /// the parameterless instance constructor, so the handler runs whenever a BlueLemurian is built
    /// through it.
    /// </summary>
    public static event BlueLemurian.hook_ctor ctor
    {
      add
      {
        // Including Instance and not Static in the flags keeps the static constructor out of the
        // match.
        HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// The shape a handler for Init must have. orig runs the rest of the chain down to the original
    /// body, and self is the BlueLemurian the call was made on; if the handler never invokes orig,
    /// the original Init does not run.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_Init(BlueLemurian.orig_Init orig, global::DralaTo.Content.BlueLemurian self);

    /// <summary>
    /// Same shape for CreateAI. EditorBrowsable Never hides these delegate types from IntelliSense
    /// listings but keeps them public so handlers can use them in their signatures.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_CreateAI(BlueLemurian.orig_CreateAI orig, global::DralaTo.Content.BlueLemurian self);

    /// <summary>
    /// damageReport follows self in the same order as in orig, so a handler that only passes the
    /// call through calls orig(self, damageReport).
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_GlobalEventManager_onCharacterDeathGlobal(
      BlueLemurian.orig_GlobalEventManager_onCharacterDeathGlobal orig,
      global::DralaTo.Content.BlueLemurian self,
      global::RoR2.DamageReport damageReport);

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_AssignItemModels(
      BlueLemurian.orig_AssignItemModels orig,
      global::DralaTo.Content.BlueLemurian self);

    /// <summary>
    /// The handler receives the dictionary argument as object and forwards it to orig in the same
    /// position.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_PopulateItemDisplayRules(
      BlueLemurian.orig_PopulateItemDisplayRules orig,
      global::DralaTo.Content.BlueLemurian self,
      object itemDisplayRuleDict);

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_cctor(BlueLemurian.orig_cctor orig);

    /// <summary>
    /// Constructor handler: self is the object under construction, and the original constructor
    /// body runs only when orig(self) is invoked.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_ctor(
      BlueLemurian.orig_ctor orig,
      global::DralaTo.Content.BlueLemurian self);

    /// <summary>
    /// The orig delegates are what handlers receive as their first argument. Each takes the
    /// instance first, then the target's own parameters in order, and returns void like the hooked
    /// member.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_Init(global::DralaTo.Content.BlueLemurian self);

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_CreateAI(global::DralaTo.Content.BlueLemurian self);

    /// <summary>
    /// A handler that calls this with a different DamageReport passes that report to the rest of
    /// the chain instead of the original one.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_GlobalEventManager_onCharacterDeathGlobal(
      global::DralaTo.Content.BlueLemurian self,
      global::RoR2.DamageReport damageReport);

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_AssignItemModels(
      global::DralaTo.Content.BlueLemurian self);

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_PopulateItemDisplayRules(
      global::DralaTo.Content.BlueLemurian self,
      object itemDisplayRuleDict);

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_cctor();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::DralaTo.Content.BlueLemurian self);

    /// <summary>
    /// Hooks for the nested BlueLemurianController type; only its parameterless instance
    /// constructor is exposed.
    /// </summary>
    public static class BlueLemurianController
    {
      public static event BlueLemurian.BlueLemurianController.hook_ctor ctor
      {
        add
        {
          // Uses the same constructor lookup as BlueLemurian.ctor, but on the nested type, reached
          // through its fully qualified name.
          HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianController).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
        }
        remove
        {
          HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianController).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
        }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void hook_ctor(
        BlueLemurian.BlueLemurianController.orig_ctor orig,
        global::DralaTo.Content.BlueLemurian.BlueLemurianController self);

      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void orig_ctor(
        global::DralaTo.Content.BlueLemurian.BlueLemurianController self);
    }

    /// <summary>
    /// Hooks for the nested BlueLemurianBehaviourServer type: FixedUpdate,
    /// ModifiySpawnedBlueLemurian, OnDestroy and the parameterless constructor, each resolved only
    /// against instance members of that type.
    /// </summary>
    public static class BlueLemurianBehaviourServer
    {
      /// <summary>
      /// FixedUpdate is matched as a parameterless instance method; a handler here runs on each
      /// invocation, so any costly work in it is repeated with every call.
      /// </summary>
      public static event BlueLemurian.BlueLemurianBehaviourServer.hook_FixedUpdate FixedUpdate
      {
        add
        {
          HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
        }
        remove
        {
          HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
        }
      }

      /// <summary>
      /// Hooks ModifiySpawnedBlueLemurian, matched by its single RoR2 SpawnCard.SpawnResult
      /// parameter. The name string must match the target's declared spelling exactly, or GetMethod
      /// returns null.
      /// </summary>
      public static event BlueLemurian.BlueLemurianBehaviourServer.hook_ModifiySpawnedBlueLemurian ModifiySpawnedBlueLemurian
      {
        add
        {
          // The nested SpawnResult type is written with its full RoR2 path so the parameter type
          // matches the one the target method declares.
          HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("ModifiySpawnedBlueLemurian", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
          {
            typeof (global::RoR2.SpawnCard.SpawnResult)
          }, (ParameterModifier[]) null), (Delegate) value);
        }
        remove
        {
          HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("ModifiySpawnedBlueLemurian", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
          {
            typeof (global::RoR2.SpawnCard.SpawnResult)
          }, (ParameterModifier[]) null), (Delegate) value);
        }
      }

      /// <summary>
      /// Hooks the parameterless instance method OnDestroy; code placed after the call to orig runs
      /// once the original body has finished.
      /// </summary>
      public static event BlueLemurian.BlueLemurianBehaviourServer.hook_OnDestroy OnDestroy
      {
        add
        {
          HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
        }
        remove
        {
          HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
        }
      }

      /// <summary>
      /// Hooks the parameterless instance constructor of BlueLemurianBehaviourServer, resolved the
      /// same way as the other constructor events.
      /// </summary>
      public static event BlueLemurian.BlueLemurianBehaviourServer.hook_ctor ctor
      {
        add
        {
          HookEndpointManager.Add((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
        }
        remove
        {
          HookEndpointManager.Remove((MethodBase) typeof (global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
        }
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void hook_FixedUpdate(
        BlueLemurian.BlueLemurianBehaviourServer.orig_FixedUpdate orig,
        global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer self);

      /// <summary>
      /// The handler receives the SpawnResult passed to the original and decides which value to
      /// forward to orig.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void hook_ModifiySpawnedBlueLemurian(
        BlueLemurian.BlueLemurianBehaviourServer.orig_ModifiySpawnedBlueLemurian orig,
        global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer self,
        global::RoR2.SpawnCard.SpawnResult spawnResult);

      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void hook_OnDestroy(
        BlueLemurian.BlueLemurianBehaviourServer.orig_OnDestroy orig,
        global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer self);

      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void hook_ctor(
        BlueLemurian.BlueLemurianBehaviourServer.orig_ctor orig,
        global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer self);

      /// <summary>
      /// Calling this runs the remaining FixedUpdate chain on self.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void orig_FixedUpdate(
        global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer self);

      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void orig_ModifiySpawnedBlueLemurian(
        global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer self,
        global::RoR2.SpawnCard.SpawnResult spawnResult);

      /// <summary>
      /// Calling this runs the remaining OnDestroy chain on self.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void orig_OnDestroy(
        global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer self);

      /// <summary>
      /// Invoking this runs the original constructor body on self.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      public delegate void orig_ctor(
        global::DralaTo.Content.BlueLemurian.BlueLemurianBehaviourServer self);
    }
  }
}

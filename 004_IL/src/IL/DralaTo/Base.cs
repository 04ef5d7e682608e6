/*
 * Lets callers attach IL manipulators to methods and the parameterless constructor of
 * global::DralaTo.Base through seven static events. Each add accessor finds its target by
 * reflection, matching the name and exact parameter types, and passes it with the manipulator to
 * HookEndpointManager.Modify. Each remove accessor repeats the same lookup and calls
 * HookEndpointManager.Unmodify. The generic argument ties each registration to the matching
 * delegate type under On.DralaTo.Base. No state is kept in this class; registrations live in
 * HookEndpointManager, so a manipulator is removed by unsubscribing that same delegate.
 */
namespace IL.DralaTo
{
  using global::DralaTo;
  using MonoMod.Cil;
  using MonoMod.RuntimeDetour.HookGen;
  using System;
  using System.Collections.Generic;
  using System.Reflection;

  public static class Base
  {
    /// <summary>
    /// Targets the parameterless instance CreateExpansionDef. The empty Type array limits the
    /// lookup to the overload with no parameters, and NonPublic lets a private or protected method
    /// match.
    /// </summary>
    public static event ILContext.Manipulator CreateExpansionDef
    {
      add
      {
        // The manipulator is cast to Delegate for Modify. It receives an ILContext through which
        // the target method's body is edited.
        HookEndpointManager.Modify<On.DralaTo.Base.hook_CreateExpansionDef>((MethodBase) typeof (global::DralaTo.Base).GetMethod("CreateExpansionDef", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        // This lookup must resolve to the same MethodBase as the one in add, so that Unmodify
        // finds the registration made there.
        HookEndpointManager.Unmodify<On.DralaTo.Base.hook_CreateExpansionDef>((MethodBase) typeof (global::DralaTo.Base).GetMethod("CreateExpansionDef", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Has the same shape as CreateExpansionDef and targets the parameterless instance Awake.
    /// </summary>
    public static event ILContext.Manipulator Awake
    {
      add
      {
        HookEndpointManager.Modify<On.DralaTo.Base.hook_Awake>((MethodBase) typeof (global::DralaTo.Base).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Unmodify<On.DralaTo.Base.hook_Awake>((MethodBase) typeof (global::DralaTo.Base).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Matches only the instance overload taking a SpikestripContentBase followed by an
    /// IEnumerable&lt;Type&gt;, in that order. An overload with other parameter types, order or
    /// count is not selected.
    /// </summary>
    public static event ILContext.Manipulator ProcessInitialContent
    {
      add
      {
        HookEndpointManager.Modify<On.DralaTo.Base.hook_ProcessInitialContent>((MethodBase) typeof (global::DralaTo.Base).GetMethod("ProcessInitialContent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[2]
        {
          typeof (global::DralaTo.SpikestripContentBase),
          typeof (IEnumerable<Type>)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Unmodify<On.DralaTo.Base.hook_ProcessInitialContent>((MethodBase) typeof (global::DralaTo.Base).GetMethod("ProcessInitialContent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[2]
        {
          typeof (global::DralaTo.SpikestripContentBase),
          typeof (IEnumerable<Type>)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Matches the instance ProcessDependentContent whose single parameter is a
    /// SpikestripContentBase.
    /// </summary>
    public static event ILContext.Manipulator ProcessDependentContent
    {
      add
      {
        HookEndpointManager.Modify<On.DralaTo.Base.hook_ProcessDependentContent>((MethodBase) typeof (global::DralaTo.Base).GetMethod("ProcessDependentContent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (global::DralaTo.SpikestripContentBase)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Unmodify<On.DralaTo.Base.hook_ProcessDependentContent>((MethodBase) typeof (global::DralaTo.Base).GetMethod("ProcessDependentContent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (global::DralaTo.SpikestripContentBase)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Matches the instance SafeForConfig that takes one string.
    /// </summary>
    public static event ILContext.Manipulator SafeForConfig
    {
      add
      {
        HookEndpointManager.Modify<On.DralaTo.Base.hook_SafeForConfig>((MethodBase) typeof (global::DralaTo.Base).GetMethod("SafeForConfig", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (string)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        HookEndpointManager.Unmodify<On.DralaTo.Base.hook_SafeForConfig>((MethodBase) typeof (global::DralaTo.Base).GetMethod("SafeForConfig", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (string)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Unlike the other method lookups, this one uses BindingFlags.Static, so it targets a static
    /// IsCharacterSafe(char). An instance method with that name and signature would not be found.
    /// </summary>
    public static event ILContext.Manipulator IsCharacterSafe
    {
      add
      {
        HookEndpointManager.Modify<On.DralaTo.Base.hook_IsCharacterSafe>((MethodBase) typeof (global::DralaTo.Base).GetMethod("IsCharacterSafe", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (char)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        // Removal uses the same Static flags as add, so both accessors resolve to the same method.
        HookEndpointManager.Unmodify<On.DralaTo.Base.hook_IsCharacterSafe>((MethodBase) typeof (global::DralaTo.Base).GetMethod("IsCharacterSafe", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[1]
        {
          typeof (char)
        }, (ParameterModifier[]) null), (Delegate) value);
      }
    }

    /// <summary>
    /// Uses GetConstructor instead of GetMethod, so manipulators added here edit the body of the
    /// parameterless instance constructor.
    /// </summary>
    public static event ILContext.Manipulator ctor
    {
      add
      {
        HookEndpointManager.Modify<On.DralaTo.Base.hook_ctor>((MethodBase) typeof (global::DralaTo.Base).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
      remove
      {
        // Mirrors add with the same constructor lookup, so Unmodify finds the registration for the
        // constructor.
        HookEndpointManager.Unmodify<On.DralaTo.Base.hook_ctor>((MethodBase) typeof (global::DralaTo.Base).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, new Type[0], (ParameterModifier[]) null), (Delegate) value);
      }
    }
  }
}

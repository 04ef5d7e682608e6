/*
 * Exposes events that attach and detach IL manipulators on methods and the constructor of
 * DralaTo.SpikestripEliteRamps. Each add accessor looks the target up by reflection and passes the
 * manipulator to HookEndpointManager.Modify. The remove accessor repeats that lookup and calls
 * Unmodify, so adding and removing address the same method. The class keeps no state of its own;
 * registrations are held by HookEndpointManager.
 */
namespace IL.DralaTo;
#pragma warning disable CS0618 // Type or member is obsolete

using global::MonoMod.Cil;
using global::System;
using global::System.Collections;
using global::System.Linq;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::UnityEngine;
using MonoMod.Utils;

/// <summary>
/// Holds events only: += registers a manipulator and -= removes it, and removal must pass the same
/// delegate instance that was added.
/// </summary>
public static class SpikestripEliteRamps
{
    /// <summary>
    /// Resolves the instance method OnEnable, public or not, with an empty parameter list; an
    /// overload that takes arguments would not match because the Type array is empty.
    /// </summary>
    public static event ILContext.Manipulator OnEnable { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripEliteRamps.hook_OnEnable>(typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripEliteRamps.hook_OnEnable>(typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
    /// <summary>
    /// Uses the same lookup as OnEnable, applied to OnDisable. The generic argument names the On
    /// hook delegate type that Modify and Unmodify use as their key.
    /// </summary>
    public static event ILContext.Manipulator OnDisable { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripEliteRamps.hook_OnDisable>(typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripEliteRamps.hook_OnDisable>(typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
    /// <summary>
    /// CopyMSU is looked up as a static method taking exactly one ILContext, so the flags use
    /// Static instead of Instance. A different parameter list would make GetMethod return null.
    /// </summary>
    public static event ILContext.Manipulator CopyMSU { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripEliteRamps.hook_CopyMSU>(typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("CopyMSU", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new Type[] { typeof(global::MonoMod.Cil.ILContext) }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripEliteRamps.hook_CopyMSU>(typeof(global::DralaTo.SpikestripEliteRamps).GetMethod("CopyMSU", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new Type[] { typeof(global::MonoMod.Cil.ILContext) }, null), (Delegate)value); }
    /// <summary>
    /// Uses GetConstructor rather than GetMethod and selects the parameterless instance
    /// constructor, so manipulators here rewrite the body run by new SpikestripEliteRamps().
    /// </summary>
    public static event ILContext.Manipulator ctor { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripEliteRamps.hook_ctor>(typeof(global::DralaTo.SpikestripEliteRamps).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripEliteRamps.hook_ctor>(typeof(global::DralaTo.SpikestripEliteRamps).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
}

/*
 * Exposes events that attach and detach IL manipulators on three methods and the parameterless
 * constructor of DralaTo.SpikestripRenderItemIcons. Each add accessor resolves its target by name,
 * binding flags and an exact parameter Type array, then hands the manipulator to
 * HookEndpointManager.Modify. The matching remove accessor repeats that lookup and calls Unmodify.
 * Subscribers edit the target's IL rather than wrapping its calls, and the class keeps no state.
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
/// Subscribe with += to register a manipulator; -= must pass the same delegate instance for
/// Unmodify to find and drop it.
/// </summary>
public static class SpikestripRenderItemIcons
{
    /// <summary>
    /// Init is matched as a non-static method with no parameters, whether public or private.
    /// </summary>
    public static event ILContext.Manipulator Init { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripRenderItemIcons.hook_Init>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripRenderItemIcons.hook_Init>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
    /// <summary>
    /// CCRenderItem is matched as a static method taking one RoR2.ConCommandArgs. The flags use
    /// Static, so an instance method of that name would not be found.
    /// </summary>
    public static event ILContext.Manipulator CCRenderItem { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripRenderItemIcons.hook_CCRenderItem>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("CCRenderItem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new Type[] { typeof(global::RoR2.ConCommandArgs) }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripRenderItemIcons.hook_CCRenderItem>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("CCRenderItem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new Type[] { typeof(global::RoR2.ConCommandArgs) }, null), (Delegate)value); }
    /// <summary>
    /// The parameter type must be exactly the closed generic
    /// AsyncOperationHandle&lt;SceneInstance&gt;, and the method must be static. A method taking
    /// the non-generic AsyncOperationHandle would not match this Type array.
    /// </summary>
    public static event ILContext.Manipulator SpikestripRenderItemIcons_Completed { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripRenderItemIcons.hook_SpikestripRenderItemIcons_Completed>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("SpikestripRenderItemIcons_Completed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new Type[] { typeof(global::UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<global::UnityEngine.ResourceManagement.ResourceProviders.SceneInstance>) }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripRenderItemIcons.hook_SpikestripRenderItemIcons_Completed>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetMethod("SpikestripRenderItemIcons_Completed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new Type[] { typeof(global::UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<global::UnityEngine.ResourceManagement.ResourceProviders.SceneInstance>) }, null), (Delegate)value); }
    /// <summary>
    /// Targets the parameterless instance constructor through GetConstructor, because GetMethod
    /// does not return constructors.
    /// </summary>
    public static event ILContext.Manipulator ctor { add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.SpikestripRenderItemIcons.hook_ctor>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value);  remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.SpikestripRenderItemIcons.hook_ctor>(typeof(global::DralaTo.SpikestripRenderItemIcons).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
}

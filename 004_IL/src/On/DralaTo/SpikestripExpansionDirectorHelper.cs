/*
 * Exposes methods of DralaTo.SpikestripExpansionDirectorHelper as static events so other code can
 * wrap them with detours. Each event pairs an orig_ delegate with a hook_ delegate. The orig_
 * delegate matches the target's signature, with a leading self for instance methods. The hook_
 * delegate receives that orig followed by the same arguments. Adding a handler finds the target
 * through Target by name, binding flags and exact parameter types, then passes the method and
 * handler to HookEndpointManager.Add; removing finds it again and calls
 * HookEndpointManager.Remove. No state is kept in this class, so detaching needs the same handler
 * instance that was attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;

namespace On.DralaTo {
	public static class SpikestripExpansionDirectorHelper {
		/// <summary>
		/// Used only for targets declared static (Init, the Register methods and
		/// FindDccsCategoryFromName); including NonPublic lets lookup reach private members, and
		/// pairing a method with the wrong flag set makes the lookup miss it.
		/// </summary>
		private const BindingFlags StaticFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
		/// <summary>
		/// Used for targets that run on an instance, which is why their delegates carry a self
		/// argument of the helper type.
		/// </summary>
		private const BindingFlags InstanceFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Resolves a target on the helper type by exact signature rather than by name alone, so
		/// overloads are told apart. With no parameterTypes given, the params array is empty and
		/// only a parameterless method matches, as for Init, OnEnable and OnDisable.
		/// </summary>
		private static MethodBase Target(string name, BindingFlags flags, params Type[] parameterTypes) {
			return typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetMethod(name, flags, null, parameterTypes, null);
		}

		/// <summary>
		/// Hidden from editor completion; a handler receives an orig_ delegate and invokes it with
		/// the same arguments to run the original body, or skips it to replace that body.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_Init();
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_Init(orig_Init orig);
		/// <summary>
		/// Init is looked up with StaticFlags and no parameter types, so its delegates take no
		/// arguments at all.
		/// </summary>
		public static event hook_Init Init {
			add { HookEndpointManager.Add<hook_Init>(Target("Init", StaticFlags), value); }
			remove { HookEndpointManager.Remove<hook_Init>(Target("Init", StaticFlags), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_OnEnable(global::DralaTo.SpikestripExpansionDirectorHelper self);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_OnEnable(orig_OnEnable orig, global::DralaTo.SpikestripExpansionDirectorHelper self);
		/// <summary>
		/// OnEnable and OnDisable share the same shape: an instance method with no parameters, so
		/// their hooks get only orig and self.
		/// </summary>
		public static event hook_OnEnable OnEnable {
			add { HookEndpointManager.Add<hook_OnEnable>(Target("OnEnable", InstanceFlags), value); }
			remove { HookEndpointManager.Remove<hook_OnEnable>(Target("OnEnable", InstanceFlags), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_OnDisable(global::DralaTo.SpikestripExpansionDirectorHelper self);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_OnDisable(orig_OnDisable orig, global::DralaTo.SpikestripExpansionDirectorHelper self);
		public static event hook_OnDisable OnDisable {
			add { HookEndpointManager.Add<hook_OnDisable>(Target("OnDisable", InstanceFlags), value); }
			remove { HookEndpointManager.Remove<hook_OnDisable>(Target("OnDisable", InstanceFlags), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_HandleResetDccs(global::DralaTo.SpikestripExpansionDirectorHelper self, global::DralaTo.SpikestripExpansionDirectorHelper.ResetDccs resetDccs);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_HandleResetDccs(orig_HandleResetDccs orig, global::DralaTo.SpikestripExpansionDirectorHelper self, global::DralaTo.SpikestripExpansionDirectorHelper.ResetDccs resetDccs);
		/// <summary>
		/// The lookup names the nested ResetDccs type as the sole parameter, so the target must
		/// take exactly one argument of that type.
		/// </summary>
		public static event hook_HandleResetDccs HandleResetDccs {
			add { HookEndpointManager.Add<hook_HandleResetDccs>(Target("HandleResetDccs", InstanceFlags, typeof(global::DralaTo.SpikestripExpansionDirectorHelper.ResetDccs)), value); }
			remove { HookEndpointManager.Remove<hook_HandleResetDccs>(Target("HandleResetDccs", InstanceFlags, typeof(global::DralaTo.SpikestripExpansionDirectorHelper.ResetDccs)), value); }
		}
		/// <summary>
		/// The parameter after self is typed object here, while the lookup below expects a method
		/// whose parameter is On.RoR2.ClassicStageInfo.orig_RebuildCards; a hook must pass that
		/// delegate back through this object slot when calling orig.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_ClassicStageInfo_RebuildCards(global::DralaTo.SpikestripExpansionDirectorHelper self, object orig, global::RoR2.ClassicStageInfo p2);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_ClassicStageInfo_RebuildCards(orig_ClassicStageInfo_RebuildCards orig, global::DralaTo.SpikestripExpansionDirectorHelper self, object p2, global::RoR2.ClassicStageInfo p3);
		/// <summary>
		/// The target is an instance method taking an orig_RebuildCards delegate and a
		/// ClassicStageInfo, so the lookup lists both types in that order; hooking it wraps a
		/// method that itself receives another method's original.
		/// </summary>
		public static event hook_ClassicStageInfo_RebuildCards ClassicStageInfo_RebuildCards {
			add { HookEndpointManager.Add<hook_ClassicStageInfo_RebuildCards>(Target("ClassicStageInfo_RebuildCards", InstanceFlags, typeof(global::On.RoR2.ClassicStageInfo.orig_RebuildCards), typeof(global::RoR2.ClassicStageInfo)), value); }
			remove { HookEndpointManager.Remove<hook_ClassicStageInfo_RebuildCards>(Target("ClassicStageInfo_RebuildCards", InstanceFlags, typeof(global::On.RoR2.ClassicStageInfo.orig_RebuildCards), typeof(global::RoR2.ClassicStageInfo)), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_HandleDccsPool(global::DralaTo.SpikestripExpansionDirectorHelper self, global::RoR2.DccsPool dccsPool, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<global::RoR2.DirectorCard>> categoryToCard, System.String[] specificNames);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_HandleDccsPool(orig_HandleDccsPool orig, global::DralaTo.SpikestripExpansionDirectorHelper self, global::RoR2.DccsPool dccsPool, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<global::RoR2.DirectorCard>> categoryToCard, System.String[] specificNames);
		/// <summary>
		/// The three lookup types must match the declared parameters exactly: a DccsPool, a
		/// Dictionary from string to List of DirectorCard, and a string array. A List of another
		/// element type or a different dictionary type would not match.
		/// </summary>
		public static event hook_HandleDccsPool HandleDccsPool {
			add { HookEndpointManager.Add<hook_HandleDccsPool>(Target("HandleDccsPool", InstanceFlags, typeof(global::RoR2.DccsPool), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>), typeof(string[])), value); }
			remove { HookEndpointManager.Remove<hook_HandleDccsPool>(Target("HandleDccsPool", InstanceFlags, typeof(global::RoR2.DccsPool), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>), typeof(string[])), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_HandleDccsPoolEntries(global::DralaTo.SpikestripExpansionDirectorHelper self, global::RoR2.DccsPool.PoolEntry[] entries, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<global::RoR2.DirectorCard>> categoryToCard);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_HandleDccsPoolEntries(orig_HandleDccsPoolEntries orig, global::DralaTo.SpikestripExpansionDirectorHelper self, global::RoR2.DccsPool.PoolEntry[] entries, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<global::RoR2.DirectorCard>> categoryToCard);
		/// <summary>
		/// Same dictionary parameter as HandleDccsPool but paired with an array of
		/// DccsPool.PoolEntry; the array type must be given as PoolEntry[] so the lookup matches.
		/// </summary>
		public static event hook_HandleDccsPoolEntries HandleDccsPoolEntries {
			add { HookEndpointManager.Add<hook_HandleDccsPoolEntries>(Target("HandleDccsPoolEntries", InstanceFlags, typeof(global::RoR2.DccsPool.PoolEntry[]), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>)), value); }
			remove { HookEndpointManager.Remove<hook_HandleDccsPoolEntries>(Target("HandleDccsPoolEntries", InstanceFlags, typeof(global::RoR2.DccsPool.PoolEntry[]), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>)), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_HandleDccs(global::DralaTo.SpikestripExpansionDirectorHelper self, global::RoR2.DirectorCardCategorySelection dccs, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<global::RoR2.DirectorCard>> categoryToCard);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_HandleDccs(orig_HandleDccs orig, global::DralaTo.SpikestripExpansionDirectorHelper self, global::RoR2.DirectorCardCategorySelection dccs, System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<global::RoR2.DirectorCard>> categoryToCard);
		/// <summary>
		/// Takes a single DirectorCardCategorySelection with the same string-to-card-list
		/// dictionary; the lookup lists the selection type first, then the dictionary.
		/// </summary>
		public static event hook_HandleDccs HandleDccs {
			add { HookEndpointManager.Add<hook_HandleDccs>(Target("HandleDccs", InstanceFlags, typeof(global::RoR2.DirectorCardCategorySelection), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>)), value); }
			remove { HookEndpointManager.Remove<hook_HandleDccs>(Target("HandleDccs", InstanceFlags, typeof(global::RoR2.DirectorCardCategorySelection), typeof(Dictionary<string, List<global::RoR2.DirectorCard>>)), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_RegisterSpikestripInteractable(global::RoR2.DirectorCard directorCard, System.String categoryName, System.String stageName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_RegisterSpikestripInteractable(orig_RegisterSpikestripInteractable orig, global::RoR2.DirectorCard directorCard, System.String categoryName, System.String stageName);
		/// <summary>
		/// Static target taking a DirectorCard and two strings, so no self appears; the two string
		/// parameters are matched by position, so their order in the lookup matters.
		/// </summary>
		public static event hook_RegisterSpikestripInteractable RegisterSpikestripInteractable {
			add { HookEndpointManager.Add<hook_RegisterSpikestripInteractable>(Target("RegisterSpikestripInteractable", StaticFlags, typeof(global::RoR2.DirectorCard), typeof(string), typeof(string)), value); }
			remove { HookEndpointManager.Remove<hook_RegisterSpikestripInteractable>(Target("RegisterSpikestripInteractable", StaticFlags, typeof(global::RoR2.DirectorCard), typeof(string), typeof(string)), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_RegisterSpikestripMonster(global::RoR2.DirectorCard directorCard, System.String categoryName, System.String stageName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_RegisterSpikestripMonster(orig_RegisterSpikestripMonster orig, global::RoR2.DirectorCard directorCard, System.String categoryName, System.String stageName);
		/// <summary>
		/// Same lookup signature as RegisterSpikestripInteractable; only the method name tells the
		/// two targets apart.
		/// </summary>
		public static event hook_RegisterSpikestripMonster RegisterSpikestripMonster {
			add { HookEndpointManager.Add<hook_RegisterSpikestripMonster>(Target("RegisterSpikestripMonster", StaticFlags, typeof(global::RoR2.DirectorCard), typeof(string), typeof(string)), value); }
			remove { HookEndpointManager.Remove<hook_RegisterSpikestripMonster>(Target("RegisterSpikestripMonster", StaticFlags, typeof(global::RoR2.DirectorCard), typeof(string), typeof(string)), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_UpdateFamilyEventAdditions(global::DralaTo.SpikestripExpansionDirectorHelper self, System.Boolean active);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_UpdateFamilyEventAdditions(orig_UpdateFamilyEventAdditions orig, global::DralaTo.SpikestripExpansionDirectorHelper self, System.Boolean active);
		/// <summary>
		/// The single bool parameter is looked up as typeof(bool), which is the same type as the
		/// System.Boolean named in the delegates.
		/// </summary>
		public static event hook_UpdateFamilyEventAdditions UpdateFamilyEventAdditions {
			add { HookEndpointManager.Add<hook_UpdateFamilyEventAdditions>(Target("UpdateFamilyEventAdditions", InstanceFlags, typeof(bool)), value); }
			remove { HookEndpointManager.Remove<hook_UpdateFamilyEventAdditions>(Target("UpdateFamilyEventAdditions", InstanceFlags, typeof(bool)), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_RegisterSpikestripFamilyAddition(global::RoR2.DirectorCard directorCard, global::RoR2.DirectorCardCategorySelection eventDccs, System.String categoryName);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_RegisterSpikestripFamilyAddition(orig_RegisterSpikestripFamilyAddition orig, global::RoR2.DirectorCard directorCard, global::RoR2.DirectorCardCategorySelection eventDccs, System.String categoryName);
		/// <summary>
		/// Static target whose parameters are a DirectorCard, a DirectorCardCategorySelection and a
		/// string, listed in that order for the lookup.
		/// </summary>
		public static event hook_RegisterSpikestripFamilyAddition RegisterSpikestripFamilyAddition {
			add { HookEndpointManager.Add<hook_RegisterSpikestripFamilyAddition>(Target("RegisterSpikestripFamilyAddition", StaticFlags, typeof(global::RoR2.DirectorCard), typeof(global::RoR2.DirectorCardCategorySelection), typeof(string)), value); }
			remove { HookEndpointManager.Remove<hook_RegisterSpikestripFamilyAddition>(Target("RegisterSpikestripFamilyAddition", StaticFlags, typeof(global::RoR2.DirectorCard), typeof(global::RoR2.DirectorCardCategorySelection), typeof(string)), value); }
		}
		/// <summary>
		/// The out parameter carries through both delegates, so a hook must assign
		/// foundCategoryIndex on every path before returning, either by calling orig or by setting
		/// it itself.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate System.Boolean orig_FindDccsCategoryFromName(global::RoR2.DirectorCardCategorySelection dccs, System.String idealName, out System.Int32 foundCategoryIndex);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate System.Boolean hook_FindDccsCategoryFromName(orig_FindDccsCategoryFromName orig, global::RoR2.DirectorCardCategorySelection dccs, System.String idealName, out System.Int32 foundCategoryIndex);
		public static event hook_FindDccsCategoryFromName FindDccsCategoryFromName {
			// Reflection represents an out int parameter as a by-ref int, so MakeByRefType is
			// needed; typeof(int) alone would look for a method taking int by value and find
			// nothing matching.
			add { HookEndpointManager.Add<hook_FindDccsCategoryFromName>(Target("FindDccsCategoryFromName", StaticFlags, typeof(global::RoR2.DirectorCardCategorySelection), typeof(string), typeof(int).MakeByRefType()), value); }
			remove { HookEndpointManager.Remove<hook_FindDccsCategoryFromName>(Target("FindDccsCategoryFromName", StaticFlags, typeof(global::RoR2.DirectorCardCategorySelection), typeof(string), typeof(int).MakeByRefType()), value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_cctor();
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_cctor(orig_cctor orig);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_ctor(global::DralaTo.SpikestripExpansionDirectorHelper self);
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_ctor(orig_ctor orig, global::DralaTo.SpikestripExpansionDirectorHelper self);
		/// <summary>
		/// Targets the instance constructor, so a hook runs around object construction with self
		/// already allocated.
		/// </summary>
		public static event hook_ctor ctor {
			// Constructors are not returned by GetMethod, so GetConstructor is used here;
			// Type.EmptyTypes selects only the parameterless instance constructor.
			add { HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetConstructor(InstanceFlags, null, Type.EmptyTypes, null), value); }
			remove { HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.SpikestripExpansionDirectorHelper).GetConstructor(InstanceFlags, null, Type.EmptyTypes, null), value); }
		}
	}
}

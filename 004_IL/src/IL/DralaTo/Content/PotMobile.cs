/*
 * Lets other code rewrite the compiled bodies of the DralaTo.Content.PotMobile methods, and of
 * three types nested in it, at runtime through MonoMod IL manipulators. Each event's add accessor
 * finds the target method or constructor by reflection, using its name and exact parameter list.
 * It then hands the subscribed ILContext.Manipulator to HookEndpointManager.Modify. The remove
 * accessor repeats the same lookup and passes the delegate to Unmodify. This class keeps no state
 * of its own; the endpoint manager holds every registration, so unsubscribing only undoes a
 * manipulator when the same delegate instance that was added is passed back.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using UnityEngine;

namespace IL.DralaTo.Content
{
    /// <summary>
    /// Static holder whose events each stand for one member of the PotMobile class. The nested
    /// static classes below follow the same pattern for the types nested inside PotMobile.
    /// </summary>
    public static class PotMobile
    {
        /// <summary>
        /// Adding a manipulator here makes MonoMod call it with an ILContext for ModifySpawnCard,
        /// so it can insert, remove or redirect IL instructions before the method next runs.
        /// </summary>
        public static event ILContext.Manipulator ModifySpawnCard {
		    // The flags allow public and non-public members but only instance ones, and the empty
		    // Type array matches only a ModifySpawnCard overload with no parameters. The matching
		    // On hook delegate type is passed as the generic argument.
		    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.hook_ModifySpawnCard>(typeof(global::DralaTo.Content.PotMobile).GetMethod("ModifySpawnCard", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
		    // Performs the same reflection lookup as add, so removal targets the identical
		    // MethodBase. The value must be the delegate instance that was added for the
		    // registration to be found.
		    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.hook_ModifySpawnCard>(typeof(global::DralaTo.Content.PotMobile).GetMethod("ModifySpawnCard", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// Same pattern as the other events, written with block-bodied accessors and explicit casts
        /// instead of expression bodies; the behaviour is the same.
        /// </summary>
        public static event ILContext.Manipulator ModifyDirectorCardAndAddInteractable
        {
            // The casts to MethodBase and Delegate match the parameter types of Modify; the lookup
            // still requires a parameterless instance method named
            // ModifyDirectorCardAndAddInteractable.
            add { HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.hook_ModifyDirectorCardAndAddInteractable>((MethodBase)typeof(global::DralaTo.Content.PotMobile).GetMethod("ModifyDirectorCardAndAddInteractable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
            // Mirrors the add accessor with Unmodify, so the lookup arguments here must stay in
            // step with those above or removal would look for a different method.
            remove { HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.hook_ModifyDirectorCardAndAddInteractable>((MethodBase)typeof(global::DralaTo.Content.PotMobile).GetMethod("ModifyDirectorCardAndAddInteractable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), (Delegate)value); }
        }

        /// <summary>
        /// Targets the parameterless instance method SetHooks, so a manipulator added here can
        /// change which hooks that method installs when it runs.
        /// </summary>
        public static event ILContext.Manipulator SetHooks {
		    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.hook_SetHooks>(typeof(global::DralaTo.Content.PotMobile).GetMethod("SetHooks", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
		    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.hook_SetHooks>(typeof(global::DralaTo.Content.PotMobile).GetMethod("SetHooks", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// Targets the parameterless instance method AssignPrefab; the lookup and registration work
        /// exactly as for ModifySpawnCard above.
        /// </summary>
        public static event ILContext.Manipulator AssignPrefab {
		    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.hook_AssignPrefab>(typeof(global::DralaTo.Content.PotMobile).GetMethod("AssignPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
		    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.hook_AssignPrefab>(typeof(global::DralaTo.Content.PotMobile).GetMethod("AssignPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// Named ctor because constructors have no ordinary method name; the target is found with
        /// GetConstructor rather than GetMethod.
        /// </summary>
        public static event ILContext.Manipulator ctor {
		    // GetConstructor with instance flags and an empty Type array selects the parameterless
		    // instance constructor, so field initialisers and constructor code can be rewritten
		    // through this event.
		    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.hook_ctor>(typeof(global::DralaTo.Content.PotMobile).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
		    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.hook_ctor>(typeof(global::DralaTo.Content.PotMobile).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        
        /// <summary>
        /// Holds manipulator events for the type nested in PotMobile under the same name. The type
        /// lookups use its full nested name via the global qualifier.
        /// </summary>
        public static class EnableJetsFromSpeed {
		    /// <summary>
		    /// Targets the parameterless instance Start method of the nested type, found by
		    /// reflection on each add and remove.
		    /// </summary>
		    public static event ILContext.Manipulator Start {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.EnableJetsFromSpeed.hook_Start>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.EnableJetsFromSpeed.hook_Start>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Targets the parameterless instance FixedUpdate method of the nested type. Any
		    /// rewrite here applies to each call MonoMod routes through the patched method.
		    /// </summary>
		    public static event ILContext.Manipulator FixedUpdate {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.EnableJetsFromSpeed.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.EnableJetsFromSpeed.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Targets the nested type's parameterless instance constructor, looked up with
		    /// GetConstructor in the same way as the outer ctor event.
		    /// </summary>
		    public static event ILContext.Manipulator ctor {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.EnableJetsFromSpeed.hook_ctor>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.EnableJetsFromSpeed.hook_ctor>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Events for the nested type of the same name: its Start, FixedUpdate and OnDestroy
        /// methods and its constructor.
        /// </summary>
        public static class InstantiatePotMobileDamageTrail {
		    /// <summary>
		    /// Matches only a parameterless instance Start method on the nested type; the generic
		    /// argument is that type's On hook delegate for Start.
		    /// </summary>
		    public static event ILContext.Manipulator Start {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail.hook_Start>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail.hook_Start>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Same lookup rules as Start, applied to the nested type's parameterless FixedUpdate.
		    /// </summary>
		    public static event ILContext.Manipulator FixedUpdate {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Targets the parameterless instance OnDestroy of the nested type, so manipulators can
		    /// change what happens when that object is torn down.
		    /// </summary>
		    public static event ILContext.Manipulator OnDestroy {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail.hook_OnDestroy>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail.hook_OnDestroy>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Constructor event for this nested type; the lookup requires a parameterless instance
		    /// constructor.
		    /// </summary>
		    public static event ILContext.Manipulator ctor {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail.hook_ctor>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail.hook_ctor>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Largest group of events, covering the trail type's update, damage, point bookkeeping and
        /// gizmo methods as well as its constructor. Some of these look up overloads that take
        /// parameters.
        /// </summary>
        public static class PotMobileDamageTrail {
		    /// <summary>
		    /// Targets the parameterless instance Awake method of the trail type.
		    /// </summary>
		    public static event ILContext.Manipulator Awake {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_Awake>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_Awake>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Targets the parameterless instance Start method of the trail type, looked up the
		    /// same way as Awake.
		    /// </summary>
		    public static event ILContext.Manipulator Start {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_Start>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_Start>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Targets the parameterless instance FixedUpdate method of the trail type.
		    /// </summary>
		    public static event ILContext.Manipulator FixedUpdate {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Unlike most lookups here, this passes a one-element Type array, so only an
		    /// UpdateTrail overload taking exactly one bool parameter matches.
		    /// </summary>
		    public static event ILContext.Manipulator UpdateTrail {
			    // The parameter list must match the target signature exactly; if UpdateTrail's
			    // parameters change, both this and the remove lookup must change with it.
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_UpdateTrail>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("UpdateTrail", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(bool)}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_UpdateTrail>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("UpdateTrail", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(bool)}, null), value);
            }
		
		    /// <summary>
		    /// Targets the parameterless instance DoDamage method, so a manipulator added here can
		    /// alter how the trail applies damage.
		    /// </summary>
		    public static event ILContext.Manipulator DoDamage {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_DoDamage>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("DoDamage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_DoDamage>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("DoDamage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Selects the UpdateLineRenderer overload whose single parameter is a UnityEngine
		    /// LineRenderer; this is the reason the file imports UnityEngine.
		    /// </summary>
		    public static event ILContext.Manipulator UpdateLineRenderer {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_UpdateLineRenderer>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("UpdateLineRenderer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(LineRenderer)}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_UpdateLineRenderer>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("UpdateLineRenderer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(LineRenderer)}, null), value);
            }
		
		    /// <summary>
		    /// Targets the parameterless instance AddPoint method of the trail type.
		    /// </summary>
		    public static event ILContext.Manipulator AddPoint {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_AddPoint>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("AddPoint", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_AddPoint>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("AddPoint", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Selects the RemovePoint overload taking a single int, so a manipulator sees that
		    /// argument as the method's first parameter after this.
		    /// </summary>
		    public static event ILContext.Manipulator RemovePoint {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_RemovePoint>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("RemovePoint", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(int)}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_RemovePoint>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("RemovePoint", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(int)}, null), value);
            }
		
		    /// <summary>
		    /// Targets the parameterless instance OnDrawGizmos method of the trail type.
		    /// </summary>
		    public static event ILContext.Manipulator OnDrawGizmos {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_OnDrawGizmos>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("OnDrawGizmos", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_OnDrawGizmos>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("OnDrawGizmos", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
		
		    /// <summary>
		    /// Constructor event for the trail type; only a parameterless instance constructor
		    /// matches.
		    /// </summary>
		    public static event ILContext.Manipulator ctor {
			    add => HookEndpointManager.Modify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_ctor>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
			    remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.PotMobile.PotMobileDamageTrail.hook_ctor>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
        }
    }
}

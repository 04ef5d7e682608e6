/*
 * Lets other code rewrite the compiled bodies of DralaTo.Content.WarpedElite and its two nested
 * types, GravityAffixBuffBehaviourServer and GravityBuffBehaviour, by subscribing MonoMod
 * ILContext.Manipulator delegates to static events. Each event's add accessor finds one instance
 * method or constructor by reflection and passes it with the delegate to
 * HookEndpointManager.Modify. The remove accessor repeats the same lookup and calls Unmodify.
 * These classes keep no fields. Registrations live in HookEndpointManager, so adding and removing
 * are the only calls, and they may come in any order the caller needs.
 */
#pragma warning disable 0108 // new keyword hiding
#pragma warning disable 0114 // new keyword hiding
namespace IL.DralaTo.Content{
	/// <summary>
	/// Holds the events for instance members declared directly on DralaTo.Content.WarpedElite;
	/// members of its nested types have their own nested classes below.
	/// </summary>
	public static class WarpedElite
	{
		/// <summary>
		/// Targets WarpedElite.Init, which takes no parameters; subscribing hands the manipulator
		/// that method's IL.
		/// </summary>
		public static event global::MonoMod.Cil.ILContext.Manipulator Init
		{
			add
			{
				// Public|NonPublic|Instance lets private and protected methods match but excludes
				// static ones. The empty Type array matches only the overload with no parameters.
				// The cast to MethodBase fits the argument Modify takes, and the hook_Init type
				// argument names the delegate type that belongs to this target.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.hook_Init>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
			}
			remove
			{
				// Uses exactly the same name, flags and parameter list as add, so Unmodify is
				// given the same MethodBase that Modify received.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.hook_Init>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
			}
		}
		/// <summary>
		/// The target takes an orig_RecalculateStats delegate and a CharacterBody, the signature of
		/// a handler for CharacterBody.RecalculateStats, so this event rewrites WarpedElite's own
		/// stat callback rather than the game method itself.
		/// </summary>
		public static event global::MonoMod.Cil.ILContext.Manipulator CharacterBody_RecalculateStats
		{
			add
			{
				// The Type array must list the parameters in declared order; if either type or the
				// order changed in WarpedElite, GetMethod would no longer match this overload.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.hook_CharacterBody_RecalculateStats>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("CharacterBody_RecalculateStats", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::On.RoR2.CharacterBody.orig_RecalculateStats), typeof(global::RoR2.CharacterBody) }, null), value);
			}
			remove
			{
				// Removal rebuilds the two-element parameter list so it resolves the same overload
				// that add resolved.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.hook_CharacterBody_RecalculateStats>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("CharacterBody_RecalculateStats", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::On.RoR2.CharacterBody.orig_RecalculateStats), typeof(global::RoR2.CharacterBody) }, null), value);
			}
		}
		/// <summary>
		/// Targets OnHitEnemyServer(DamageInfo, GameObject), the instance method WarpedElite runs
		/// when a hit lands.
		/// </summary>
		public static event global::MonoMod.Cil.ILContext.Manipulator OnHitEnemyServer
		{
			add
			{
				// Matching uses both parameter types in this order, so an overload with other
				// parameters is never picked up by this event.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.hook_OnHitEnemyServer>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("OnHitEnemyServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
			}
			remove
			{
				// Mirrors the add lookup exactly so Unmodify finds the registration Modify
				// created.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.hook_OnHitEnemyServer>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("OnHitEnemyServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
			}
		}
		/// <summary>
		/// Targets the parameterless instance method AssignEquipmentValues.
		/// </summary>
		public static event global::MonoMod.Cil.ILContext.Manipulator AssignEquipmentValues
		{
			add
			{
				// Like Init, an empty Type array restricts the match to the version without
				// parameters.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.hook_AssignEquipmentValues>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("AssignEquipmentValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
			}
			remove
			{
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.hook_AssignEquipmentValues>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("AssignEquipmentValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
			}
		}
		/// <summary>
		/// Targets PopulateItemDisplayRules, which takes a single R2API ItemDisplayRuleDict.
		/// </summary>
		public static event global::MonoMod.Cil.ILContext.Manipulator PopulateItemDisplayRules
		{
			add
			{
				// The one-entry Type array must name the ItemDisplayRuleDict type from R2API
				// exactly, or the lookup will not match this method.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.hook_PopulateItemDisplayRules>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
			}
			remove
			{
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.hook_PopulateItemDisplayRules>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
			}
		}
		/// <summary>
		/// Targets WarpedElite's parameterless instance constructor, so a manipulator can change
		/// what runs when an instance is built.
		/// </summary>
		public static event global::MonoMod.Cil.ILContext.Manipulator ctor
		{
			add
			{
				// Uses GetConstructor rather than GetMethod because constructors are not returned
				// by a method lookup by name. The Instance flag excludes any static constructor,
				// and the empty Type array selects the overload with no arguments.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
			}
			remove
			{
				// Removal resolves the same constructor with the same flags and empty parameter
				// list.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
			}
		}
		
		/// <summary>
		/// Mirrors the nested type WarpedElite.GravityAffixBuffBehaviourServer. Every lookup in
		/// this class calls typeof on the nested type, so its methods are searched there and not on
		/// the outer class.
		/// </summary>
		public static class GravityAffixBuffBehaviourServer
		{
			/// <summary>
			/// Targets the nested type's parameterless FixedUpdate. It is a separate event from
			/// GravityBuffBehaviour.FixedUpdate below, because the lookup type and the hook type
			/// argument both differ.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator FixedUpdate
			{
				add
				{
					// The hook type argument is the FixedUpdate delegate belonging to
					// GravityAffixBuffBehaviourServer, which keeps this registration apart from
					// same-named methods elsewhere.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer.hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer.hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
			/// <summary>
			/// Targets the parameterless DeflectNearbyProjectiles on the nested server type.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator DeflectNearbyProjectiles
			{
				add
				{
					// An empty Type array matches only a DeflectNearbyProjectiles that takes no
					// arguments.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer.hook_DeflectNearbyProjectiles>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer).GetMethod("DeflectNearbyProjectiles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer.hook_DeflectNearbyProjectiles>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer).GetMethod("DeflectNearbyProjectiles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
			/// <summary>
			/// Targets ScrewWithProjectile, which takes a single ProjectileController.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator ScrewWithProjectile
			{
				add
				{
					// The parameter type must be RoR2.Projectile.ProjectileController for this
					// lookup to succeed.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer.hook_ScrewWithProjectile>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer).GetMethod("ScrewWithProjectile", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.Projectile.ProjectileController) }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer.hook_ScrewWithProjectile>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer).GetMethod("ScrewWithProjectile", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.Projectile.ProjectileController) }, null), value);
				}
			}
			/// <summary>
			/// Targets the parameterless instance constructor of GravityAffixBuffBehaviourServer.
			/// This ctor event lives in the nested class, so it is reached by a different name than
			/// WarpedElite.ctor.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator ctor
			{
				add
				{
					// GetConstructor with Instance flags only skips any static constructor of the
					// nested type.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityAffixBuffBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
		}

		/// <summary>
		/// Mirrors the nested type WarpedElite.GravityBuffBehaviour. It exposes one event per
		/// instance method that has no parameters, plus its constructor.
		/// </summary>
		public static class GravityBuffBehaviour
		{
			/// <summary>
			/// Targets GravityBuffBehaviour.Start, which takes no parameters.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator Start
			{
				add
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_Start>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_Start>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
			/// <summary>
			/// Targets GravityBuffBehaviour.FixedUpdate. It is resolved on this nested type, so it
			/// stays apart from the FixedUpdate event of GravityAffixBuffBehaviourServer.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator FixedUpdate
			{
				add
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
			/// <summary>
			/// ServerFixedUpdate is matched by its own name, so subscribing here leaves FixedUpdate
			/// untouched and the reverse also holds.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator ServerFixedUpdate
			{
				add
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_ServerFixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("ServerFixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_ServerFixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("ServerFixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
			/// <summary>
			/// Targets the parameterless LateUpdate on GravityBuffBehaviour.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator LateUpdate
			{
				add
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_LateUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("LateUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_LateUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("LateUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
			/// <summary>
			/// Targets the parameterless OnDestroy on GravityBuffBehaviour.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator OnDestroy
			{
				add
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_OnDestroy>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("OnDestroy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_OnDestroy>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetMethod("OnDestroy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
			/// <summary>
			/// Targets the parameterless instance constructor of GravityBuffBehaviour, looked up
			/// with GetConstructor and the same Instance-only flags.
			/// </summary>
			public static event global::MonoMod.Cil.ILContext.Manipulator ctor
			{
				add
				{
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
				remove
				{
					// Removal repeats the constructor lookup so Unmodify gets the same MethodBase
					// that was given to Modify.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.WarpedElite.GravityBuffBehaviour.hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.WarpedElite.GravityBuffBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
				}
			}
		}
	}
}// namespace IL.DralaTo.Content
#pragma warning restore 0108
#pragma warning restore 0114

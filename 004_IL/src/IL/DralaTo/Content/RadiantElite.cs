/*
 * Lets callers attach IL manipulators to methods of the RadiantElite class brought in as Target,
 * and to the methods of its nested types, by subscribing to events. Each event's add accessor
 * looks up the matching method or constructor by reflection and passes it with the manipulator to
 * HookEndpointManager.Modify. The remove accessor does the same lookup and calls Unmodify. The
 * generic argument, taken from the matching delegate type in the Hooks alias, supplies the
 * delegate type that HookEndpointManager is given. No state is kept here: the method is looked up
 * again on every subscribe and unsubscribe.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using R2API;
using RoR2;
using UnityEngine;
using Target = global::DralaTo.Content.RadiantElite;
using Hooks = global::On.DralaTo.Content.RadiantElite;
namespace IL.DralaTo.Content
{
	/// <summary>
	/// Mirrors Target's layout, with one event per method and one nested static class per nested
	/// type, so subscribers name the target method through the matching event.
	/// </summary>
	public static class RadiantElite
	{
		/// <summary>
		/// Static is left out, so lookups find only instance members, public or not; a static
		/// method with a matching name would not be found.
		/// </summary>
		private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Resolves a method by name and exact parameter list, using the default binder; an empty
		/// parameters array matches only an overload with no parameters. If nothing matches,
		/// GetMethod returns null.
		/// </summary>
		private static MethodBase Method(Type type, string name, params Type[] parameters)
		{
			return type.GetMethod(name, Flags, null, parameters, null);
		}

		/// <summary>
		/// Finds only the parameterless instance constructor, public or not; the result is null if
		/// the type has none.
		/// </summary>
		private static MethodBase Constructor(Type type)
		{
			return type.GetConstructor(Flags, null, new Type[] { }, null);
		}

		/// <summary>
		/// Subscribing with "+= il =&gt; ..." rewrites Target's parameterless Init; the manipulator
		/// runs with an ILContext over that method's body.
		/// </summary>
		public static event ILContext.Manipulator Init
		{
			add
			{
				// Modify receives the resolved MethodBase, so a renamed or re-signatured target
				// makes the lookup return null before any hook is applied.
				HookEndpointManager.Modify<Hooks.hook_Init>(Method(typeof(Target), "Init"), value);
			}
			remove
			{
				// Removal only undoes an earlier add if the same delegate instance is passed,
				// because it is matched against the method and delegate given to Modify.
				HookEndpointManager.Unmodify<Hooks.hook_Init>(Method(typeof(Target), "Init"), value);
			}
		}

		/// <summary>
		/// The two parameter types must match exactly, including the orig_UpdateLights delegate
		/// type from the On namespace, or the lookup fails.
		/// </summary>
		public static event ILContext.Manipulator CharacterModel_UpdateLights
		{
			add
			{
				HookEndpointManager.Modify<Hooks.hook_CharacterModel_UpdateLights>(Method(typeof(Target), "CharacterModel_UpdateLights", typeof(global::On.RoR2.CharacterModel.orig_UpdateLights), typeof(CharacterModel)), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<Hooks.hook_CharacterModel_UpdateLights>(Method(typeof(Target), "CharacterModel_UpdateLights", typeof(global::On.RoR2.CharacterModel.orig_UpdateLights), typeof(CharacterModel)), value);
			}
		}

		/// <summary>
		/// Resolves the overload taking a DamageInfo and then a GameObject, in that order; swapping
		/// them would find nothing.
		/// </summary>
		public static event ILContext.Manipulator OnHitEnemyServer
		{
			add
			{
				HookEndpointManager.Modify<Hooks.hook_OnHitEnemyServer>(Method(typeof(Target), "OnHitEnemyServer", typeof(DamageInfo), typeof(GameObject)), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<Hooks.hook_OnHitEnemyServer>(Method(typeof(Target), "OnHitEnemyServer", typeof(DamageInfo), typeof(GameObject)), value);
			}
		}

		public static event ILContext.Manipulator AssignEquipmentValues
		{
			add
			{
				HookEndpointManager.Modify<Hooks.hook_AssignEquipmentValues>(Method(typeof(Target), "AssignEquipmentValues"), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<Hooks.hook_AssignEquipmentValues>(Method(typeof(Target), "AssignEquipmentValues"), value);
			}
		}

		/// <summary>
		/// Targets the overload that takes an ItemDisplayRuleDict from R2API.
		/// </summary>
		public static event ILContext.Manipulator PopulateItemDisplayRules
		{
			add
			{
				HookEndpointManager.Modify<Hooks.hook_PopulateItemDisplayRules>(Method(typeof(Target), "PopulateItemDisplayRules", typeof(ItemDisplayRuleDict)), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<Hooks.hook_PopulateItemDisplayRules>(Method(typeof(Target), "PopulateItemDisplayRules", typeof(ItemDisplayRuleDict)), value);
			}
		}

		/// <summary>
		/// Manipulates the parameterless constructor, so any code in Target's field initializers
		/// and constructor body is what the ILContext sees.
		/// </summary>
		public static event ILContext.Manipulator ctor
		{
			add
			{
				HookEndpointManager.Modify<Hooks.hook_ctor>(Constructor(typeof(Target)), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<Hooks.hook_ctor>(Constructor(typeof(Target)), value);
			}
		}

		/// <summary>
		/// Looks up an instance method by the literal name "&lt;Init&gt;b__31_0" that takes a
		/// CharacterModel; if that method's name changes, the lookup returns null and the hook
		/// cannot attach.
		/// </summary>
		public static event ILContext.Manipulator InitCharacterModelCallback
		{
			add
			{
				HookEndpointManager.Modify<Hooks.c>(Method(typeof(Target), "<Init>b__31_0", typeof(CharacterModel)), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<Hooks.c>(Method(typeof(Target), "<Init>b__31_0", typeof(CharacterModel)), value);
			}
		}

		/// <summary>
		/// Events here resolve methods on Target.RadiantBeamController rather than Target itself,
		/// and use the matching nested Hooks delegate types.
		/// </summary>
		public static class RadiantBeamController
		{
			public static event ILContext.Manipulator Start
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantBeamController.hook_Start>(Method(typeof(Target.RadiantBeamController), "Start"), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantBeamController.hook_Start>(Method(typeof(Target.RadiantBeamController), "Start"), value);
				}
			}

			public static event ILContext.Manipulator FixedUpdate
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantBeamController.hook_FixedUpdate>(Method(typeof(Target.RadiantBeamController), "FixedUpdate"), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantBeamController.hook_FixedUpdate>(Method(typeof(Target.RadiantBeamController), "FixedUpdate"), value);
				}
			}

			public static event ILContext.Manipulator UpdateBeam
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantBeamController.hook_UpdateBeam>(Method(typeof(Target.RadiantBeamController), "UpdateBeam"), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantBeamController.hook_UpdateBeam>(Method(typeof(Target.RadiantBeamController), "UpdateBeam"), value);
				}
			}

			public static event ILContext.Manipulator SetNewTarget
			{
				add
				{
					// SetNewTarget is matched by its single Transform parameter.
					HookEndpointManager.Modify<Hooks.RadiantBeamController.hook_SetNewTarget>(Method(typeof(Target.RadiantBeamController), "SetNewTarget", typeof(Transform)), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantBeamController.hook_SetNewTarget>(Method(typeof(Target.RadiantBeamController), "SetNewTarget", typeof(Transform)), value);
				}
			}

			public static event ILContext.Manipulator ctor
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantBeamController.hook_ctor>(Constructor(typeof(Target.RadiantBeamController)), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantBeamController.hook_ctor>(Constructor(typeof(Target.RadiantBeamController)), value);
				}
			}
		}

		/// <summary>
		/// Covers FixedUpdate and the parameterless constructor of Target.BeamImmunity, resolved
		/// the same way as the outer events.
		/// </summary>
		public static class BeamImmunity
		{
			public static event ILContext.Manipulator FixedUpdate
			{
				add
				{
					HookEndpointManager.Modify<Hooks.BeamImmunity.hook_FixedUpdate>(Method(typeof(Target.BeamImmunity), "FixedUpdate"), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.BeamImmunity.hook_FixedUpdate>(Method(typeof(Target.BeamImmunity), "FixedUpdate"), value);
				}
			}

			public static event ILContext.Manipulator ctor
			{
				add
				{
					HookEndpointManager.Modify<Hooks.BeamImmunity.hook_ctor>(Constructor(typeof(Target.BeamImmunity)), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.BeamImmunity.hook_ctor>(Constructor(typeof(Target.BeamImmunity)), value);
				}
			}
		}

		/// <summary>
		/// Covers the lifecycle methods Start, FixedUpdate and OnDestroy, plus UpdateTarget,
		/// UpdateMissilesServer and the constructor of Target.RadiantAffixBuffBehaviour.
		/// </summary>
		public static class RadiantAffixBuffBehaviour
		{
			public static event ILContext.Manipulator Start
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantAffixBuffBehaviour.hook_Start>(Method(typeof(Target.RadiantAffixBuffBehaviour), "Start"), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantAffixBuffBehaviour.hook_Start>(Method(typeof(Target.RadiantAffixBuffBehaviour), "Start"), value);
				}
			}

			public static event ILContext.Manipulator OnDestroy
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantAffixBuffBehaviour.hook_OnDestroy>(Method(typeof(Target.RadiantAffixBuffBehaviour), "OnDestroy"), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantAffixBuffBehaviour.hook_OnDestroy>(Method(typeof(Target.RadiantAffixBuffBehaviour), "OnDestroy"), value);
				}
			}

			public static event ILContext.Manipulator FixedUpdate
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantAffixBuffBehaviour.hook_FixedUpdate>(Method(typeof(Target.RadiantAffixBuffBehaviour), "FixedUpdate"), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantAffixBuffBehaviour.hook_FixedUpdate>(Method(typeof(Target.RadiantAffixBuffBehaviour), "FixedUpdate"), value);
				}
			}

			public static event ILContext.Manipulator UpdateTarget
			{
				add
				{
					// UpdateTarget is resolved by its single UnityEngine Ray parameter; a
					// different signature would not match.
					HookEndpointManager.Modify<Hooks.RadiantAffixBuffBehaviour.hook_UpdateTarget>(Method(typeof(Target.RadiantAffixBuffBehaviour), "UpdateTarget", typeof(Ray)), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantAffixBuffBehaviour.hook_UpdateTarget>(Method(typeof(Target.RadiantAffixBuffBehaviour), "UpdateTarget", typeof(Ray)), value);
				}
			}

			public static event ILContext.Manipulator UpdateMissilesServer
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantAffixBuffBehaviour.hook_UpdateMissilesServer>(Method(typeof(Target.RadiantAffixBuffBehaviour), "UpdateMissilesServer"), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantAffixBuffBehaviour.hook_UpdateMissilesServer>(Method(typeof(Target.RadiantAffixBuffBehaviour), "UpdateMissilesServer"), value);
				}
			}

			/// <summary>
			/// The constructor event uses the same parameterless lookup as every other ctor event
			/// here, so a type without one yields a null target.
			/// </summary>
			public static event ILContext.Manipulator ctor
			{
				add
				{
					HookEndpointManager.Modify<Hooks.RadiantAffixBuffBehaviour.hook_ctor>(Constructor(typeof(Target.RadiantAffixBuffBehaviour)), value);
				}
				remove
				{
					HookEndpointManager.Unmodify<Hooks.RadiantAffixBuffBehaviour.hook_ctor>(Constructor(typeof(Target.RadiantAffixBuffBehaviour)), value);
				}
			}
		}
	}
}

/*
 * Provides detour events for TalneLin.Core.SyneRelPlugin's Awake, its parameterless constructor,
 * the static StubShaders, and two instance methods whose first parameter is itself an orig
 * delegate from another On class. Each add finds the target by reflection and registers the hook
 * with HookEndpointManager.Add, and each remove finds it again and calls Remove with the same
 * delegate. The nested orig_ and hook_ pairs define each hook's signature: orig first, then self
 * for instance targets, then the target's own arguments. Instance targets use Instance flags and
 * StubShaders uses Static, so the flags must follow each target's kind.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using EntityStates;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using RoR2;
using RoR2.CharacterAI;
using UnityEngine;

namespace On.TalneLin.Core
{
	public static class SyneRelPlugin
	{
		/// <summary>
		/// Awake has no parameters, so the empty Type array selects it. A hook gets only orig and
		/// the plugin instance.
		/// </summary>
		public static event SyneRelPlugin.hook_Awake Awake
		{
			add
			{
				HookEndpointManager.Add<SyneRelPlugin.hook_Awake>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
			remove
			{
				HookEndpointManager.Remove<SyneRelPlugin.hook_Awake>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
		}
		/// <summary>
		/// The target is itself a handler for BaseAI.EvaluateSingleSkillDriver, so a hook here
		/// wraps that handler, not the game method. The lookup types the target's first parameter
		/// as On.RoR2.CharacterAI.BaseAI.orig_EvaluateSingleSkillDriver.
		/// </summary>
		public static event SyneRelPlugin.hook_BaseAI_EvaluateSingleSkillDriverDebug BaseAI_EvaluateSingleSkillDriverDebug
		{
			add
			{
				HookEndpointManager.Add<SyneRelPlugin.hook_BaseAI_EvaluateSingleSkillDriverDebug>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("BaseAI_EvaluateSingleSkillDriverDebug", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(On.RoR2.CharacterAI.BaseAI.orig_EvaluateSingleSkillDriver), typeof(BaseAI), typeof(BaseAI.SkillDriverEvaluation).MakeByRefType(), typeof(AISkillDriver), typeof(float) }, null), value);
			}
			remove
			{
				HookEndpointManager.Remove<SyneRelPlugin.hook_BaseAI_EvaluateSingleSkillDriverDebug>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("BaseAI_EvaluateSingleSkillDriverDebug", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(On.RoR2.CharacterAI.BaseAI.orig_EvaluateSingleSkillDriver), typeof(BaseAI), typeof(BaseAI.SkillDriverEvaluation).MakeByRefType(), typeof(AISkillDriver), typeof(float) }, null), value);
			}
		}
		public static event SyneRelPlugin.hook_EntityStateMachine_SetNextState EntityStateMachine_SetNextState
		{
			add
			{
				HookEndpointManager.Add<SyneRelPlugin.hook_EntityStateMachine_SetNextState>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("EntityStateMachine_SetNextState", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(On.RoR2.EntityStateMachine.orig_SetNextState), typeof(EntityStateMachine), typeof(EntityState) }, null), value);
			}
			remove
			{
				HookEndpointManager.Remove<SyneRelPlugin.hook_EntityStateMachine_SetNextState>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("EntityStateMachine_SetNextState", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(On.RoR2.EntityStateMachine.orig_SetNextState), typeof(EntityStateMachine), typeof(EntityState) }, null), value);
			}
		}
		public static event SyneRelPlugin.hook_StubShaders StubShaders
		{
			add
			{
				HookEndpointManager.Add<SyneRelPlugin.hook_StubShaders>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("StubShaders", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Material[]) }, null), value);
			}
			remove
			{
				HookEndpointManager.Remove<SyneRelPlugin.hook_StubShaders>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("StubShaders", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Material[]) }, null), value);
			}
		}
		/// <summary>
		/// GetConstructor with an empty Type array selects the parameterless instance constructor.
		/// Hooks receive the instance under construction as self.
		/// </summary>
		public static event SyneRelPlugin.hook_ctor ctor
		{
			add
			{
				HookEndpointManager.Add<SyneRelPlugin.hook_ctor>(typeof(global::TalneLin.Core.SyneRelPlugin).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
			remove
			{
				HookEndpointManager.Remove<SyneRelPlugin.hook_ctor>(typeof(global::TalneLin.Core.SyneRelPlugin).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_Awake(global::TalneLin.Core.SyneRelPlugin self);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_Awake(On.TalneLin.Core.SyneRelPlugin.orig_Awake orig, global::TalneLin.Core.SyneRelPlugin self);


		/// <summary>
		/// The target's first parameter appears here as an object named orig, after self. It
		/// carries the BaseAI orig delegate, not this class's orig. The nullable return lets the
		/// target yield no evaluation, and the ref parameter lets it change the caller's current
		/// evaluation in place.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate BaseAI.SkillDriverEvaluation? orig_BaseAI_EvaluateSingleSkillDriverDebug(global::TalneLin.Core.SyneRelPlugin self, object orig, BaseAI p2, ref BaseAI.SkillDriverEvaluation currentSkillDriverEvaluation, AISkillDriver aiSkillDriver, float myHealthFraction);

		/// <summary>
		/// The parameters after self are named p2 and p3 here, but they keep the same order and
		/// types as orig_BaseAI_EvaluateSingleSkillDriverDebug, so they can be passed straight
		/// through to orig.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate BaseAI.SkillDriverEvaluation? hook_BaseAI_EvaluateSingleSkillDriverDebug(On.TalneLin.Core.SyneRelPlugin.orig_BaseAI_EvaluateSingleSkillDriverDebug orig, global::TalneLin.Core.SyneRelPlugin self, object p2, BaseAI p3, ref BaseAI.SkillDriverEvaluation currentSkillDriverEvaluation, AISkillDriver aiSkillDriver, float myHealthFraction);


		/// <summary>
		/// Same layout as the skill-driver pair: an object carrying the EntityStateMachine orig
		/// delegate, then the machine, then the state being set.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_EntityStateMachine_SetNextState(global::TalneLin.Core.SyneRelPlugin self, object orig, EntityStateMachine p2, EntityState newNextState);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_EntityStateMachine_SetNextState(On.TalneLin.Core.SyneRelPlugin.orig_EntityStateMachine_SetNextState orig, global::TalneLin.Core.SyneRelPlugin self, object p2, EntityStateMachine p3, EntityState newNextState);


		/// <summary>
		/// The target is static, so there is no self parameter. The Material array reaches orig as
		/// given unless the hook passes another.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_StubShaders(Material[] materials);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_StubShaders(On.TalneLin.Core.SyneRelPlugin.orig_StubShaders orig, Material[] materials);


		/// <summary>
		/// This pair has a parameterless static signature. The hook receives only orig and decides
		/// whether to run it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_cctor();

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_cctor(SyneRelPlugin.orig_cctor orig);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_ctor(global::TalneLin.Core.SyneRelPlugin self);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_ctor(On.TalneLin.Core.SyneRelPlugin.orig_ctor orig, global::TalneLin.Core.SyneRelPlugin self);
	}
}

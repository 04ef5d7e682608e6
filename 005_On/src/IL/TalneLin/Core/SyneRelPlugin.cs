/*
 * Exposes IL-manipulation events for the constructor and several methods of
 * TalneLin.Core.SyneRelPlugin, so other code can rewrite their bytecode. Each event's add accessor
 * finds the target by reflection and passes the manipulator to HookEndpointManager.Modify. The
 * remove accessor finds the same target again and calls Unmodify. The generic argument of each
 * call is the matching hook_ delegate type from On.TalneLin.Core.SyneRelPlugin. Unsubscribe with
 * the same manipulator instance that was subscribed.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using UnityEngine;
using RoR2;
using RoR2.CharacterAI;
using RoR2.Skills;
using UnityEngine.Networking;
using EntityStates;

namespace IL.TalneLin.Core
{
	public static class SyneRelPlugin
	{
		/// <summary>
		/// Targets the parameterless instance Awake. The flags include Instance but not Static, so
		/// a static method of that name would not be matched.
		/// </summary>
		public static event ILContext.Manipulator Awake
		{
			add
			{
				HookEndpointManager.Modify<On.TalneLin.Core.SyneRelPlugin.hook_Awake>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<On.TalneLin.Core.SyneRelPlugin.hook_Awake>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
		}
		/// <summary>
		/// Targets an instance method whose parameters are an orig delegate for
		/// BaseAI.EvaluateSingleSkillDriver, the BaseAI, a ref SkillDriverEvaluation, the
		/// AISkillDriver and a float. MakeByRefType is needed because a ref parameter only matches
		/// the by-ref form of its type, so a plain typeof would find nothing.
		/// </summary>
		public static event ILContext.Manipulator BaseAI_EvaluateSingleSkillDriverDebug
		{
			add
			{
				HookEndpointManager.Modify<On.TalneLin.Core.SyneRelPlugin.hook_BaseAI_EvaluateSingleSkillDriverDebug>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("BaseAI_EvaluateSingleSkillDriverDebug", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(On.RoR2.CharacterAI.BaseAI.orig_EvaluateSingleSkillDriver), typeof(BaseAI), typeof(BaseAI.SkillDriverEvaluation).MakeByRefType(), typeof(AISkillDriver), typeof(float) }, null), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<On.TalneLin.Core.SyneRelPlugin.hook_BaseAI_EvaluateSingleSkillDriverDebug>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("BaseAI_EvaluateSingleSkillDriverDebug", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(On.RoR2.CharacterAI.BaseAI.orig_EvaluateSingleSkillDriver), typeof(BaseAI), typeof(BaseAI.SkillDriverEvaluation).MakeByRefType(), typeof(AISkillDriver), typeof(float) }, null), value);
			}
		}
		/// <summary>
		/// Targets the instance method taking an orig_SetNextState delegate, the EntityStateMachine
		/// and the next EntityState. The exact type array selects this overload by signature.
		/// </summary>
		public static event ILContext.Manipulator EntityStateMachine_SetNextState
		{
			add
			{
				HookEndpointManager.Modify<On.TalneLin.Core.SyneRelPlugin.hook_EntityStateMachine_SetNextState>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("EntityStateMachine_SetNextState", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(On.RoR2.EntityStateMachine.orig_SetNextState), typeof(EntityStateMachine), typeof(EntityState) }, null), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<On.TalneLin.Core.SyneRelPlugin.hook_EntityStateMachine_SetNextState>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("EntityStateMachine_SetNextState", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(On.RoR2.EntityStateMachine.orig_SetNextState), typeof(EntityStateMachine), typeof(EntityState) }, null), value);
			}
		}
		/// <summary>
		/// StubShaders is looked up with Static instead of Instance because it is a static method
		/// taking a Material array.
		/// </summary>
		public static event ILContext.Manipulator StubShaders
		{
			add
			{
				HookEndpointManager.Modify<On.TalneLin.Core.SyneRelPlugin.hook_StubShaders>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("StubShaders", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Material[]) }, null), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<On.TalneLin.Core.SyneRelPlugin.hook_StubShaders>(typeof(global::TalneLin.Core.SyneRelPlugin).GetMethod("StubShaders", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Material[]) }, null), value);
			}
		}
		/// <summary>
		/// Uses GetConstructor instead of GetMethod, so manipulators apply to the parameterless
		/// instance constructor body.
		/// </summary>
		public static event ILContext.Manipulator ctor
		{
			add
			{
				HookEndpointManager.Modify<On.TalneLin.Core.SyneRelPlugin.hook_ctor>(typeof(global::TalneLin.Core.SyneRelPlugin).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<On.TalneLin.Core.SyneRelPlugin.hook_ctor>(typeof(global::TalneLin.Core.SyneRelPlugin).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
		}
	}
}

/*
 * Exposes IL-rewriting events for DralaTo.Content.PotMobileAI's static CreateAI(GameObject) method
 * and its parameterless constructor. Subscribing passes the manipulator to HookEndpointManager to
 * rewrite that member's IL, and unsubscribing hands the same delegate back to be detached.
 */
using System;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using System.Reflection;

namespace IL.DralaTo.Content
{
    public static class PotMobileAI
	{
		public static event ILContext.Manipulator CreateAI
		{
			add
			{
				// The target is looked up by reflection on every add. It matches a public or
				// non-public static CreateAI whose only parameter is a GameObject, so overloads
				// with other parameters are ignored.
				HookEndpointManager.Modify<On.DralaTo.Content.PotMobileAI.hook_CreateAI>(typeof(global::DralaTo.Content.PotMobileAI).GetMethod("CreateAI", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]
				{
					typeof(global::UnityEngine.GameObject)
				}, null), value);
			}
			remove
			{
				// Unmodify must get the same delegate instance that was added, or the manager
				// cannot match it.
				HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileAI.hook_CreateAI>(typeof(global::DralaTo.Content.PotMobileAI).GetMethod("CreateAI", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]
				{
					typeof(global::UnityEngine.GameObject)
				}, null), value);
			}
		}

		public static event ILContext.Manipulator ctor
		{
			add
			{
				HookEndpointManager.Modify<On.DralaTo.Content.PotMobileAI.hook_ctor>(typeof(global::DralaTo.Content.PotMobileAI).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
			remove
			{
				HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileAI.hook_ctor>(typeof(global::DralaTo.Content.PotMobileAI).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[0], null), value);
			}
		}
	}
}

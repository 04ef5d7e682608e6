/*
 * Lets other code detour the static helpers of TalneLin.Core.PlasmaUtils through C# events.
 * Subscribing a hook_ delegate makes HookEndpointManager.Add install it on the method found by
 * reflection, and unsubscribing looks the method up again and calls Remove. A hook receives an
 * orig_ delegate first, then the target's own arguments. Calling orig runs the method underneath,
 * so a hook can change the arguments, replace the result or skip the call. Every lookup uses
 * Static flags and an exact parameter type array, so if the target's signature changes, GetMethod
 * finds no match.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;
using UnityEngine;
using UnityEngine.Networking;
using RoR2;

namespace On.TalneLin.Core
{
	public static class PlasmaUtils
	{
		/// <summary>
		/// The parameter types must match the target exactly and in this order: position, maximum
		/// distance, HullClassification, and the flag for air nodes.
		/// </summary>
		public static event PlasmaUtils.hook_GetNearestNode GetNearestNode
		{
			add
			{
				HookEndpointManager.Add<PlasmaUtils.hook_GetNearestNode>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("GetNearestNode", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Vector3), typeof(float), typeof(HullClassification), typeof(bool) }, null), value);
			}
			remove
			{
				HookEndpointManager.Remove<PlasmaUtils.hook_GetNearestNode>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("GetNearestNode", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Vector3), typeof(float), typeof(HullClassification), typeof(bool) }, null), value);
			}
		}
		/// <summary>
		/// Radius and top-of-cylinder height are both float, so only their position in the type
		/// array tells them apart. Hooks receive them in that same order.
		/// </summary>
		public static event PlasmaUtils.hook_RandomTerrainPositionInCylinder RandomTerrainPositionInCylinder
		{
			add
			{
				HookEndpointManager.Add<PlasmaUtils.hook_RandomTerrainPositionInCylinder>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("RandomTerrainPositionInCylinder", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Vector3), typeof(float), typeof(float) }, null), value);
			}
			remove
			{
				HookEndpointManager.Remove<PlasmaUtils.hook_RandomTerrainPositionInCylinder>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("RandomTerrainPositionInCylinder", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(Vector3), typeof(float), typeof(float) }, null), value);
			}
		}
		/// <summary>
		/// RegisterNetworkPrefabs and RegisterNetworkPrefab differ only in taking an array or a
		/// single GameObject. The type arrays keep each event bound to its own method.
		/// </summary>
		public static event PlasmaUtils.hook_RegisterNetworkPrefabs RegisterNetworkPrefabs
		{
			add
			{
				HookEndpointManager.Add<PlasmaUtils.hook_RegisterNetworkPrefabs>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("RegisterNetworkPrefabs", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(GameObject[]) }, null), value);
			}
			remove
			{
				HookEndpointManager.Remove<PlasmaUtils.hook_RegisterNetworkPrefabs>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("RegisterNetworkPrefabs", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(GameObject[]) }, null), value);
			}
		}
		public static event PlasmaUtils.hook_RegisterNetworkPrefab RegisterNetworkPrefab
		{
			add
			{
				HookEndpointManager.Add<PlasmaUtils.hook_RegisterNetworkPrefab>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("RegisterNetworkPrefab", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(GameObject) }, null), value);
			}
			remove
			{
				HookEndpointManager.Remove<PlasmaUtils.hook_RegisterNetworkPrefab>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("RegisterNetworkPrefab", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(GameObject) }, null), value);
			}
		}
		/// <summary>
		/// Hooks on this string-to-string method receive the input string and may return their own
		/// string instead of calling orig.
		/// </summary>
		public static event PlasmaUtils.hook_PrefabAPIMakeHash PrefabAPIMakeHash
		{
			add
			{
				HookEndpointManager.Add<PlasmaUtils.hook_PrefabAPIMakeHash>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("PrefabAPIMakeHash", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(string) }, null), value);
			}
			remove
			{
				HookEndpointManager.Remove<PlasmaUtils.hook_PrefabAPIMakeHash>(typeof(global::TalneLin.Core.PlasmaUtils).GetMethod("PrefabAPIMakeHash", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { typeof(string) }, null), value);
			}
		}

		/// <summary>
		/// Hidden from editor completion. Each orig_ delegate mirrors its target's signature and is
		/// what a hook calls to continue into the hooked method.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate Vector3 orig_GetNearestNode(Vector3 position, float maxDist, HullClassification hullSize, bool useAirNodes);

		/// <summary>
		/// The hook signature is orig followed by the target's parameters, with the same Vector3
		/// return type. Whatever the hook returns is what the caller of GetNearestNode receives.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate Vector3 hook_GetNearestNode(PlasmaUtils.orig_GetNearestNode orig, Vector3 position, float maxDist, HullClassification hullSize, bool useAirNodes);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate Vector3 orig_RandomTerrainPositionInCylinder(Vector3 position, float radius, float topOfCylinderHeight);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate Vector3 hook_RandomTerrainPositionInCylinder(PlasmaUtils.orig_RandomTerrainPositionInCylinder orig, Vector3 position, float radius, float topOfCylinderHeight);

		/// <summary>
		/// For these void targets, a hook that never invokes orig means the method body does not
		/// run for that call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_RegisterNetworkPrefabs(GameObject[] gameObjects);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_RegisterNetworkPrefabs(PlasmaUtils.orig_RegisterNetworkPrefabs orig, GameObject[] gameObjects);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void orig_RegisterNetworkPrefab(GameObject gameObject);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_RegisterNetworkPrefab(PlasmaUtils.orig_RegisterNetworkPrefab orig, GameObject gameObject);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate string orig_PrefabAPIMakeHash(string s);

		/// <summary>
		/// The string returned here replaces the target's result for every caller while the hook is
		/// installed.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public delegate string hook_PrefabAPIMakeHash(PlasmaUtils.orig_PrefabAPIMakeHash orig, string s);
	}
}

/*
 * Provides detour events for DralaTo.Content.PotMobileIDRS. Each event pairs an orig delegate,
 * which stands for the original member, with a hook delegate that receives it.
 * HookEndpointManager.Add or Remove attaches or detaches the hook on the member found by
 * reflection.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;

namespace On.DralaTo.Content
{
    public static class PotMobileIDRS
	{
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.PotMobileIDRS self);

        [EditorBrowsable(EditorBrowsableState.Never)]
		public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobileIDRS self);

		public static event hook_ctor ctor
		{
			add
			{
				HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PotMobileIDRS).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
			}
			remove
			{
                HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PotMobileIDRS).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.ItemDisplayRuleSet orig_GetIDRS();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.ItemDisplayRuleSet hook_GetIDRS(orig_GetIDRS orig);

        public static event hook_GetIDRS GetIDRS
        {
            add
            {
                HookEndpointManager.Add<hook_GetIDRS>(typeof(global::DralaTo.Content.PotMobileIDRS).GetMethod("GetIDRS", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                   new Type[0], null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_GetIDRS>(typeof(global::DralaTo.Content.PotMobileIDRS).GetMethod("GetIDRS", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null,
                  new Type[0], null), value);
            }
        }
    }
}

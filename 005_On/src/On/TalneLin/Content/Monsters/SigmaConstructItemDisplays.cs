/*
 * Exposes detour and IL hooks on TalneLin.Content.Monsters.SigmaConstructItemDisplays: its static
 * parameterless RegisterDisplays, which returns an RoR2.ItemDisplayRuleSet, and its parameterless
 * instance constructor. The On class resolves both targets by reflection on every add and remove
 * and hands them to HookEndpointManager.Add and Remove. The IL class passes the same resolved
 * targets to Modify and Unmodify.
 */
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using System;
using System.ComponentModel;
using System.Reflection;

namespace On.TalneLin.Content.Monsters
{
    public static class SigmaConstructItemDisplays
    {
        /// <summary>
        /// Searches static members only, unlike the constructor lookup, and requires an empty
        /// parameter list.
        /// </summary>
        internal static MethodBase RegisterDisplaysMethod()
        {
            return typeof(global::TalneLin.Content.Monsters.SigmaConstructItemDisplays).GetMethod("RegisterDisplays", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null);
        }

        internal static MethodBase Constructor()
        {
            return typeof(global::TalneLin.Content.Monsters.SigmaConstructItemDisplays).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
        }

        /// <summary>
        /// Because the target is static, handlers receive no instance, only orig.
        /// </summary>
        public static event hook_RegisterDisplays RegisterDisplays
        {
            add { HookEndpointManager.Add<hook_RegisterDisplays>(RegisterDisplaysMethod(), value); }
            remove { HookEndpointManager.Remove<hook_RegisterDisplays>(RegisterDisplaysMethod(), value); }
        }

        public static event hook_ctor ctor
        {
            add { HookEndpointManager.Add<hook_ctor>(Constructor(), value); }
            remove { HookEndpointManager.Remove<hook_ctor>(Constructor(), value); }
        }

        /// <summary>
        /// The handler's return value becomes the method's result, so it either returns what orig()
        /// gives or supplies its own ItemDisplayRuleSet.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.ItemDisplayRuleSet hook_RegisterDisplays(orig_RegisterDisplays orig);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Monsters.SigmaConstructItemDisplays self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.ItemDisplayRuleSet orig_RegisterDisplays();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Monsters.SigmaConstructItemDisplays self);
    }
}

namespace IL.TalneLin.Content.Monsters
{
    /// <summary>
    /// Manipulators here rewrite the IL of the same two targets the On class resolves, keyed by the
    /// On hook delegate types.
    /// </summary>
    public static class SigmaConstructItemDisplays
    {
        public static event ILContext.Manipulator RegisterDisplays
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstructItemDisplays.hook_RegisterDisplays>(global::On.TalneLin.Content.Monsters.SigmaConstructItemDisplays.RegisterDisplaysMethod(), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstructItemDisplays.hook_RegisterDisplays>(global::On.TalneLin.Content.Monsters.SigmaConstructItemDisplays.RegisterDisplaysMethod(), value); }
        }

        public static event ILContext.Manipulator ctor
        {
            add { HookEndpointManager.Modify<global::On.TalneLin.Content.Monsters.SigmaConstructItemDisplays.hook_ctor>(global::On.TalneLin.Content.Monsters.SigmaConstructItemDisplays.Constructor(), value); }
            remove { HookEndpointManager.Unmodify<global::On.TalneLin.Content.Monsters.SigmaConstructItemDisplays.hook_ctor>(global::On.TalneLin.Content.Monsters.SigmaConstructItemDisplays.Constructor(), value); }
        }
    }
}

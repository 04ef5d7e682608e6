// Stand-in for MonoMod's HookGen HookEndpointManager (On/IL hook registration) used by the host.
using System;
using System.Reflection;

namespace MonoMod.RuntimeDetour.HookGen
{
    /// <summary>Registers On hooks (Add/Remove) and IL manipulators (Modify/Unmodify) on methods.</summary>
    public static class HookEndpointManager
    {
        public static void Add<T>(MethodBase method, Delegate hookDelegate) => Add(method, hookDelegate);
        public static void Add(MethodBase method, Delegate hookDelegate) => HookRuntime.AddHook(method, hookDelegate);
        public static void Remove<T>(MethodBase method, Delegate hookDelegate) => Remove(method, hookDelegate);
        public static void Remove(MethodBase method, Delegate hookDelegate) => HookRuntime.RemoveHook(method, hookDelegate);
        public static void Modify<T>(MethodBase method, Delegate callback) => Modify(method, callback);
        public static void Modify(MethodBase method, Delegate callback) => HookRuntime.AddManipulator(method, callback);
        public static void Unmodify<T>(MethodBase method, Delegate callback) => Unmodify(method, callback);
        public static void Unmodify(MethodBase method, Delegate callback) => HookRuntime.RemoveManipulator(method, callback);
    }
}

/*
 * Lets callers rewrite the IL of DralaTo.CommonStages' static Simulacrum(string). Subscribing
 * passes the manipulator to HookEndpointManager.Modify, and unsubscribing passes it to Unmodify,
 * both on the same reflected method.
 */
using System;
using System.Reflection;
using Mono.Cecil.Cil;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace IL.DralaTo
{
    public static class CommonStages
    {
        public static event ILContext.Manipulator Simulacrum
        {
            // The lookup needs a static method with a single string parameter, so an instance
            // method of that name is not matched.
            add => HookEndpointManager.Modify<global::On.DralaTo.CommonStages.hook_Simulacrum>(
                        typeof(global::DralaTo.CommonStages).GetMethod("Simulacrum", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(string) }, null), value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.CommonStages.hook_Simulacrum>(
                        typeof(global::DralaTo.CommonStages).GetMethod("Simulacrum", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(string) }, null), value);
        }
    }
}

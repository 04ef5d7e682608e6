/*
 * Offers matching IL-rewriting events for DralaTo.Content.PotMobileIDRS, covering its static
 * parameterless GetIDRS method and its parameterless constructor. Each accessor resolves the
 * target by reflection and forwards the manipulator to HookEndpointManager.
 */
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

#pragma warning disable
namespace IL.DralaTo.Content
{
    public static class PotMobileIDRS
    {
        public static event ILContext.Manipulator GetIDRS
        {
            // The empty Type array limits the match to a GetIDRS overload taking no arguments,
            // whether public or not.
            add => HookEndpointManager.Modify<On.DralaTo.Content.PotMobileIDRS.hook_GetIDRS>(typeof(global::DralaTo.Content.PotMobileIDRS).GetMethod("GetIDRS", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { }, null), value);
            // Removal repeats the same lookup, so the manager receives the same method it got on
            // add, together with the delegate to detach.
            remove => HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileIDRS.hook_GetIDRS>(typeof(global::DralaTo.Content.PotMobileIDRS).GetMethod("GetIDRS", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { }, null), value);
        }

        public static event ILContext.Manipulator ctor
        {
            // Instance flags are needed because constructors are instance members, and the empty
            // Type array picks only the parameterless one.
            add => HookEndpointManager.Modify<On.DralaTo.Content.PotMobileIDRS.hook_ctor>(typeof(global::DralaTo.Content.PotMobileIDRS).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { }, null), value);
            remove => HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileIDRS.hook_ctor>(typeof(global::DralaTo.Content.PotMobileIDRS).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { }, null), value);
        }
    }
}
#pragma warning restore

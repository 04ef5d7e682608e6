/*
 * Lets callers attach and detach MonoMod IL manipulators on four members of
 * DralaTo.Content.SingularityConsumed: Init, AssignItemModels, PopulateItemDisplayRules and its
 * parameterless constructor. Each add accessor finds the target member by reflection and passes
 * it, with the manipulator, to HookEndpointManager.Modify. Each remove accessor repeats the same
 * lookup and calls Unmodify. No state is kept here, since registrations are held by
 * HookEndpointManager, so remove a manipulator with the same delegate instance that was added.
 */
#pragma warning disable CS0108 // hides inherited member.

#pragma warning disable CS1591

namespace IL.DralaTo.Content {
    using global::DralaTo.Content;

    /// <summary>
    /// Inside this namespace the simple name SingularityConsumed resolves to this wrapper, which is
    /// why the target class is always written with its full global:: name.
    /// </summary>
    public static class SingularityConsumed {
        /// <summary>Manual MonoMod IL hook for event DralaTo.Content.SingularityConsumed.Init</summary>
        public static event MonoMod.Cil.ILContext.Manipulator Init {
            // The empty Type array limits the lookup to a parameterless Init. The flags include
            // non-public instance methods, so a private Init is still found. The generic argument
            // is the matching On hook delegate type.
            add {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.SingularityConsumed.hook_Init>(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value);}
            // The lookup is identical to the add accessor's, so Unmodify gets the same method that
            // Modify received.
            remove {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.SingularityConsumed.hook_Init>(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value);}
        }

        /// <summary>Manual MonoMod IL hook for event DralaTo.Content.SingularityConsumed.AssignItemModels</summary>
        public static event MonoMod.Cil.ILContext.Manipulator AssignItemModels {
            // As with Init, only a parameterless instance AssignItemModels is matched, whether
            // public or not.
            add {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.SingularityConsumed.hook_AssignItemModels>(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value);}
            remove {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.SingularityConsumed.hook_AssignItemModels>(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value);}
        }

        /// <summary>Manual MonoMod IL hook for event DralaTo.Content.SingularityConsumed.PopulateItemDisplayRules</summary>
        public static event MonoMod.Cil.ILContext.Manipulator PopulateItemDisplayRules {
            // This overload is chosen by its single R2API.ItemDisplayRuleDict parameter. If that
            // parameter list changes, GetMethod no longer finds the method.
            add {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.SingularityConsumed.hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(R2API.ItemDisplayRuleDict)}, null), value);}
            // The parameter types must stay the same as in the add accessor, so that the same
            // overload is unhooked.
            remove {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.SingularityConsumed.hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(R2API.ItemDisplayRuleDict)}, null), value);}
        }

        /// <summary>Manual MonoMod IL hook for event DralaTo.Content.SingularityConsumed.ctor</summary>
        public static event MonoMod.Cil.ILContext.Manipulator ctor {
            // GetConstructor with an empty Type array picks the parameterless constructor. Only
            // Instance is in the flags, so the static constructor is never chosen.
            add {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.SingularityConsumed.hook_ctor>(typeof(global::DralaTo.Content.SingularityConsumed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value);}
            // This resolves the same constructor as the add accessor, so removal undoes the
            // matching registration.
            remove {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.SingularityConsumed.hook_ctor>(typeof(global::DralaTo.Content.SingularityConsumed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value);}
        }
    }

}
#pragma warning restore CS0108 // hides inherited member.

#pragma warning restore CS1591

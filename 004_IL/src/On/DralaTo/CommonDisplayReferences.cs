#pragma warning disable CS0108 // hides inherited member.

#if SINGULARITY_CONSUMED_HOOKS
namespace On.DralaTo.Content {
    using global::DralaTo.Content;

    /// <summary>Manual MonoMod hooks for DralaTo.Content.SingularityConsumed.</summary>
    public static class SingularityConsumed {
        /// <summary>Delegate type for using On.DralaTo.Content.SingularityConsumed.Init or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.SingularityConsumed self);
        /// <summary>Delegate type for using On.DralaTo.Content.SingularityConsumed.Init or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.SingularityConsumed self);
        /// <summary>Manual MonoMod hook for event DralaTo.Content.SingularityConsumed.Init</summary>
        public static event hook_Init Init { add {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Init>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value); } remove {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Init>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value); }}

        /// <summary>Delegate type for using On.DralaTo.Content.SingularityConsumed.AssignItemModels or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(global::DralaTo.Content.SingularityConsumed self);
        /// <summary>Delegate type for using On.DralaTo.Content.SingularityConsumed.AssignItemModels or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(orig_AssignItemModels orig, global::DralaTo.Content.SingularityConsumed self);
        /// <summary>Manual MonoMod hook for event DralaTo.Content.SingularityConsumed.AssignItemModels</summary>
        public static event hook_AssignItemModels AssignItemModels { add {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_AssignItemModels>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value); } remove {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_AssignItemModels>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value); }}

        /// <summary>Delegate type for using On.DralaTo.Content.SingularityConsumed.PopulateItemDisplayRules or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(R2API.ItemDisplayRuleDict)}, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.SingularityConsumed self, object itemDisplayRuleDict);
        /// <summary>Delegate type for using On.DralaTo.Content.SingularityConsumed.PopulateItemDisplayRules or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(R2API.ItemDisplayRuleDict)}, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::DralaTo.Content.SingularityConsumed self, object itemDisplayRuleDict);
        /// <summary>Manual MonoMod hook for event DralaTo.Content.SingularityConsumed.PopulateItemDisplayRules</summary>
        public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules { add {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_PopulateItemDisplayRules>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(R2API.ItemDisplayRuleDict)}, null), value); } remove {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_PopulateItemDisplayRules>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.SingularityConsumed).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(R2API.ItemDisplayRuleDict)}, null), value); }}

        /// <summary>Delegate type for using On.DralaTo.Content.SingularityConsumed.ctor or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.Content.SingularityConsumed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.SingularityConsumed self);
        /// <summary>Delegate type for using On.DralaTo.Content.SingularityConsumed.ctor or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.Content.SingularityConsumed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.SingularityConsumed self);
        /// <summary>Manual MonoMod hook for event DralaTo.Content.SingularityConsumed.ctor</summary>
        public static event hook_ctor ctor { add {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.SingularityConsumed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value); } remove {MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.SingularityConsumed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ }, null), value); }}

    }

}
#endif
namespace On.DralaTo {
    using global::DralaTo;

    /// <summary>Manual MonoMod hooks for DralaTo.CommonDisplayReferences.</summary>
    public static class CommonDisplayReferences {
        /// <summary>Delegate type for using On.DralaTo.CommonDisplayReferences.cctor or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.CommonDisplayReferences).GetMethod("cctor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{ }, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        /// <summary>Delegate type for using On.DralaTo.CommonDisplayReferences.cctor or MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add*(typeof(global::DralaTo.CommonDisplayReferences).GetMethod("cctor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{ }, null), ...)</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);
    }

}
#pragma warning restore CS0108 // hides inherited member.

/*
 * Lets other code attach to or rewrite the methods of DralaTo.Content.InfinityCodex at runtime
 * through MonoMod's HookEndpointManager. Each event's add and remove accessors find the target
 * method or constructor by reflection, using its name and exact parameter types, and then pass the
 * subscribed delegate to the manager. Events in the On namespace take hook delegates that run in
 * place of the target. Each hook receives an orig delegate for calling through to the target, plus
 * the instance as self. Events in the IL namespace take ILContext.Manipulator callbacks that edit
 * the target's instructions, registered under the matching On hook type.
 */
namespace On.DralaTo.Content {
    /// <summary>
    /// Pairs each hookable member with an event, plus the hook and orig delegate shapes that
    /// subscribers must match.
    /// </summary>
    public static class InfinityCodex {
        /// <summary>
        /// A subscribed hook runs whenever InfinityCodex.Init runs, and it decides whether and when
        /// to invoke orig so the original body executes.
        /// </summary>
        public static event DralaTo.Content.InfinityCodex.hook_Init Init {
            // The empty Type[] selects the parameterless Init. BindingFlags.Instance without
            // Static limits the search to instance methods, public or non-public.
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<DralaTo.Content.InfinityCodex.hook_Init>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
            // Removal repeats the exact lookup used by add, so it addresses the same MethodBase;
            // pass the delegate that was added.
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<DralaTo.Content.InfinityCodex.hook_Init>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// The target itself takes an orig_TakeDamage delegate, so a hook here wraps
        /// InfinityCodex's handler for RoR2's HealthComponent.TakeDamage rather than TakeDamage
        /// itself.
        /// </summary>
        public static event DralaTo.Content.InfinityCodex.hook_HealthComponent_TakeDamage HealthComponent_TakeDamage {
            // The Type[] must list orig_TakeDamage, HealthComponent and DamageInfo in that order;
            // if the target's parameters change, GetMethod finds no match.
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<DralaTo.Content.InfinityCodex.hook_HealthComponent_TakeDamage>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("HealthComponent_TakeDamage", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(On.RoR2.HealthComponent.orig_TakeDamage), typeof(global::RoR2.HealthComponent), typeof(global::RoR2.DamageInfo) }, null)), (System.Delegate)value); }
            // Uses the same three-type lookup as add so the registration being removed is located.
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<DralaTo.Content.InfinityCodex.hook_HealthComponent_TakeDamage>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("HealthComponent_TakeDamage", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(On.RoR2.HealthComponent.orig_TakeDamage), typeof(global::RoR2.HealthComponent), typeof(global::RoR2.DamageInfo) }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// Hooks the parameterless instance method AssignItemModels.
        /// </summary>
        public static event DralaTo.Content.InfinityCodex.hook_AssignItemModels AssignItemModels {
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<DralaTo.Content.InfinityCodex.hook_AssignItemModels>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("AssignItemModels", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<DralaTo.Content.InfinityCodex.hook_AssignItemModels>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("AssignItemModels", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// The lookup requires a single R2API.ItemDisplayRuleDict parameter, even though the
        /// delegates below declare that argument as object.
        /// </summary>
        public static event DralaTo.Content.InfinityCodex.hook_PopulateItemDisplayRules PopulateItemDisplayRules {
            // A hook here sees the dictionary argument before or after orig fills it, depending on
            // where it calls orig.
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<DralaTo.Content.InfinityCodex.hook_PopulateItemDisplayRules>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("PopulateItemDisplayRules", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(R2API.ItemDisplayRuleDict) }, null)), (System.Delegate)value); }
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<DralaTo.Content.InfinityCodex.hook_PopulateItemDisplayRules>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("PopulateItemDisplayRules", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(R2API.ItemDisplayRuleDict) }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// Hooks construction of InfinityCodex instances; the constructor body runs only if the
        /// hook invokes orig.
        /// </summary>
        public static event DralaTo.Content.InfinityCodex.hook_ctor ctor {
            // GetConstructor replaces GetMethod here, and the empty Type[] selects the
            // parameterless instance constructor.
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<DralaTo.Content.InfinityCodex.hook_ctor>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<DralaTo.Content.InfinityCodex.hook_ctor>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// Hook shape: the orig delegate comes first, then the instance as self; calling orig(self)
        /// continues into AssignItemModels.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_AssignItemModels(InfinityCodex.orig_AssignItemModels orig, global::DralaTo.Content.InfinityCodex self);
        /// <summary>
        /// After self, the parameters mirror the target's own: p2 carries the orig_TakeDamage
        /// delegate typed as object, p3 the HealthComponent being damaged, then the DamageInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_HealthComponent_TakeDamage(InfinityCodex.orig_HealthComponent_TakeDamage orig, global::DralaTo.Content.InfinityCodex self, object p2, global::RoR2.HealthComponent p3, global::RoR2.DamageInfo damageInfo);
        /// <summary>
        /// Hook shape for Init, which has no arguments beyond the instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_Init(InfinityCodex.orig_Init orig, global::DralaTo.Content.InfinityCodex self);
        /// <summary>
        /// itemDisplayRuleDict receives the ItemDisplayRuleDict argument, typed as object.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_PopulateItemDisplayRules(InfinityCodex.orig_PopulateItemDisplayRules orig, global::DralaTo.Content.InfinityCodex self, object itemDisplayRuleDict);
        /// <summary>
        /// The static-constructor shape has no self parameter, because a static constructor has no
        /// instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_cctor(InfinityCodex.orig_cctor orig);
        /// <summary>
        /// Hook shape for the parameterless instance constructor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_ctor(InfinityCodex.orig_ctor orig, global::DralaTo.Content.InfinityCodex self);
        /// <summary>
        /// Orig shapes drop the leading orig parameter and take the instance first; invoking one
        /// continues toward the original method.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_AssignItemModels(global::DralaTo.Content.InfinityCodex self);
        /// <summary>
        /// In this shape the parameter named orig is the RoR2 orig_TakeDamage delegate passed to
        /// the target, not a delegate for this hook chain.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_HealthComponent_TakeDamage(global::DralaTo.Content.InfinityCodex self, object orig, global::RoR2.HealthComponent p2, global::RoR2.DamageInfo damageInfo);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_Init(global::DralaTo.Content.InfinityCodex self);
        /// <summary>
        /// Mirrors hook_PopulateItemDisplayRules without its leading orig, keeping the dictionary
        /// as object.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.InfinityCodex self, object itemDisplayRuleDict);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_cctor();
        /// <summary>
        /// Calling this with self runs the constructor body for that instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_ctor(global::DralaTo.Content.InfinityCodex self);
    }
}
namespace IL.DralaTo.Content {
    /// <summary>
    /// Mirrors the On class member for member, except that the events take ILContext.Manipulator
    /// callbacks that rewrite method bodies instead of wrapping them.
    /// </summary>
    public static class InfinityCodex {
        /// <summary>
        /// A subscribed manipulator receives an ILContext over Init's instructions, and its edits
        /// change what Init itself executes.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Init {
            // Modify registers the manipulator under the On hook type, using the same reflection
            // lookup as the On event, so both kinds of change target one MethodBase.
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.InfinityCodex.hook_Init>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
            // Unmodify must resolve the same method as Modify for the manipulator to be found and
            // dropped.
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.InfinityCodex.hook_Init>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// Edits the IL of the TakeDamage handler, not RoR2's HealthComponent.TakeDamage.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator HealthComponent_TakeDamage {
            // Uses the same three-parameter signature as the On event; a mismatch leaves GetMethod
            // with no method to return.
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.InfinityCodex.hook_HealthComponent_TakeDamage>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("HealthComponent_TakeDamage", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(On.RoR2.HealthComponent.orig_TakeDamage), typeof(global::RoR2.HealthComponent), typeof(global::RoR2.DamageInfo) }, null)), (System.Delegate)value); }
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.InfinityCodex.hook_HealthComponent_TakeDamage>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("HealthComponent_TakeDamage", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(On.RoR2.HealthComponent.orig_TakeDamage), typeof(global::RoR2.HealthComponent), typeof(global::RoR2.DamageInfo) }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// Edits the instructions of AssignItemModels.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator AssignItemModels {
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.InfinityCodex.hook_AssignItemModels>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("AssignItemModels", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.InfinityCodex.hook_AssignItemModels>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("AssignItemModels", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// Edits PopulateItemDisplayRules, again located through its single
        /// R2API.ItemDisplayRuleDict parameter.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator PopulateItemDisplayRules {
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.InfinityCodex.hook_PopulateItemDisplayRules>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("PopulateItemDisplayRules", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(R2API.ItemDisplayRuleDict) }, null)), (System.Delegate)value); }
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.InfinityCodex.hook_PopulateItemDisplayRules>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetMethod("PopulateItemDisplayRules", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(R2API.ItemDisplayRuleDict) }, null)), (System.Delegate)value); }
        }
        /// <summary>
        /// Edits the parameterless instance constructor's body.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator ctor {
            // Uses GetConstructor, like the On ctor event, so both register against the same
            // constructor.
            add { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.Content.InfinityCodex.hook_ctor>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
            // Undoes the registration made by add, through the same constructor lookup.
            remove { MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.Content.InfinityCodex.hook_ctor>(((System.Reflection.MethodBase)typeof(global::DralaTo.Content.InfinityCodex).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{  }, null)), (System.Delegate)value); }
        }
    }
}

/*
 * Lets other code wrap methods and parameterless constructors of DralaTo.Content.EMPCharge and of
 * its nested FireMegatazer and AnimationCooldownMegatazer types by subscribing to static events.
 * Subscribing with += finds the target member by reflection and registers the handler with
 * MonoMod's HookEndpointManager. Unsubscribing with -= repeats that lookup and removes the
 * handler. Each handler matches a hook_ delegate, which receives an orig_ delegate for the wrapped
 * body, the instance as self, and then the member's own parameters. The static classes hold no
 * fields, so every registration lives inside HookEndpointManager.
 */
namespace On.DralaTo.Content {
    /// <summary>
    /// Events here target instance members of DralaTo.Content.EMPCharge itself. The nested static
    /// classes below match that type's nested classes by name, so a subscriber chooses its target
    /// by path, for example EMPCharge.FireMegatazer.OnEnter versus
    /// EMPCharge.AnimationCooldownMegatazer.OnEnter.
    /// </summary>
    public static class EMPCharge {
        /// <summary>
        /// A handler added here runs in place of GetSkillDef on every EMPCharge instance. Its
        /// return value is what callers of GetSkillDef receive, so a handler that only adjusts the
        /// SkillDef must call orig(self), change that result and return it.
        /// </summary>
        public static event hook_GetSkillDef GetSkillDef {
            add {
                // Public and NonPublic are both set, so the method's visibility does not matter.
                // Instance is set without Static, and the empty Type array selects only the
                // overload with no parameters. If GetSkillDef gains a parameter or becomes static,
                // Type.GetMethod finds no match and returns null.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetSkillDef>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge).GetMethod("GetSkillDef", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
            }
            remove {
                // Removal repeats the reflection lookup instead of reusing a stored MethodBase, so
                // it reaches the same target only while the method keeps its name and signature.
                // Pass the same delegate instance that was added.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetSkillDef>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge).GetMethod("GetSkillDef", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
            }
        }
        
        /// <summary>
        /// The wrapped Init body runs only when the handler invokes orig(self). Code placed before
        /// that call runs before the original work, code after it runs afterwards, and leaving the
        /// call out skips Init's own body entirely.
        /// </summary>
        public static event hook_Init Init {
            add {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Init>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Init>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
            }
        }
        /// <summary>
        /// Wraps the parameterless instance constructor of EMPCharge. By the time the handler runs,
        /// self is already allocated, and statements after orig(self) see whatever fields the
        /// constructor assigned.
        /// </summary>
        public static event hook_ctor ctor {
            add {
                // GetConstructor uses the same binding flags, and its empty Type array selects
                // only the constructor that takes no arguments. Constructors with parameters
                // cannot be reached through this event.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
            }
        }
        /// <summary>
        /// Matches the nested EMPCharge.FireMegatazer type. Its ctor, OnEnter, FixedUpdate and
        /// OnExit events share names with events elsewhere in this file, but they reflect on the
        /// nested type. Their delegates are separate types, so a handler typed for
        /// EMPCharge.hook_ctor cannot be attached here.
        /// </summary>
        public static class FireMegatazer {
            public static event hook_ctor ctor {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            /// <summary>
            /// The EntityState the handler returns is the one PickNextState's caller receives.
            /// Returning orig(self) keeps the original choice, and returning another EntityState
            /// replaces it.
            /// </summary>
            public static event hook_PickNextState PickNextState {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_PickNextState>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("PickNextState", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_PickNextState>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("PickNextState", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            /// <summary>
            /// fireProjectileInfo reaches the handler by ref. Assignments made before calling orig
            /// change what the original body sees, and assignments made after orig change what the
            /// caller holds once ModifyProjectile returns.
            /// </summary>
            public static event hook_ModifyProjectile ModifyProjectile {
                add {
                    // MakeByRefType produces the by-reference FireProjectileInfo type that a ref
                    // parameter needs to match. With plain typeof(FireProjectileInfo), the lookup
                    // would look for a by-value parameter and would not find this method.
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ModifyProjectile>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("ModifyProjectile", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::RoR2.Projectile.FireProjectileInfo).MakeByRefType() }, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ModifyProjectile>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("ModifyProjectile", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::RoR2.Projectile.FireProjectileInfo).MakeByRefType() }, null), value);
                }
            }
            /// <summary>
            /// The handler replaces OnEnter on every FireMegatazer instance. The original OnEnter
            /// still runs only if the handler calls orig(self).
            /// </summary>
            public static event hook_OnEnter OnEnter {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            /// <summary>
            /// The handler runs on every FixedUpdate call, so any work it does repeats at that
            /// rate. Calling orig more than once in one invocation runs the original body more than
            /// once per update.
            /// </summary>
            public static event hook_FixedUpdate FixedUpdate {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            /// <summary>
            /// Both accessors repeat the same reflection lookup. Adding and removing therefore cost
            /// the same, and a handler removed here must be the delegate instance that was added.
            /// </summary>
            public static event hook_OnExit OnExit {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnExit>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnExit>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.FireMegatazer).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            /// <summary>
            /// The hook_ delegates set the handler shapes for the events above: first the orig
            /// delegate, then self, then the method's own parameters in their original order.
            /// EditorBrowsableState.Never only hides these types from editor completion lists; it
            /// does not restrict their use.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.EMPCharge.FireMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ModifyProjectile(orig_ModifyProjectile orig, global::DralaTo.Content.EMPCharge.FireMegatazer self, ref global::RoR2.Projectile.FireProjectileInfo fireProjectileInfo);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnEnter(orig_OnEnter orig, global::DralaTo.Content.EMPCharge.FireMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnExit(orig_OnExit orig, global::DralaTo.Content.EMPCharge.FireMegatazer self);
            /// <summary>
            /// hook_PickNextState and orig_PickNextState both return EntityState, so a handler can
            /// return orig(self) unchanged or wrap the state it produces.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate global::EntityStates.EntityState hook_PickNextState(orig_PickNextState orig, global::DralaTo.Content.EMPCharge.FireMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.EMPCharge.FireMegatazer self);
            /// <summary>
            /// An orig_ delegate takes self followed by the original parameters, the same form as
            /// calling the instance method with self passed first. When several handlers are
            /// attached, invoking orig passes control to the next one in the chain rather than
            /// straight to the original body.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.EMPCharge.FireMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ModifyProjectile(global::DralaTo.Content.EMPCharge.FireMegatazer self, ref global::RoR2.Projectile.FireProjectileInfo fireProjectileInfo);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnEnter(global::DralaTo.Content.EMPCharge.FireMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnExit(global::DralaTo.Content.EMPCharge.FireMegatazer self);
            /// <summary>
            /// Invoking orig_PickNextState yields the state that the rest of the chain, or the
            /// original method, would pick. That result can be inspected before it is returned.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate global::EntityStates.EntityState orig_PickNextState(global::DralaTo.Content.EMPCharge.FireMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.EMPCharge.FireMegatazer self);
        }
        /// <summary>
        /// Matches the nested EMPCharge.AnimationCooldownMegatazer type. Its accessors reflect only
        /// on that type, so hooks attached here leave FireMegatazer and the outer EMPCharge
        /// untouched.
        /// </summary>
        public static class AnimationCooldownMegatazer {
            public static event hook_OnEnter OnEnter {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            public static event hook_FixedUpdate FixedUpdate {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            public static event hook_OnExit OnExit {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnExit>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnExit>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            /// <summary>
            /// The InterruptPriority the handler returns becomes the result of
            /// GetMinimumInterruptPriority. Returning orig(self) keeps the original priority, and
            /// returning a different value changes the priority this state reports to its callers.
            /// </summary>
            public static event hook_GetMinimumInterruptPriority GetMinimumInterruptPriority {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetMinimumInterruptPriority>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetMethod("GetMinimumInterruptPriority", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetMinimumInterruptPriority>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetMethod("GetMinimumInterruptPriority", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            /// <summary>
            /// Wraps the parameterless constructor of AnimationCooldownMegatazer, found through
            /// GetConstructor with an empty Type array. Work placed after orig(self) runs once the
            /// constructor's own body has finished.
            /// </summary>
            public static event hook_ctor ctor {
                add {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
                remove {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{}, null), value);
                }
            }
            /// <summary>
            /// self is typed as AnimationCooldownMegatazer in these delegates, so they cannot be
            /// swapped with FireMegatazer's delegates of the same name, even though their shapes
            /// look alike.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            /// <summary>
            /// The InterruptPriority returned here flows back through every handler in the chain
            /// before it reaches the caller.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate global::EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(orig_GetMinimumInterruptPriority orig, global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnEnter(orig_OnEnter orig, global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnExit(orig_OnExit orig, global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            /// <summary>
            /// Invoking orig_GetMinimumInterruptPriority returns the priority from the next
            /// handler, or from the original method when no further handler remains.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate global::EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnEnter(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnExit(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.EMPCharge.AnimationCooldownMegatazer self);
        }
        /// <summary>
        /// These delegates back the outer EMPCharge events declared at the top of the class. Being
        /// declared after the nested classes does not change how they bind.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.EMPCharge self);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.EMPCharge self);
        /// <summary>
        /// hook_GetSkillDef returns a SkillDef, so the handler's result becomes GetSkillDef's
        /// result. It can return orig(self) as is, an adjusted copy, or a different SkillDef.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef hook_GetSkillDef(orig_GetSkillDef orig, global::DralaTo.Content.EMPCharge self);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.EMPCharge self);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.EMPCharge self);
        /// <summary>
        /// Calling orig_GetSkillDef runs the rest of the chain for the given self and returns that
        /// chain's SkillDef, which the handler can inspect before returning its own.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef orig_GetSkillDef(global::DralaTo.Content.EMPCharge self);
    }
}

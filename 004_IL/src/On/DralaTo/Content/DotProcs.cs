/*
 * Exposes static events that attach and detach MonoMod detours on the instance methods and
 * constructors of DralaTo.Content.DotProcs and its nested DotProcsBehaviourServer type. Each
 * event's add accessor finds its target by reflection, by name and exact parameter types, and
 * passes that method together with the subscriber's delegate to HookEndpointManager.Add; the
 * remove accessor repeats the same lookup and calls HookEndpointManager.Remove. Each hook_
 * delegate receives an orig_ delegate first, which a handler calls to run the wrapped member, then
 * the instance, then the member's own arguments. No state is kept here: every subscribe or
 * unsubscribe redoes the reflection lookup, so a renamed target or a changed parameter list must
 * be matched in the type arrays of both accessors.
 */
namespace On.DralaTo.Content {
    using System;
    using System.ComponentModel;
    using global::System.Collections;
    using global::System.Runtime.CompilerServices;
    using global::System.Reflection;
    using global::MonoMod.RuntimeDetour.HookGen;
    
    
    /// <summary>
    /// Holds the delegate types and events for members of DralaTo.Content.DotProcs; every lookup
    /// passes Instance with Public and NonPublic, so private instance methods are found but static
    /// ones are not.
    /// </summary>
    public static class DotProcs {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        
        /// <summary>
        /// An orig_ delegate is how a handler invokes the member it wraps: the DotProcs instance
        /// comes first as self, followed by the target's parameters in declaration order, here
        /// none.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.DotProcs self);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.DotProcs self);
        
        /// <summary>
        /// The target's own delegate parameter is typed as object here, so a handler forwarding it
        /// hands on the value it received without casting it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_HealthComponent_TakeDamage(global::DralaTo.Content.DotProcs self, object orig, global::RoR2.HealthComponent p2, global::RoR2.DamageInfo damageInfo);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_GlobalEventManager_OnHitEnemy(global::DralaTo.Content.DotProcs self, object orig, global::RoR2.GlobalEventManager p2, global::RoR2.DamageInfo damageInfo, global::UnityEngine.GameObject victim);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_TryApplyOrangeDot(global::DralaTo.Content.DotProcs self, global::RoR2.DamageInfo damageInfo, global::UnityEngine.GameObject victim);
        
        /// <summary>
        /// dotStack is typed as object, which matches the lookup in the
        /// DotController_OnDotStackAddedServer event below, where the third parameter is searched
        /// for as exactly typeof(object).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_DotController_OnDotStackAddedServer(global::DralaTo.Content.DotProcs self, object orig, global::RoR2.DotController p2, object dotStack);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(global::DralaTo.Content.DotProcs self);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.DotProcs self, object itemDisplayRuleDict);
        
        /// <summary>
        /// A hook_ delegate is the handler signature a subscriber supplies; it gets the matching
        /// orig_ delegate first, and the wrapped member runs only if the handler calls that
        /// delegate, so a handler can run code before or after the call or skip it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.DotProcs self);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.DotProcs self);
        
        /// <summary>
        /// The parameter names shift by one from the orig_ delegate: the target's first argument
        /// arrives as p2 and its HealthComponent as p3, because orig already occupies the first
        /// slot and self the second.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_HealthComponent_TakeDamage(orig_HealthComponent_TakeDamage orig, global::DralaTo.Content.DotProcs self, object p2, global::RoR2.HealthComponent p3, global::RoR2.DamageInfo damageInfo);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_GlobalEventManager_OnHitEnemy(orig_GlobalEventManager_OnHitEnemy orig, global::DralaTo.Content.DotProcs self, object p2, global::RoR2.GlobalEventManager p3, global::RoR2.DamageInfo damageInfo, global::UnityEngine.GameObject victim);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_TryApplyOrangeDot(orig_TryApplyOrangeDot orig, global::DralaTo.Content.DotProcs self, global::RoR2.DamageInfo damageInfo, global::UnityEngine.GameObject victim);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_DotController_OnDotStackAddedServer(orig_DotController_OnDotStackAddedServer orig, global::DralaTo.Content.DotProcs self, object p2, global::RoR2.DotController p3, object dotStack);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(orig_AssignItemModels orig, global::DralaTo.Content.DotProcs self);
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::DralaTo.Content.DotProcs self, object itemDisplayRuleDict);
        
        /// <summary>
        /// Subscribing with += installs the handler around DotProcs.Init, and -= removes it; keep a
        /// reference to the handler so the same delegate can be passed back on removal.
        /// </summary>
        public static event hook_Init Init {
            add {
                // The empty Type array restricts the lookup to an Init overload with no
                // parameters; BindingFlags.NonPublic lets it reach a private method.
                HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.Content.DotProcs).GetMethod("Init", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
            // Removal performs a fresh lookup with identical flags and types, so the method it
            // resolves is the same one Add attached to.
            remove {
                HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.Content.DotProcs).GetMethod("Init", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
        }
        
        /// <summary>
        /// Wraps the DotProcs method named HealthComponent_TakeDamage, whose first parameter is the
        /// On.RoR2.HealthComponent.orig_TakeDamage delegate, so this places an extra layer around
        /// that method rather than around HealthComponent.TakeDamage directly.
        /// </summary>
        public static event hook_HealthComponent_TakeDamage HealthComponent_TakeDamage {
            add {
                // Matches exactly three parameters in this order: orig_TakeDamage,
                // HealthComponent, DamageInfo; an overload whose types differ in any position is
                // not selected.
                HookEndpointManager.Add<hook_HealthComponent_TakeDamage>(typeof(global::DralaTo.Content.DotProcs).GetMethod("HealthComponent_TakeDamage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.HealthComponent.orig_TakeDamage), typeof(global::RoR2.HealthComponent), typeof(global::RoR2.DamageInfo) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_HealthComponent_TakeDamage>(typeof(global::DralaTo.Content.DotProcs).GetMethod("HealthComponent_TakeDamage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.HealthComponent.orig_TakeDamage), typeof(global::RoR2.HealthComponent), typeof(global::RoR2.DamageInfo) }, null), value);
            }
        }
        
        /// <summary>
        /// Wraps DotProcs.GlobalEventManager_OnHitEnemy; the handler receives the target's
        /// orig_OnHitEnemy delegate as p2, the GlobalEventManager as p3, then damageInfo and
        /// victim.
        /// </summary>
        public static event hook_GlobalEventManager_OnHitEnemy GlobalEventManager_OnHitEnemy {
            add {
                // The four-entry Type array must list orig_OnHitEnemy, GlobalEventManager,
                // DamageInfo and GameObject in that order for the lookup to resolve.
                HookEndpointManager.Add<hook_GlobalEventManager_OnHitEnemy>(typeof(global::DralaTo.Content.DotProcs).GetMethod("GlobalEventManager_OnHitEnemy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(global::RoR2.GlobalEventManager), typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_GlobalEventManager_OnHitEnemy>(typeof(global::DralaTo.Content.DotProcs).GetMethod("GlobalEventManager_OnHitEnemy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.GlobalEventManager.orig_OnHitEnemy), typeof(global::RoR2.GlobalEventManager), typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            }
        }
        
        /// <summary>
        /// Wraps TryApplyOrangeDot, which takes no delegate parameter of its own, so its hook
        /// signature is simply orig, self, damageInfo and victim.
        /// </summary>
        public static event hook_TryApplyOrangeDot TryApplyOrangeDot {
            add {
                // The lookup is by the two parameter types DamageInfo and GameObject; their names
                // play no part in matching.
                HookEndpointManager.Add<hook_TryApplyOrangeDot>(typeof(global::DralaTo.Content.DotProcs).GetMethod("TryApplyOrangeDot", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_TryApplyOrangeDot>(typeof(global::DralaTo.Content.DotProcs).GetMethod("TryApplyOrangeDot", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.DamageInfo), typeof(global::UnityEngine.GameObject) }, null), value);
            }
        }
        
        /// <summary>
        /// Wraps DotProcs.DotController_OnDotStackAddedServer, passing the target's
        /// orig_OnDotStackAddedServer as p2 and the DotController as p3 before dotStack.
        /// </summary>
        public static event hook_DotController_OnDotStackAddedServer DotController_OnDotStackAddedServer {
            add {
                // The third parameter is matched as exactly object, so a target whose third
                // parameter had a narrower declared type would not be found by this lookup.
                HookEndpointManager.Add<hook_DotController_OnDotStackAddedServer>(typeof(global::DralaTo.Content.DotProcs).GetMethod("DotController_OnDotStackAddedServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.DotController.orig_OnDotStackAddedServer), typeof(global::RoR2.DotController), typeof(object) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_DotController_OnDotStackAddedServer>(typeof(global::DralaTo.Content.DotProcs).GetMethod("DotController_OnDotStackAddedServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.DotController.orig_OnDotStackAddedServer), typeof(global::RoR2.DotController), typeof(object) }, null), value);
            }
        }
        
        /// <summary>
        /// Wraps the parameterless AssignItemModels instance method of DotProcs.
        /// </summary>
        public static event hook_AssignItemModels AssignItemModels {
            add {
                HookEndpointManager.Add<hook_AssignItemModels>(typeof(global::DralaTo.Content.DotProcs).GetMethod("AssignItemModels", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_AssignItemModels>(typeof(global::DralaTo.Content.DotProcs).GetMethod("AssignItemModels", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
        }
        
        /// <summary>
        /// Wraps PopulateItemDisplayRules; the delegates carry the rule dictionary as object, while
        /// the lookup below fixes the target's declared parameter type.
        /// </summary>
        public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules {
            add {
                // The target is found by a single parameter of type R2API.ItemDisplayRuleDict,
                // even though the handler sees that argument typed only as object.
                HookEndpointManager.Add<hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.DotProcs).GetMethod("PopulateItemDisplayRules", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.DotProcs).GetMethod("PopulateItemDisplayRules", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value);
            }
        }
        
        /// <summary>
        /// Wraps the DotProcs instance constructor, so a subscribed handler runs each time a
        /// DotProcs is built through the parameterless constructor.
        /// </summary>
        public static event hook_ctor ctor {
            add {
                // GetConstructor with an empty Type array selects the parameterless instance
                // constructor; the Instance flag keeps the static constructor out of the match.
                HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.DotProcs).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.DotProcs).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
            }
        }
        
        /// <summary>
        /// Mirrors the nested type DralaTo.Content.DotProcs.DotProcsBehaviourServer, giving its
        /// members their own orig_ and hook_ delegates and events in the same pattern as the outer
        /// class.
        /// </summary>
        public static class DotProcsBehaviourServer {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self);
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnEnable(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self);
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnDisable(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self);
            
            /// <summary>
            /// The target's On.RoR2.DotController.orig_OnDestroy parameter arrives here as object
            /// orig, with the DotController as p2.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_DotController_OnDestroy(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self, object orig, global::RoR2.DotController p2);
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_AddProcChainMask(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self, global::RoR2.DotController dotController, object dotStack);
            
            /// <summary>
            /// procChainMask is passed by reference, so a handler calling orig lets the wrapped
            /// method write through to the caller's mask.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_CompoundOrResetMask(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self, ref global::RoR2.ProcChainMask procChainMask, global::RoR2.DotController dotController, object dotStack);
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self);
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnEnable(orig_OnEnable orig, global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self);
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnDisable(orig_OnDisable orig, global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self);
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_DotController_OnDestroy(orig_DotController_OnDestroy orig, global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self, object p2, global::RoR2.DotController p3);
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_AddProcChainMask(orig_AddProcChainMask orig, global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self, global::RoR2.DotController dotController, object dotStack);
            
            /// <summary>
            /// Because procChainMask is ref in both the hook and orig delegates, a handler's
            /// assignments to it reach the variable of whoever called the wrapped method, and it
            /// can also change the mask before or after calling orig.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_CompoundOrResetMask(orig_CompoundOrResetMask orig, global::DralaTo.Content.DotProcs.DotProcsBehaviourServer self, ref global::RoR2.ProcChainMask procChainMask, global::RoR2.DotController dotController, object dotStack);
            
            /// <summary>
            /// Wraps the parameterless instance constructor of DotProcsBehaviourServer.
            /// </summary>
            public static event hook_ctor ctor {
                add {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
            }
            
            /// <summary>
            /// Wraps the parameterless OnEnable instance method of DotProcsBehaviourServer.
            /// </summary>
            public static event hook_OnEnable OnEnable {
                add {
                    HookEndpointManager.Add<hook_OnEnable>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_OnEnable>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
            }
            
            /// <summary>
            /// Wraps the parameterless OnDisable instance method; OnEnable and OnDisable are
            /// separate events, so hooking one leaves the other untouched.
            /// </summary>
            public static event hook_OnDisable OnDisable {
                add {
                    HookEndpointManager.Add<hook_OnDisable>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("OnDisable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_OnDisable>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("OnDisable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
            }
            
            /// <summary>
            /// Wraps DotProcsBehaviourServer.DotController_OnDestroy, found by the parameter pair
            /// orig_OnDestroy and DotController.
            /// </summary>
            public static event hook_DotController_OnDestroy DotController_OnDestroy {
                add {
                    HookEndpointManager.Add<hook_DotController_OnDestroy>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("DotController_OnDestroy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.DotController.orig_OnDestroy), typeof(global::RoR2.DotController) }, null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_DotController_OnDestroy>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("DotController_OnDestroy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::On.RoR2.DotController.orig_OnDestroy), typeof(global::RoR2.DotController) }, null), value);
                }
            }
            
            /// <summary>
            /// Wraps AddProcChainMask; unlike the outer DotController_OnDotStackAddedServer lookup,
            /// this one matches the second parameter as RoR2.DotController.DotStack, while the
            /// handler still sees dotStack as object.
            /// </summary>
            public static event hook_AddProcChainMask AddProcChainMask {
                add {
                    HookEndpointManager.Add<hook_AddProcChainMask>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("AddProcChainMask", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.DotController), typeof(global::RoR2.DotController.DotStack) }, null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_AddProcChainMask>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("AddProcChainMask", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.DotController), typeof(global::RoR2.DotController.DotStack) }, null), value);
                }
            }
            
            /// <summary>
            /// Wraps CompoundOrResetMask, whose first parameter is a ref ProcChainMask.
            /// </summary>
            public static event hook_CompoundOrResetMask CompoundOrResetMask {
                add {
                    // MakeByRefType is needed because a ref parameter's type is ProcChainMask&
                    // rather than ProcChainMask; listing the plain type would fail to match the
                    // target.
                    HookEndpointManager.Add<hook_CompoundOrResetMask>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("CompoundOrResetMask", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.ProcChainMask).MakeByRefType(), typeof(global::RoR2.DotController), typeof(global::RoR2.DotController.DotStack) }, null), value);
                }
                // Removal must use the same by-ref Type array as Add so that it resolves the same
                // method.
                remove {
                    HookEndpointManager.Remove<hook_CompoundOrResetMask>(typeof(global::DralaTo.Content.DotProcs.DotProcsBehaviourServer).GetMethod("CompoundOrResetMask", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(global::RoR2.ProcChainMask).MakeByRefType(), typeof(global::RoR2.DotController), typeof(global::RoR2.DotController.DotStack) }, null), value);
                }
            }
        }
    }
}

/*
 * Exposes the listed constructors and methods of DralaTo.Content.PermaSpike and three of its
 * nested types as static events, so other code can wrap any of these members with a MonoMod hook
 * by subscribing a handler. Each event accessor finds the target member by reflection, matching
 * its name, instance binding of either visibility and an exact parameter list, and passes it with
 * the handler to HookEndpointManager, which adds or removes the detour. Each hookable member has a
 * pair of delegates. The orig form is the member's own call shape with the instance first. The
 * hook form puts that orig delegate in front, so a handler decides whether and when the original
 * runs. The static classes nest the same way as the target types, so each hook sits under the
 * matching type name.
 */
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::DralaTo;
    using global::DralaTo.Content;
    using global::MonoMod.RuntimeDetour.HookGen;
    using global::UnityEngine;
    
    
    /// <summary>
    /// This class has the same simple name as the target type, so inside this namespace a bare
    /// PermaSpike means this static class. Every reference to the hooked type is therefore written
    /// with global:: to reach DralaTo.Content.PermaSpike. Without that prefix, typeof would point
    /// at this static class, which has no instance constructor and no Init, so every lookup here
    /// would find nothing.
    /// </summary>
    public static class PermaSpike {
        
        /// <summary>
        /// Subscribing hooks the parameterless instance constructor. GetConstructor gets Public |
        /// NonPublic | Instance, no binder, an empty Type array so that only a zero-argument
        /// overload matches, and no modifiers.
        /// </summary>
        public static event PermaSpike.hook_ctor ctor {
            // The reflection lookup runs again on every subscription and is not cached, so each
            // add costs one GetConstructor call.
            add {
                HookEndpointManager.Add<PermaSpike.hook_ctor>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike).GetConstructor(((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                |(global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
            }
            // Unsubscribing resolves the same constructor the same way and asks
            // HookEndpointManager to drop the hook for this handler. Pass the same delegate
            // instance that was added, so it can be matched.
            remove {
                HookEndpointManager.Remove<PermaSpike.hook_ctor>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike).GetConstructor(((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                |(global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
            }
        }
        
        /// <summary>
        /// Hooks Init, an instance method of either visibility. The empty Type array means only the
        /// overload of Init with no arguments is selected.
        /// </summary>
        public static event PermaSpike.hook_Init Init {
            // The generic argument fixes the handler's delegate type to hook_Init. The resolved
            // MethodBase tells HookEndpointManager which method to detour.
            add {
                HookEndpointManager.Add<PermaSpike.hook_Init>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike).GetMethod("Init", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                |(global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
            }
            // Mirrors add: the same lookup is followed by Remove with the given handler.
            remove {
                HookEndpointManager.Remove<PermaSpike.hook_Init>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike).GetMethod("Init", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                |(global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
            }
        }
        
        /// <summary>
        /// Hooks AssignItemModels, matched the same way as Init: instance, either visibility, no
        /// parameters.
        /// </summary>
        public static event PermaSpike.hook_AssignItemModels AssignItemModels {
            add {
                HookEndpointManager.Add<PermaSpike.hook_AssignItemModels>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike).GetMethod("AssignItemModels", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                |(global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
            }
            // Uses the same lookup as add, so removal targets exactly the method that was hooked.
            remove {
                HookEndpointManager.Remove<PermaSpike.hook_AssignItemModels>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike).GetMethod("AssignItemModels", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                |(global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
            }
        }

        /// <summary>
        /// Hooks PopulateItemDisplayRules and selects by exact parameter list the overload that
        /// takes one R2API.ItemDisplayRuleDict. An overload with any other parameter list would not
        /// match.
        /// </summary>
        public static event PermaSpike.hook_PopulateItemDisplayRules PopulateItemDisplayRules {
            // This is the only lookup in the file that names a parameter type; every other lookup
            // passes an empty Type array.
            add {
                HookEndpointManager.Add<PermaSpike.hook_PopulateItemDisplayRules>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike).GetMethod("PopulateItemDisplayRules", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                |(global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[] {
                        typeof(R2API.ItemDisplayRuleDict)}, null))), value);
            }
            // Uses the same one-parameter lookup as add, so add and remove always resolve the same
            // overload.
            remove {
                HookEndpointManager.Remove<PermaSpike.hook_PopulateItemDisplayRules>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike).GetMethod("PopulateItemDisplayRules", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                |(global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[] {
                        typeof(R2API.ItemDisplayRuleDict)}, null))), value);
            }
        }

        /// <summary>
        /// Call shape of the original constructor body: it takes only the instance being built.
        /// EditorBrowsable(Never) hides this delegate, like every delegate here, from editor
        /// completion lists.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.PermaSpike self);
        
        /// <summary>
        /// A handler receives orig and self. Calling orig(self) runs the original constructor body;
        /// returning without calling it skips that body entirely.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(PermaSpike.orig_ctor orig, global::DralaTo.Content.PermaSpike self);

        /// <summary>
        /// Call shape of the original Init: instance only, no return value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.PermaSpike self);
        
        /// <summary>
        /// Code placed before orig(self) runs ahead of Init's original body, and code after it runs
        /// once that body has returned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(PermaSpike.orig_Init orig, global::DralaTo.Content.PermaSpike self);

        /// <summary>
        /// Call shape of the original AssignItemModels: instance only, no return value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(global::DralaTo.Content.PermaSpike self);
        
        /// <summary>
        /// The handler form of orig_AssignItemModels. It follows the same pattern as hook_Init,
        /// with orig first and self second.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(PermaSpike.orig_AssignItemModels orig, global::DralaTo.Content.PermaSpike self);

        /// <summary>
        /// The dictionary is typed object here, although the lookup matches a parameter of type
        /// R2API.ItemDisplayRuleDict. A handler must cast itemDisplayRuleDict before it can use any
        /// of its members.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.PermaSpike self, object itemDisplayRuleDict);

        /// <summary>
        /// Arguments arrive as orig, self, then the dictionary. When forwarding, pass the
        /// dictionary to orig as a value of the ItemDisplayRuleDict type, since that is what the
        /// original method declares.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(PermaSpike.orig_PopulateItemDisplayRules orig, global::DralaTo.Content.PermaSpike self, object itemDisplayRuleDict);

        /// <summary>
        /// Unlike the other orig delegates, this one has no parameters and no self argument.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        
        /// <summary>
        /// The handler form of orig_cctor: it receives only orig, with no instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(PermaSpike.orig_cctor orig);

        /// <summary>
        /// Hooks for the nested type DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer: its
        /// parameterless constructor, FixedUpdate and FireSingle. Each is found with the same
        /// instance, either-visibility, no-parameter lookup.
        /// </summary>
        public static class PermaSpikeBehaviourServer {

            /// <summary>
            /// Hooks the nested type's parameterless instance constructor. The handler's self is a
            /// PermaSpikeBehaviourServer, not the outer PermaSpike.
            /// </summary>
            public static event PermaSpike.PermaSpikeBehaviourServer.hook_ctor ctor {
                add {
                    HookEndpointManager.Add<PermaSpike.PermaSpikeBehaviourServer.hook_ctor>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer).GetConstructor(((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Resolves the same constructor as add and removes the given handler.
                remove {
                    HookEndpointManager.Remove<PermaSpike.PermaSpikeBehaviourServer.hook_ctor>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer).GetConstructor(((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// FixedUpdate is matched only in its parameterless form, like the other methods of
            /// this nested type.
            /// </summary>
            public static event PermaSpike.PermaSpikeBehaviourServer.hook_FixedUpdate FixedUpdate {
                add {
                    HookEndpointManager.Add<PermaSpike.PermaSpikeBehaviourServer.hook_FixedUpdate>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer).GetMethod("FixedUpdate", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Remove must get the same delegate instance that was passed to add.
                remove {
                    HookEndpointManager.Remove<PermaSpike.PermaSpikeBehaviourServer.hook_FixedUpdate>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer).GetMethod("FixedUpdate", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// Hooks FireSingle. orig_FireSingle takes only self and returns void, so a handler can
            /// call orig zero, one or several times per call, and each call runs the whole original
            /// body again.
            /// </summary>
            public static event PermaSpike.PermaSpikeBehaviourServer.hook_FireSingle FireSingle {
                add {
                    HookEndpointManager.Add<PermaSpike.PermaSpikeBehaviourServer.hook_FireSingle>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer).GetMethod("FireSingle", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Uses the same lookup as add, then removes the given handler from FireSingle.
                remove {
                    HookEndpointManager.Remove<PermaSpike.PermaSpikeBehaviourServer.hook_FireSingle>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer).GetMethod("FireSingle", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// A parameterless delegate with no instance, declared again here for the nested type.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_cctor();

            /// <summary>
            /// The handler form of this nested type's orig_cctor; it receives only orig.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_cctor(PermaSpike.PermaSpikeBehaviourServer.orig_cctor orig);

            /// <summary>
            /// Constructor call shape for this nested type. self is typed to the nested class, so
            /// handlers can reach its members without a cast.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer self);

            /// <summary>
            /// Calling orig(self) completes the original construction; code after that call sees
            /// the object as the original constructor left it.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(PermaSpike.PermaSpikeBehaviourServer.orig_ctor orig, global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer self);

            /// <summary>
            /// Call shape of this nested type's FixedUpdate: instance only, no return value.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer self);

            /// <summary>
            /// This delegate type is distinct from PermaSpikeDotZone.hook_FixedUpdate, so a handler
            /// must be declared against this exact nested type's delegate.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(PermaSpike.PermaSpikeBehaviourServer.orig_FixedUpdate orig, global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer self);

            /// <summary>
            /// Call shape of FireSingle: instance only, no arguments and no result.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_FireSingle(global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer self);

            /// <summary>
            /// Wraps FireSingle. Any state the handler wants to change before the original runs
            /// must be set on self before calling orig.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_FireSingle(PermaSpike.PermaSpikeBehaviourServer.orig_FireSingle orig, global::DralaTo.Content.PermaSpike.PermaSpikeBehaviourServer self);
        }

        /// <summary>
        /// Hooks for the nested type PermaSpikeDotZone. Only its parameterless constructor and
        /// FixedUpdate are exposed.
        /// </summary>
        public static class PermaSpikeDotZone {
            
            /// <summary>
            /// Finds PermaSpikeDotZone's zero-argument instance constructor with the same flags
            /// used throughout the file.
            /// </summary>
            public static event PermaSpike.PermaSpikeDotZone.hook_ctor ctor {
                add {
                    HookEndpointManager.Add<PermaSpike.PermaSpikeDotZone.hook_ctor>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeDotZone).GetConstructor(((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Resolves the same constructor as add and removes the handler from it.
                remove {
                    HookEndpointManager.Remove<PermaSpike.PermaSpikeDotZone.hook_ctor>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeDotZone).GetConstructor(((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// Hooks this nested type's parameterless FixedUpdate. It is separate from
            /// PermaSpikeBehaviourServer.FixedUpdate, so subscribing here leaves the other one
            /// unhooked.
            /// </summary>
            public static event PermaSpike.PermaSpikeDotZone.hook_FixedUpdate FixedUpdate {
                add {
                    HookEndpointManager.Add<PermaSpike.PermaSpikeDotZone.hook_FixedUpdate>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeDotZone).GetMethod("FixedUpdate", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Repeats add's lookup and then removes the handler.
                remove {
                    HookEndpointManager.Remove<PermaSpike.PermaSpikeDotZone.hook_FixedUpdate>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.PermaSpikeDotZone).GetMethod("FixedUpdate", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// Constructor call shape: the PermaSpikeDotZone instance being built, nothing else.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PermaSpike.PermaSpikeDotZone self);

            /// <summary>
            /// The handler gets orig and self. Not calling orig leaves the original constructor
            /// body unrun.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(PermaSpike.PermaSpikeDotZone.orig_ctor orig, global::DralaTo.Content.PermaSpike.PermaSpikeDotZone self);

            /// <summary>
            /// Call shape of PermaSpikeDotZone.FixedUpdate: instance only, no return value.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.PermaSpike.PermaSpikeDotZone self);

            /// <summary>
            /// Handler form for PermaSpikeDotZone.FixedUpdate. Because self has this type, handlers
            /// can read its members directly around the orig call.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(PermaSpike.PermaSpikeDotZone.orig_FixedUpdate orig, global::DralaTo.Content.PermaSpike.PermaSpikeDotZone self);
        }

        /// <summary>
        /// Hooks for the nested type InstantiatePermaSpikeVisual: its constructor, Start, Update
        /// and OnDestroy. All of them are found with an empty parameter list.
        /// </summary>
        public static class InstantiatePermaSpikeVisual {

            /// <summary>
            /// Hooks InstantiatePermaSpikeVisual's parameterless instance constructor.
            /// </summary>
            public static event PermaSpike.InstantiatePermaSpikeVisual.hook_ctor ctor {
                add {
                    HookEndpointManager.Add<PermaSpike.InstantiatePermaSpikeVisual.hook_ctor>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual).GetConstructor(((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Resolves the same constructor and removes the handler.
                remove {
                    HookEndpointManager.Remove<PermaSpike.InstantiatePermaSpikeVisual.hook_ctor>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual).GetConstructor(((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// Hooks Start, matched with no parameters, as an instance method of either visibility.
            /// </summary>
            public static event PermaSpike.InstantiatePermaSpikeVisual.hook_Start Start {
                add {
                    HookEndpointManager.Add<PermaSpike.InstantiatePermaSpikeVisual.hook_Start>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual).GetMethod("Start", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Uses the same Start lookup as add, then removes the handler.
                remove {
                    HookEndpointManager.Remove<PermaSpike.InstantiatePermaSpikeVisual.hook_Start>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual).GetMethod("Start", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// Hooks Update, matched with no parameters. A handler added here runs on every call to
            /// Update, so work inside it is repeated with each call.
            /// </summary>
            public static event PermaSpike.InstantiatePermaSpikeVisual.hook_Update Update {
                add {
                    HookEndpointManager.Add<PermaSpike.InstantiatePermaSpikeVisual.hook_Update>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual).GetMethod("Update", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Uses the same Update lookup as add, then removes the handler.
                remove {
                    HookEndpointManager.Remove<PermaSpike.InstantiatePermaSpikeVisual.hook_Update>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual).GetMethod("Update", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// Hooks OnDestroy, matched with no parameters.
            /// </summary>
            public static event PermaSpike.InstantiatePermaSpikeVisual.hook_OnDestroy OnDestroy {
                add {
                    HookEndpointManager.Add<PermaSpike.InstantiatePermaSpikeVisual.hook_OnDestroy>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual).GetMethod("OnDestroy", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
                // Uses the same OnDestroy lookup as add, then removes the handler.
                remove {
                    HookEndpointManager.Remove<PermaSpike.InstantiatePermaSpikeVisual.hook_OnDestroy>(((global::System.Reflection.MethodBase)(typeof(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual).GetMethod("OnDestroy", ((global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic) 
                                    | (global::System.Reflection.BindingFlags.Instance)), null, new global::System.Type[0], null))), value);
                }
            }

            /// <summary>
            /// A parameterless delegate with no instance, declared for this nested type.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_cctor();

            /// <summary>
            /// The handler form of this nested type's orig_cctor; it receives only orig.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_cctor(PermaSpike.InstantiatePermaSpikeVisual.orig_cctor orig);

            /// <summary>
            /// Constructor call shape: the InstantiatePermaSpikeVisual instance being built.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual self);

            /// <summary>
            /// Calling orig(self) runs the original construction of the visual object.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(PermaSpike.InstantiatePermaSpikeVisual.orig_ctor orig, global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual self);

            /// <summary>
            /// Call shape of Start: instance only, no return value.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual self);

            /// <summary>
            /// Code before orig(self) runs ahead of the original Start body, and code after it runs
            /// once that body returns.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(PermaSpike.InstantiatePermaSpikeVisual.orig_Start orig, global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual self);

            /// <summary>
            /// Call shape of Update: instance only, no return value.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual self);

            /// <summary>
            /// Update's handler: skipping orig skips the original Update body for that call only,
            /// and the next call to Update reaches the handler again.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(PermaSpike.InstantiatePermaSpikeVisual.orig_Update orig, global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual self);

            /// <summary>
            /// Call shape of OnDestroy: instance only, no return value.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnDestroy(global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual self);

            /// <summary>
            /// OnDestroy's handler. Whatever the original OnDestroy body does is left undone if
            /// orig is not called.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnDestroy(PermaSpike.InstantiatePermaSpikeVisual.orig_OnDestroy orig, global::DralaTo.Content.PermaSpike.InstantiatePermaSpikeVisual self);
        }
    }
}

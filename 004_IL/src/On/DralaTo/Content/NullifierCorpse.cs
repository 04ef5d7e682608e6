/*
 * Lets other code wrap methods and constructors of NullifierCorpse and two of its nested types at
 * run time, through MonoMod's HookEndpointManager. Each target gets a pair of delegates: orig_X
 * matches the target's own signature with the instance first, and hook_X takes an orig_X plus the
 * same arguments, so a handler can run code before or after the target or replace it. A static
 * event per target turns += into HookEndpointManager.Add and -= into HookEndpointManager.Remove.
 * Each accessor finds the target by reflection on its name, binding flags and exact parameter
 * types. Nothing is stored in these classes; whatever is registered is held by
 * HookEndpointManager.
 */
namespace On.DralaTo.Content {
    /// <summary>
    /// The nested static classes mirror the target's nested types, so hooks for
    /// VoidSingularityBehaviour and SingularityBombState sit under their own names. Members
    /// declared directly in this class hook NullifierCorpse itself.
    /// </summary>
    public static class NullifierCorpse {
        /// <summary>
        /// Hook points for the nested VoidSingularityBehaviour type: its Awake, its OnUse and its
        /// parameterless constructor.
        /// </summary>
        public static class VoidSingularityBehaviour {
            #pragma warning disable CS0169, CS0649, CS0414, CS0618, CS0067, CA1416

            /// <summary>
            /// Signature of Awake's own body: an instance method with no parameters, so the only
            /// argument is the instance it runs on. The EditorBrowsable Advanced attribute only
            /// affects whether editors list the member for completion; it does not change
            /// behaviour.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void orig_Awake(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour self);
            /// <summary>
            /// A handler receives orig and self. Calling orig(self) runs Awake's own body, along
            /// with any hooks registered before this one; not calling it skips that body for this
            /// call.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void hook_Awake(global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.orig_Awake orig, global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour self);
            /// <summary>
            /// Unsubscribe with the same delegate instance that was added. A new lambda with an
            /// identical body is a different delegate and will not match.
            /// </summary>
            public static event hook_Awake Awake {
                add {
                    // The empty Type array limits the lookup to an overload with no parameters.
                    // The flags cover public and non-public instance methods, so a private Awake
                    // is found but a static one is not.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Awake>(
                        typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetMethod("Awake", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
                // Repeats the add accessor's reflection lookup, so that Remove is keyed to the
                // same method the handler was added to.
                remove {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Awake>(
                        typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetMethod("Awake", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
            }

            /// <summary>
            /// OnUse takes a RoR2 Interactor, so the orig delegate carries it after the instance.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void orig_OnUse(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour self, global::RoR2.Interactor interactor);
            /// <summary>
            /// A handler gets orig, self and interactor, and keeps the normal OnUse behaviour by
            /// calling orig(self, interactor). It may pass a different Interactor instead, and the
            /// target then sees that one.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void hook_OnUse(global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.orig_OnUse orig, global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour self, global::RoR2.Interactor interactor);
            /// <summary>
            /// Same add/remove pattern as Awake, but keyed to OnUse(Interactor).
            /// </summary>
            public static event hook_OnUse OnUse {
                add {
                    // For example, with the array { typeof(Interactor) } an instance method
                    // OnUse(Interactor) matches. An OnUse with no parameters, or with an extra
                    // parameter, would not be chosen.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnUse>(
                        typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetMethod("OnUse", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::RoR2.Interactor) }, null), value
                    );
                }
                // Must use the same parameter array as the add accessor, so that it resolves to
                // the overload the handler was registered on.
                remove {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnUse>(
                        typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetMethod("OnUse", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::RoR2.Interactor) }, null), value
                    );
                }
            }

            /// <summary>
            /// The constructor is hooked like an instance method whose only argument is the object
            /// being built.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void orig_ctor(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour self);
            /// <summary>
            /// Field initializers and the base constructor call run inside the constructor body. A
            /// handler that skips orig(self) therefore leaves the object without them, and code
            /// placed after the orig call sees the object fully constructed.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void hook_ctor(global::On.DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour.orig_ctor orig, global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour self);
            /// <summary>
            /// Named ctor because a constructor has no callable name; subscribing and unsubscribing
            /// work the same way as for ordinary methods.
            /// </summary>
            public static event hook_ctor ctor {
                add {
                    // GetConstructor with an empty Type array picks the parameterless instance
                    // constructor. Constructors that take arguments are not reached through this
                    // event.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(
                        typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
                remove {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(
                        typeof(global::DralaTo.Content.NullifierCorpse.VoidSingularityBehaviour).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
            }

            #pragma warning restore
        }

        /// <summary>
        /// Hook points for the nested SingularityBombState type: its static constructor signature,
        /// its parameterless instance constructor, and OnEnter, FixedUpdate and FireVoidBombServer.
        /// </summary>
        public static class SingularityBombState {
            #pragma warning disable CS0169, CS0649, CS0414, CS0618, CS0067, CA1416

            /// <summary>
            /// A static constructor has no instance, so this signature takes no arguments at all.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void orig_cctor();
            /// <summary>
            /// Only orig is passed, since there is neither an instance nor an argument. No event in
            /// this class takes this delegate type.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void hook_cctor(global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.orig_cctor orig);

            /// <summary>
            /// Instance constructor signature: just the SingularityBombState being built.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void orig_ctor(global::DralaTo.Content.NullifierCorpse.SingularityBombState self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void hook_ctor(global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.orig_ctor orig, global::DralaTo.Content.NullifierCorpse.SingularityBombState self);
            /// <summary>
            /// As with the other constructor hooks, a handler should call orig(self) before reading
            /// fields that the constructor sets.
            /// </summary>
            public static event hook_ctor ctor {
                add {
                    // Uses GetConstructor rather than GetMethod, because GetMethod does not return
                    // constructors.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(
                        typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
                remove {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(
                        typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
            }

            /// <summary>
            /// OnEnter takes no arguments beyond the instance.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void orig_OnEnter(global::DralaTo.Content.NullifierCorpse.SingularityBombState self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void hook_OnEnter(global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.orig_OnEnter orig, global::DralaTo.Content.NullifierCorpse.SingularityBombState self);
            /// <summary>
            /// Calling orig(self) inside the handler runs OnEnter's body at that point. Code before
            /// the call sees state from before OnEnter, and code after it sees the result.
            /// </summary>
            public static event hook_OnEnter OnEnter {
                add {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>(
                        typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("OnEnter", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
                remove {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>(
                        typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("OnEnter", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
            }

            /// <summary>
            /// FixedUpdate also takes only the instance.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.NullifierCorpse.SingularityBombState self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void hook_FixedUpdate(global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.orig_FixedUpdate orig, global::DralaTo.Content.NullifierCorpse.SingularityBombState self);
            /// <summary>
            /// A handler registered here runs on every call to FixedUpdate, so any work placed in
            /// it is added to each of those calls.
            /// </summary>
            public static event hook_FixedUpdate FixedUpdate {
                add {
                    // Looked up as a parameterless instance method, public or not.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>(
                        typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
                remove {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>(
                        typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
            }

            /// <summary>
            /// FireVoidBombServer takes no arguments beyond the instance, so orig is invoked as
            /// orig(self).
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void orig_FireVoidBombServer(global::DralaTo.Content.NullifierCorpse.SingularityBombState self);
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            public delegate void hook_FireVoidBombServer(global::On.DralaTo.Content.NullifierCorpse.SingularityBombState.orig_FireVoidBombServer orig, global::DralaTo.Content.NullifierCorpse.SingularityBombState self);
            /// <summary>
            /// Wraps FireVoidBombServer. A handler that returns without calling orig means the
            /// method's body does not run for that call.
            /// </summary>
            public static event hook_FireVoidBombServer FireVoidBombServer {
                add {
                    // The empty Type array again asks for the overload with no parameters.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FireVoidBombServer>(
                        typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("FireVoidBombServer", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
                remove {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FireVoidBombServer>(
                        typeof(global::DralaTo.Content.NullifierCorpse.SingularityBombState).GetMethod("FireVoidBombServer", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                    );
                }
            }

            #pragma warning restore
        }

        #pragma warning disable CS0169, CS0649, CS0414, CS0618, CS0067, CA1416

        /// <summary>
        /// Hooks on NullifierCorpse itself start here. They cover its parameterless constructor and
        /// the instance methods ModifySpawnCard, ModifyDirectorCardAndAddInteractable, SetHooks and
        /// AssignPrefab, each taking nothing beyond self.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_ctor(global::DralaTo.Content.NullifierCorpse self);
        /// <summary>
        /// The handler shape matches the nested constructor hooks: orig plus the instance under
        /// construction.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_ctor(global::On.DralaTo.Content.NullifierCorpse.orig_ctor orig, global::DralaTo.Content.NullifierCorpse self);
        /// <summary>
        /// Calling orig(self) first gives the handler an object whose initializers have run.
        /// </summary>
        public static event hook_ctor ctor {
            add {
                // Resolves the parameterless instance constructor of NullifierCorpse, whether
                // public or not.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
        }

        /// <summary>
        /// ModifySpawnCard is an instance method with no parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_ModifySpawnCard(global::DralaTo.Content.NullifierCorpse self);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_ModifySpawnCard(global::On.DralaTo.Content.NullifierCorpse.orig_ModifySpawnCard orig, global::DralaTo.Content.NullifierCorpse self);
        /// <summary>
        /// Subscribing wraps ModifySpawnCard, and handlers chain through orig in the order
        /// HookEndpointManager applies them.
        /// </summary>
        public static event hook_ModifySpawnCard ModifySpawnCard {
            add {
                // Lookup by name with no parameter types, over both public and non-public instance
                // methods.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ModifySpawnCard>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("ModifySpawnCard", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ModifySpawnCard>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("ModifySpawnCard", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
        }

        /// <summary>
        /// ModifyDirectorCardAndAddInteractable is likewise parameterless apart from the instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_ModifyDirectorCardAndAddInteractable(global::DralaTo.Content.NullifierCorpse self);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_ModifyDirectorCardAndAddInteractable(global::On.DralaTo.Content.NullifierCorpse.orig_ModifyDirectorCardAndAddInteractable orig, global::DralaTo.Content.NullifierCorpse self);
        /// <summary>
        /// A handler can run code on either side of orig(self) to act before or after this method's
        /// body.
        /// </summary>
        public static event hook_ModifyDirectorCardAndAddInteractable ModifyDirectorCardAndAddInteractable {
            add {
                // The name string must match the target method exactly, because reflection looks
                // it up by name.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ModifyDirectorCardAndAddInteractable>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("ModifyDirectorCardAndAddInteractable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ModifyDirectorCardAndAddInteractable>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("ModifyDirectorCardAndAddInteractable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
        }

        /// <summary>
        /// The hooked method here is itself named SetHooks. It is a parameterless instance method
        /// like the others.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_SetHooks(global::DralaTo.Content.NullifierCorpse self);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_SetHooks(global::On.DralaTo.Content.NullifierCorpse.orig_SetHooks orig, global::DralaTo.Content.NullifierCorpse self);
        /// <summary>
        /// Subscribing wraps NullifierCorpse.SetHooks. This event only installs a handler around
        /// that method and does not register anything else by itself.
        /// </summary>
        public static event hook_SetHooks SetHooks {
            add {
                // Same reflection lookup as the other parameterless instance methods.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_SetHooks>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("SetHooks", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_SetHooks>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("SetHooks", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
        }

        /// <summary>
        /// AssignPrefab takes no arguments beyond the instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void orig_AssignPrefab(global::DralaTo.Content.NullifierCorpse self);
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public delegate void hook_AssignPrefab(global::On.DralaTo.Content.NullifierCorpse.orig_AssignPrefab orig, global::DralaTo.Content.NullifierCorpse self);
        /// <summary>
        /// Wraps AssignPrefab; the handler decides whether and when orig(self) runs.
        /// </summary>
        public static event hook_AssignPrefab AssignPrefab {
            add {
                // Found by name among public and non-public instance methods that have no
                // parameters.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_AssignPrefab>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("AssignPrefab", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
            remove {
                // Removal repeats the lookup, so it targets the same AssignPrefab method that the
                // add accessor hooked.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_AssignPrefab>(
                    typeof(global::DralaTo.Content.NullifierCorpse).GetMethod("AssignPrefab", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), value
                );
            }
        }

        #pragma warning restore
    }
}

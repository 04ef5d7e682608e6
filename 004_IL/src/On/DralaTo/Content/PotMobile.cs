/*
 * Lets other code detour the methods and constructors of DralaTo.Content.PotMobile and of its
 * nested types EnableJetsFromSpeed, InstantiatePotMobileDamageTrail and PotMobileDamageTrail by
 * subscribing to static events. Each event's add and remove accessors find the target member
 * through reflection, matching its name, instance members of any visibility, and its parameter
 * types. They then pass that member and the subscriber's delegate to MonoMod's
 * HookEndpointManager. A subscriber follows a hook_ delegate shape: it receives an orig_ delegate
 * for the hooked body, the instance, and any arguments, and decides whether and when to call orig.
 * These classes keep no state of their own, so every registration is held by HookEndpointManager.
 */
#pragma warning disable CS0108 // hides inherited member
#pragma warning disable CS0114 // hides inherited member
#pragma warning disable CS0626 // orig_ method marked external and has no attributes on it.

namespace On.DralaTo.Content {
    /// <summary>
    /// Mirrors global::DralaTo.Content.PotMobile with an event for each hookable member, a nested
    /// static class for each nested type, and a hook_/orig_ delegate pair for each member. Inside
    /// namespace On.DralaTo.Content, an unqualified DralaTo or PotMobile would bind to the On names
    /// first. That is why every reference to the target type is written with global::.
    /// </summary>
    public static class PotMobile {
        /// <summary>
        /// Subscribing with += detours PotMobile.ModifySpawnCard. The handler then runs in place of
        /// the method, and the original body runs only if the handler invokes orig. Unsubscribing
        /// with -= detaches that handler again.
        /// </summary>
        public static event hook_ModifySpawnCard ModifySpawnCard {
            // Passing Type.EmptyTypes matches only a parameterless ModifySpawnCard.
            // BindingFlags.Instance without Static means a static method of that name is not
            // found, and NonPublic lets a private method be hooked as well as a public one.
            add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ModifySpawnCard>(typeof(global::DralaTo.Content.PotMobile).GetMethod("ModifySpawnCard", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            // Removal repeats the same reflection lookup, so it must name the same member, flags
            // and parameter types as the add accessor. Unsubscribe with the same delegate instance
            // that was subscribed, so the registration can be matched.
            remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ModifySpawnCard>(typeof(global::DralaTo.Content.PotMobile).GetMethod("ModifySpawnCard", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
        }
        
        /// <summary>
        /// Same pattern for ModifyDirectorCardAndAddInteractable, a parameterless instance method.
        /// The handler receives orig and the PotMobile instance whose method was called.
        /// </summary>
        public static event hook_ModifyDirectorCardAndAddInteractable ModifyDirectorCardAndAddInteractable {
            add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ModifyDirectorCardAndAddInteractable>(typeof(global::DralaTo.Content.PotMobile).GetMethod("ModifyDirectorCardAndAddInteractable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ModifyDirectorCardAndAddInteractable>(typeof(global::DralaTo.Content.PotMobile).GetMethod("ModifyDirectorCardAndAddInteractable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
        }
        
        /// <summary>
        /// Hooks SetHooks itself. A handler here can run code before or after the target's SetHooks
        /// body, or skip that body entirely by never calling orig(self).
        /// </summary>
        public static event hook_SetHooks SetHooks {
            add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_SetHooks>(typeof(global::DralaTo.Content.PotMobile).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_SetHooks>(typeof(global::DralaTo.Content.PotMobile).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
        }
        
        /// <summary>
        /// AssignPrefab is resolved the same way: by name, as an instance member of any visibility,
        /// with no parameters.
        /// </summary>
        public static event hook_AssignPrefab AssignPrefab {
            add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_AssignPrefab>(typeof(global::DralaTo.Content.PotMobile).GetMethod("AssignPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_AssignPrefab>(typeof(global::DralaTo.Content.PotMobile).GetMethod("AssignPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
        }
        
        /// <summary>
        /// Detours the PotMobile constructor. GetConstructor with Type.EmptyTypes selects only the
        /// parameterless instance constructor, so constructors that take arguments are not reached
        /// through this event. Field initializers and the base constructor call belong to the
        /// constructor body, so they run inside orig. Fields read before calling orig may still
        /// hold default values.
        /// </summary>
        public static event hook_ctor ctor {
            // GetConstructor takes no name; it selects by binding flags and the parameter type
            // array alone, so the empty array is what picks the single parameterless constructor.
            add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PotMobile).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PotMobile).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
        }
        
        /// <summary>
        /// Hooks for the nested type PotMobile.EnableJetsFromSpeed. This static class is nested
        /// inside PotMobile the same way the target type is, so the path
        /// On.DralaTo.Content.PotMobile.EnableJetsFromSpeed.Start leads to that type's Start.
        /// </summary>
        public static class EnableJetsFromSpeed {
            /// <summary>
            /// typeof names EnableJetsFromSpeed here, so this resolves that type's own FixedUpdate.
            /// The same method name under InstantiatePotMobileDamageTrail or PotMobileDamageTrail
            /// is a separate event, with its own delegate type and its own target.
            /// </summary>
            public static event hook_FixedUpdate FixedUpdate {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }
            
            /// <summary>
            /// Start on EnableJetsFromSpeed, matched as a parameterless instance method of any
            /// visibility.
            /// </summary>
            public static event hook_Start Start {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Start>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Start>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }

            /// <summary>
            /// Inside this class, the name hook_ctor binds to EnableJetsFromSpeed.hook_ctor, not to
            /// PotMobile.hook_ctor. The two delegate types are distinct, so a handler written for
            /// the outer constructor cannot be subscribed here.
            /// </summary>
            public static event hook_ctor ctor {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }
            
            /// <summary>
            /// A FixedUpdate handler receives orig and self. Calling orig(self) runs the hooked
            /// body, or the next attached handler when several are subscribed. Here self is the
            /// EnableJetsFromSpeed instance whose method was called.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.PotMobile.EnableJetsFromSpeed self);
            
            /// <summary>
            /// Handler shape for Start, with the same orig-then-self order as the other
            /// parameterless hooks.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::DralaTo.Content.PotMobile.EnableJetsFromSpeed self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobile.EnableJetsFromSpeed self);
            
            /// <summary>
            /// Each orig_ delegate takes the instance as its first parameter because it stands for
            /// an instance method. Forward with orig(self) to run the body being detoured.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_Start(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PotMobile.EnableJetsFromSpeed self);
        }
        
        /// <summary>
        /// Hooks for the nested type InstantiatePotMobileDamageTrail. Besides the Start,
        /// FixedUpdate and constructor events that EnableJetsFromSpeed also has, it adds OnDestroy,
        /// and every event resolves against InstantiatePotMobileDamageTrail.
        /// </summary>
        public static class InstantiatePotMobileDamageTrail {
            /// <summary>
            /// FixedUpdate here is a different target from EnableJetsFromSpeed.FixedUpdate even
            /// though the accessor text differs only in the typeof.
            /// </summary>
            public static event hook_FixedUpdate FixedUpdate {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }

            /// <summary>
            /// A handler that omits orig(self) stops the original OnDestroy body from running for
            /// that instance. Anything that body would release or remove is then left to the
            /// handler.
            /// </summary>
            public static event hook_OnDestroy OnDestroy {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnDestroy>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("OnDestroy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnDestroy>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("OnDestroy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }

            /// <summary>
            /// Start on InstantiatePotMobileDamageTrail, resolved as a parameterless instance
            /// method.
            /// </summary>
            public static event hook_Start Start {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Start>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Start>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }
            
            /// <summary>
            /// Parameterless constructor of InstantiatePotMobileDamageTrail. Its initializers run
            /// inside orig, as with PotMobile's constructor.
            /// </summary>
            public static event hook_ctor ctor {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }
            
            /// <summary>
            /// The FixedUpdate handler shape here differs from EnableJetsFromSpeed.hook_FixedUpdate
            /// only in the type of self. Because of that, the two handlers are not interchangeable.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail self);
            
            /// <summary>
            /// OnDestroy handler: orig, then the instance being torn down.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnDestroy(orig_OnDestroy orig, global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail self);
            
            /// <summary>
            /// orig_FixedUpdate for this nested type; call it as orig(self) inside the handler.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail self);
            
            /// <summary>
            /// orig_OnDestroy runs the original teardown body for self.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnDestroy(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_Start(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail self);

            /// <summary>
            /// orig_ctor runs the original constructor body, including field initializers, on the
            /// object passed as self.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PotMobile.InstantiatePotMobileDamageTrail self);
        }
        
        /// <summary>
        /// Hooks for the nested type PotMobileDamageTrail. These cover its lifecycle methods
        /// (Awake, Start, FixedUpdate, OnDrawGizmos), the constructor, and its trail methods
        /// UpdateTrail, DoDamage, UpdateLineRenderer, AddPoint and RemovePoint. Methods with
        /// parameters carry those parameters through both delegates after self, in the target's
        /// order.
        /// </summary>
        public static class PotMobileDamageTrail {
            /// <summary>
            /// Awake on PotMobileDamageTrail, matched as a parameterless instance method of any
            /// visibility.
            /// </summary>
            public static event hook_Awake Awake {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Awake>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Awake>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }
            
            public static event hook_Start Start {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Start>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Start>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }

            /// <summary>
            /// FixedUpdate of PotMobileDamageTrail; a handler attached here affects every call to
            /// that method, on every instance.
            /// </summary>
            public static event hook_FixedUpdate FixedUpdate {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }
            
            /// <summary>
            /// The lookup passes new Type[] { typeof(bool) }, so only an UpdateTrail overload
            /// taking exactly one bool matches. If no method has that name and parameter list,
            /// GetMethod returns null instead of a MethodInfo.
            /// </summary>
            public static event hook_UpdateTrail UpdateTrail {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_UpdateTrail>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("UpdateTrail", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
                            typeof(global::System.Boolean)
                        }, null), value);
                // The remove accessor builds its own Type array. That array must list the same
                // parameter types as the add accessor, or the two accessors resolve different
                // members.
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_UpdateTrail>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("UpdateTrail", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
                            typeof(global::System.Boolean)
                        }, null), value);
            }

            /// <summary>
            /// DoDamage takes no parameters, so anything the handler wants to change must be read
            /// from or written to self before or after calling orig.
            /// </summary>
            public static event hook_DoDamage DoDamage {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_DoDamage>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("DoDamage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_DoDamage>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("DoDamage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }
            
            /// <summary>
            /// UpdateLineRenderer is matched by a single UnityEngine.LineRenderer parameter. The
            /// handler receives that renderer as lineRenderer and passes it, or another one, on to
            /// orig.
            /// </summary>
            public static event hook_UpdateLineRenderer UpdateLineRenderer {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_UpdateLineRenderer>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("UpdateLineRenderer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
                            typeof(global::UnityEngine.LineRenderer)
                        }, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_UpdateLineRenderer>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("UpdateLineRenderer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
                            typeof(global::UnityEngine.LineRenderer)
                        }, null), value);
            }
            
            /// <summary>
            /// AddPoint, a parameterless instance method, is resolved with Type.EmptyTypes like the
            /// lifecycle methods.
            /// </summary>
            public static event hook_AddPoint AddPoint {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_AddPoint>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("AddPoint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_AddPoint>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("AddPoint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }

            /// <summary>
            /// RemovePoint is matched by one Int32 parameter. The handler sees pointIndex before
            /// the original body does and can forward a different index. Nothing at this layer
            /// checks the index against any range.
            /// </summary>
            public static event hook_RemovePoint RemovePoint {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_RemovePoint>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("RemovePoint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
                            typeof(global::System.Int32)
                        }, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_RemovePoint>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("RemovePoint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
                            typeof(global::System.Int32)
                        }, null), value);
            }
            
            /// <summary>
            /// OnDrawGizmos, resolved as a parameterless instance method. A handler that skips orig
            /// suppresses whatever that body draws.
            /// </summary>
            public static event hook_OnDrawGizmos OnDrawGizmos {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnDrawGizmos>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("OnDrawGizmos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnDrawGizmos>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetMethod("OnDrawGizmos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }

            /// <summary>
            /// Parameterless constructor of PotMobileDamageTrail. Overloads with arguments are not
            /// selected by the empty Type array.
            /// </summary>
            public static event hook_ctor ctor {
                add => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
                remove => MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PotMobile.PotMobileDamageTrail).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null), value);
            }
            
            /// <summary>
            /// The handler delegates here are listed alphabetically, so a hook_ delegate is
            /// separated from its orig_ partner. Pair them by the suffix after the underscore.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_AddPoint(orig_AddPoint orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_Awake(orig_Awake orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            /// <summary>
            /// DoDamage handler: orig plus the trail instance. Skipping orig skips the original
            /// damage body for that call.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_DoDamage(orig_DoDamage orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnDrawGizmos(orig_OnDrawGizmos orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            /// <summary>
            /// Arguments arrive as orig, self, then pointIndex. orig_RemovePoint expects (self,
            /// pointIndex), so a pass-through handler calls orig(self, pointIndex).
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_RemovePoint(orig_RemovePoint orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self, global::System.Int32 pointIndex);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            /// <summary>
            /// UpdateLineRenderer handler: the renderer argument follows self. For example,
            /// orig(self, lineRenderer) forwards the call unchanged.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_UpdateLineRenderer(orig_UpdateLineRenderer orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self, global::UnityEngine.LineRenderer lineRenderer);
            
            /// <summary>
            /// UpdateTrail handler: addPoint is the bool that selected this overload. orig(self,
            /// addPoint) forwards it unchanged, and passing a different literal changes what the
            /// original body receives.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_UpdateTrail(orig_UpdateTrail orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self, global::System.Boolean addPoint);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_AddPoint(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_Awake(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_DoDamage(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnDrawGizmos(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            /// <summary>
            /// orig_RemovePoint mirrors the target's (Int32 pointIndex) signature, with the
            /// instance added in front.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_RemovePoint(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self, global::System.Int32 pointIndex);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_Start(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
            
            /// <summary>
            /// orig_UpdateLineRenderer takes the instance and then the LineRenderer, in the same
            /// order as the target's parameter.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_UpdateLineRenderer(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self, global::UnityEngine.LineRenderer lineRenderer);
            
            /// <summary>
            /// orig_UpdateTrail takes the instance and then the bool, so its parameter order
            /// matches the lookup's Type array after self.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_UpdateTrail(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self, global::System.Boolean addPoint);
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PotMobile.PotMobileDamageTrail self);
        }
        
        /// <summary>
        /// The delegates for PotMobile's own members sit at the end of the outer class. Each hook_
        /// name pairs with the orig_ name that has the same suffix.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_AssignPrefab(orig_AssignPrefab orig, global::DralaTo.Content.PotMobile self);
        
        /// <summary>
        /// ModifyDirectorCardAndAddInteractable handler: orig, then the PotMobile instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ModifyDirectorCardAndAddInteractable(orig_ModifyDirectorCardAndAddInteractable orig, global::DralaTo.Content.PotMobile self);
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ModifySpawnCard(orig_ModifySpawnCard orig, global::DralaTo.Content.PotMobile self);
        
        /// <summary>
        /// SetHooks handler: calling orig(self) runs the target's SetHooks body.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_SetHooks(orig_SetHooks orig, global::DralaTo.Content.PotMobile self);
        
        /// <summary>
        /// Shape for the static constructor. There is no instance, so hook_cctor receives only orig
        /// and orig_cctor takes no parameters at all.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);
        
        /// <summary>
        /// The outer PotMobile.hook_ctor, used by the ctor event declared near the top of this
        /// class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobile self);
        
        /// <summary>
        /// orig_AssignPrefab runs the original AssignPrefab body on self.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_AssignPrefab(global::DralaTo.Content.PotMobile self);
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ModifyDirectorCardAndAddInteractable(global::DralaTo.Content.PotMobile self);
        
        /// <summary>
        /// orig_ModifySpawnCard runs the original ModifySpawnCard body on self.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ModifySpawnCard(global::DralaTo.Content.PotMobile self);
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_SetHooks(global::DralaTo.Content.PotMobile self);
        
        /// <summary>
        /// orig_cctor runs the static constructor body and takes no arguments, because a type
        /// initializer has no instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        
        /// <summary>
        /// orig_ctor runs PotMobile's parameterless constructor body on the object passed as self.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.PotMobile self);
    }
}

#pragma warning restore CS0108 // hides inherited member
#pragma warning restore CS0114 // hides inherited member
#pragma warning restore CS0626 // orig_ method marked external and has no attributes on it.

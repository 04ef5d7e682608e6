/*
 * Lets other code attach and detach MonoMod runtime detours on members of
 * DralaTo.SpikestripBuffBehaviours and its nested SyncUpdateBuffBehaviour by using C# events.
 * Subscribing with += runs an event's add accessor. That accessor finds the target constructor or
 * method by reflection and passes it, with the handler, to HookEndpointManager.Add. Unsubscribing
 * with -= runs the remove accessor, which repeats the same lookup and calls
 * HookEndpointManager.Remove. Each hook_ delegate gets the matching orig_ delegate as its first
 * argument, so the handler decides whether the original body runs, when it runs and with which
 * arguments.
 */
namespace On.DralaTo {
    using __ComponentModelEditorBrowsable = global::System.ComponentModel.EditorBrowsableAttribute;
    using __ComponentModelEditorBrowsableState = global::System.ComponentModel.EditorBrowsableState;
    using global::System;
    using global::MonoMod.RuntimeDetour.HookGen;
    
    /// <summary>
    /// Mirrors the target type's name inside the On namespace, so callers write
    /// On.DralaTo.SpikestripBuffBehaviours.Init += handler. The class declares no fields, so the
    /// record of attached handlers is kept by HookEndpointManager and not here.
    /// </summary>
    public static class SpikestripBuffBehaviours {
        // hook_ctor
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.SpikestripBuffBehaviours self);
        /// <summary>
        /// Hooks the instance constructor that takes no arguments. The handler gets orig and the
        /// object being built as self. Calling orig(self) runs the original constructor body, and
        /// code placed before that call sees the fields before that body has set them.
        /// </summary>
        public static event hook_ctor ctor {
            add {
                // GetConstructor with an empty Type array matches only the parameterless
                // constructor. Public|NonPublic|Instance lets it match whatever its access level
                // is. If no such constructor exists, the lookup returns null.
                HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
            remove {
                // Remove must resolve the same member that add resolved, which is why the lookup
                // is repeated word for word. Keep a reference to the handler you subscribed and
                // pass that same delegate here.
                HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
            }
        }
        
        // hook_Init
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig);
        /// <summary>
        /// Init is static, found with the Static flag, so hook_Init has no self parameter. The
        /// handler receives only orig and calls orig() to run the original.
        /// </summary>
        public static event hook_Init Init {
            add {
                // The Static flag and the empty parameter array together mean that an instance
                // method named Init, or an Init overload that takes parameters, would not be
                // matched.
                HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { }, null), value);
            }
        }
        
        // hook_OnEnable
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void hook_OnEnable(orig_OnEnable orig, global::DralaTo.SpikestripBuffBehaviours self);
        /// <summary>
        /// OnEnable is a parameterless instance method, so the handler receives self and runs the
        /// original with orig(self). Work placed before that call happens before the original body,
        /// and work placed after it happens once that body is done.
        /// </summary>
        public static event hook_OnEnable OnEnable {
            add {
                HookEndpointManager.Add<hook_OnEnable>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_OnEnable>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }
        
        // hook_OnDisable
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void hook_OnDisable(orig_OnDisable orig, global::DralaTo.SpikestripBuffBehaviours self);
        /// <summary>
        /// OnDisable is hooked the same way as OnEnable: found with the Instance flag and an empty
        /// parameter array. A handler that does not call orig(self) stops the original body from
        /// running.
        /// </summary>
        public static event hook_OnDisable OnDisable {
            add {
                HookEndpointManager.Add<hook_OnDisable>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_OnDisable>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }
        
        // hook_RegisterBuffBehaviour
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void hook_RegisterBuffBehaviour(orig_RegisterBuffBehaviour orig, global::RoR2.BuffDef buffDef, global::System.Type behaviour, bool serverOnly);
        /// <summary>
        /// RegisterBuffBehaviour is static and takes a BuffDef, a behaviour Type and a serverOnly
        /// flag. A handler may replace any of these before passing them to orig, or return without
        /// calling orig so that the original body never runs for that call.
        /// </summary>
        public static event hook_RegisterBuffBehaviour RegisterBuffBehaviour {
            add {
                // The Type array must list BuffDef, Type, bool in the target's declared order. If
                // the target's signature changes, this array, hook_RegisterBuffBehaviour and
                // orig_RegisterBuffBehaviour all have to change together, or the lookup stops
                // matching.
                HookEndpointManager.Add<hook_RegisterBuffBehaviour>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("RegisterBuffBehaviour", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::RoR2.BuffDef), typeof(global::System.Type), typeof(bool) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_RegisterBuffBehaviour>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("RegisterBuffBehaviour", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::RoR2.BuffDef), typeof(global::System.Type), typeof(bool) }, null), value);
            }
        }
        
        // hook_CharacterBody_SetBuffCount
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void hook_CharacterBody_SetBuffCount(orig_CharacterBody_SetBuffCount orig, object p1, global::RoR2.CharacterBody self, global::RoR2.BuffIndex buffType, int newCount);
        /// <summary>
        /// The target CharacterBody_SetBuffCount is a static method whose first parameter is
        /// declared as On.RoR2.CharacterBody.orig_SetBuffCount, as the lookup below shows. The
        /// delegates here type that parameter as object, as p1. A handler that wants to call it
        /// must cast it to that delegate type, and passing it on to orig unchanged keeps the call
        /// chain intact.
        /// </summary>
        public static event hook_CharacterBody_SetBuffCount CharacterBody_SetBuffCount {
            add {
                // The lookup names On.RoR2.CharacterBody.orig_SetBuffCount instead of object
                // because GetMethod compares the declared parameter types exactly. Asking for
                // object here would find no method.
                HookEndpointManager.Add<hook_CharacterBody_SetBuffCount>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("CharacterBody_SetBuffCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::On.RoR2.CharacterBody.orig_SetBuffCount), typeof(global::RoR2.CharacterBody), typeof(global::RoR2.BuffIndex), typeof(int) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_CharacterBody_SetBuffCount>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("CharacterBody_SetBuffCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::On.RoR2.CharacterBody.orig_SetBuffCount), typeof(global::RoR2.CharacterBody), typeof(global::RoR2.BuffIndex), typeof(int) }, null), value);
            }
        }
        
        // hook_UpdateBuffBehaviour
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void hook_UpdateBuffBehaviour(orig_UpdateBuffBehaviour orig, global::RoR2.CharacterBody characterBody, global::DralaTo.SpikestripBuffBehaviours.BuffBehaviourPair behaviourPair, int stack);
        /// <summary>
        /// UpdateBuffBehaviour is static and takes the CharacterBody, a BuffBehaviourPair and a
        /// stack count. A handler can change any of these, for example the stack, before calling
        /// orig. It can also skip orig, in which case the original update does not run.
        /// </summary>
        public static event hook_UpdateBuffBehaviour UpdateBuffBehaviour {
            add {
                // The lookup names the nested type
                // DralaTo.SpikestripBuffBehaviours.BuffBehaviourPair, so the parameter must be of
                // that exact type for the method to be found.
                HookEndpointManager.Add<hook_UpdateBuffBehaviour>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("UpdateBuffBehaviour", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::RoR2.CharacterBody), typeof(global::DralaTo.SpikestripBuffBehaviours.BuffBehaviourPair), typeof(int) }, null), value);
            }
            remove {
                HookEndpointManager.Remove<hook_UpdateBuffBehaviour>(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("UpdateBuffBehaviour", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::RoR2.CharacterBody), typeof(global::DralaTo.SpikestripBuffBehaviours.BuffBehaviourPair), typeof(int) }, null), value);
            }
        }
        /// <summary>
        /// Holds the hooks for the nested type SyncUpdateBuffBehaviour. Its events resolve members
        /// on that nested type, not on the outer class. Its hook_ctor and orig_ctor shadow the
        /// outer ones of the same name inside this scope.
        /// </summary>
        public static class SyncUpdateBuffBehaviour {
            // hook_Serialize
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void hook_Serialize(orig_Serialize orig, global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self, global::UnityEngine.Networking.NetworkWriter writer);
            /// <summary>
            /// Serialize writes to a UnityEngine.Networking.NetworkWriter, and Deserialize reads
            /// from a NetworkReader. A handler that writes extra data after orig in Serialize needs
            /// a Deserialize handler that reads the same values, in the same order, after orig.
            /// Otherwise the reader's position drifts and later reads come out wrong.
            /// </summary>
            public static event hook_Serialize Serialize {
                add {
                    HookEndpointManager.Add<hook_Serialize>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("Serialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Networking.NetworkWriter) }, null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_Serialize>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("Serialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Networking.NetworkWriter) }, null), value);
                }
            }
            
            // hook_Deserialize
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void hook_Deserialize(orig_Deserialize orig, global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self, global::UnityEngine.Networking.NetworkReader reader);
            /// <summary>
            /// The lookup matches the instance Deserialize overload that takes exactly one
            /// NetworkReader. The handler gets self, so after orig(self, reader) returns it can
            /// inspect the fields that orig filled in.
            /// </summary>
            public static event hook_Deserialize Deserialize {
                add {
                    HookEndpointManager.Add<hook_Deserialize>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("Deserialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Networking.NetworkReader) }, null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_Deserialize>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("Deserialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Networking.NetworkReader) }, null), value);
                }
            }
            
            // hook_OnReceived
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void hook_OnReceived(orig_OnReceived orig, global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self);
            /// <summary>
            /// OnReceived is a parameterless instance method on the nested type. A handler that
            /// returns without calling orig(self) skips the original handling of that message
            /// object.
            /// </summary>
            public static event hook_OnReceived OnReceived {
                add {
                    HookEndpointManager.Add<hook_OnReceived>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("OnReceived", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_OnReceived>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("OnReceived", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
                }
            }
            
            // hook_ctor
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self);
            /// <summary>
            /// Hooks the nested type's parameterless constructor, separate from the outer class's
            /// ctor event even though both share the name. Which one a subscription reaches depends
            /// only on the class it is written against.
            /// </summary>
            public static event hook_ctor ctor {
                add {
                    // The lookup resolves against SyncUpdateBuffBehaviour, and the empty Type
                    // array singles it out from the overload that takes three parameters.
                    HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {  }, null), value);
                }
            }
            
            // hook_ctor_int_int_NetworkInstanceId
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void hook_ctor_int_int_NetworkInstanceId(orig_ctor_int_int_NetworkInstanceId orig, global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self, int index, int count, global::UnityEngine.Networking.NetworkInstanceId gameObjectID);
            /// <summary>
            /// Hooks the constructor that takes index, count and a NetworkInstanceId. The suffix
            /// spells out those parameter types so this event is told apart from the parameterless
            /// ctor. A handler can change index, count or gameObjectID before passing them to orig.
            /// </summary>
            public static event hook_ctor_int_int_NetworkInstanceId ctor_int_int_NetworkInstanceId {
                add {
                    // The array order int, int, NetworkInstanceId must follow the constructor's
                    // declared order, and so must the delegates below.
                    HookEndpointManager.Add<hook_ctor_int_int_NetworkInstanceId>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(int), typeof(int), typeof(global::UnityEngine.Networking.NetworkInstanceId) }, null), value);
                }
                remove {
                    HookEndpointManager.Remove<hook_ctor_int_int_NetworkInstanceId>(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(int), typeof(int), typeof(global::UnityEngine.Networking.NetworkInstanceId) }, null), value);
                }
            }
            
            /// <summary>
            /// Each orig_ delegate has the signature of an original body. Instance members take the
            /// object as an explicit first self argument, and static members take only their own
            /// arguments.
            /// </summary>
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void orig_Serialize(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self, global::UnityEngine.Networking.NetworkWriter writer);
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void orig_Deserialize(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self, global::UnityEngine.Networking.NetworkReader reader);
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void orig_OnReceived(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self);
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self);
            /// <summary>
            /// The handler calls this to run the original three-argument constructor. It receives
            /// self plus the possibly changed index, count and gameObjectID.
            /// </summary>
            [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
            public delegate void orig_ctor_int_int_NetworkInstanceId(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour self, int index, int count, global::UnityEngine.Networking.NetworkInstanceId gameObjectID);
        }
        
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);
        
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void orig_cctor();
        
        /// <summary>
        /// Invoking this runs the outer class's original constructor body on self. A hook_ctor
        /// handler that never calls it leaves that body unrun.
        /// </summary>
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.SpikestripBuffBehaviours self);
        
        /// <summary>
        /// Takes no arguments because Init is static and parameterless. Calling it once from the
        /// handler runs the original Init once.
        /// </summary>
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void orig_Init();
        
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void orig_OnEnable(global::DralaTo.SpikestripBuffBehaviours self);
        
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void orig_OnDisable(global::DralaTo.SpikestripBuffBehaviours self);
        
        /// <summary>
        /// The BuffDef, Type and bool passed here are what the original RegisterBuffBehaviour
        /// receives, so changes made by the handler take effect only if they go through this call.
        /// </summary>
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void orig_RegisterBuffBehaviour(global::RoR2.BuffDef buffDef, global::System.Type behaviour, bool serverOnly);
        
        /// <summary>
        /// The first parameter is object, but the target declares it as
        /// On.RoR2.CharacterBody.orig_SetBuffCount. The value passed here must therefore be of that
        /// delegate type, normally the p1 the handler received.
        /// </summary>
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void orig_CharacterBody_SetBuffCount(object orig, global::RoR2.CharacterBody self, global::RoR2.BuffIndex buffType, int newCount);
        
        /// <summary>
        /// Runs the original UpdateBuffBehaviour with the given body, pair and stack. The stack
        /// value passed here, not the one the hook received, is the one the original body sees.
        /// </summary>
        [__ComponentModelEditorBrowsable(__ComponentModelEditorBrowsableState.Never)]
        public delegate void orig_UpdateBuffBehaviour(global::RoR2.CharacterBody characterBody, global::DralaTo.SpikestripBuffBehaviours.BuffBehaviourPair behaviourPair, int stack);
    }
}

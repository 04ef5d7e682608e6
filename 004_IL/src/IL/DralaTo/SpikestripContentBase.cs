/*
 * Lets other code attach to methods of the DralaTo types at run time by subscribing to static
 * events, without editing those types. Each event's add accessor looks up the target method or
 * constructor by reflection, using its name, whether it is static or instance, and its exact
 * parameter types. It then passes that target and the subscriber's delegate to MonoMod's
 * HookEndpointManager. The remove accessor repeats the same lookup and asks the manager to detach
 * the delegate. Events in the IL namespace take ILContext manipulators that rewrite a method's
 * body. Events in the On namespace take hook delegates that wrap a call and receive the original
 * as a callable argument.
 */
namespace IL.DralaTo {
    /// <summary>
    /// Mirrors the members of DralaTo.SpikestripContentBase, one event per target method, so that a
    /// manipulator can be subscribed with += and dropped with -= against the same target.
    /// </summary>
    public static class SpikestripContentBase {
        /// <summary>
        /// Subscribing registers an ILContext manipulator for the instance method Init that takes
        /// no parameters; the manipulator edits that method's instructions rather than wrapping the
        /// call.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Init {
            add {
                // The manager receives the target as a MethodBase and the manipulator as a plain
                // Delegate; the generic argument names the matching On hook type for that same
                // method. The empty Type array restricts the lookup to the overload of Init with
                // no parameters.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_Init>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{
}, null), (global::System.Delegate)value);
            }
            // Removal repeats the identical reflection lookup, so the manager gets the same target
            // method it was given on add.
            remove {
                // Unmodify detaches the given manipulator from Init; pass the same delegate that
                // was subscribed, or the manipulator added earlier is not the one detached.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_Init>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{
}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// Log is looked up with the Static flag, unlike Init; if the flags did not match how the
        /// method is declared, GetMethod would find nothing for that name.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Log {
            add {
                // The single typeof(object) entry selects the Log overload whose one parameter is
                // declared as object. An overload taking a more specific type would not be
                // matched.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_Log>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("Log", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(object)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches a manipulator from the same static Log(object) method that the add
                // accessor resolved.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_Log>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("Log", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(object)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// Targets the static UpdateGameObjectShader that takes a UnityEngine GameObject and a
        /// bool, in that order.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator UpdateGameObjectShader {
            add {
                // The Type array must list parameter types in declaration order. Swapping
                // GameObject and bool here would make the lookup match no method.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_UpdateGameObjectShader>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("UpdateGameObjectShader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(global::UnityEngine.GameObject), 
typeof(bool)}, null), (global::System.Delegate)value);
            }
            remove {
                // Uses the same name, flags and parameter list as the add accessor, so both
                // resolve the same method.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_UpdateGameObjectShader>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("UpdateGameObjectShader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(global::UnityEngine.GameObject), 
typeof(bool)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// GenerateRendererInfos has the same parameter list as UpdateGameObjectShader; the two are
        /// told apart only by the name string passed to GetMethod.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator GenerateRendererInfos {
            add {
                // Registers the manipulator on the static GenerateRendererInfos(GameObject, bool).
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_GenerateRendererInfos>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("GenerateRendererInfos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(global::UnityEngine.GameObject), 
typeof(bool)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches the manipulator from GenerateRendererInfos, found by the same lookup as
                // on add.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_GenerateRendererInfos>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("GenerateRendererInfos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(global::UnityEngine.GameObject), 
typeof(bool)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// The event keeps the target method's name nseFromString as it stands, because the name
        /// string given to GetMethod must match the declared name exactly, including case.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator nseFromString {
            add {
                // Looks up the static nseFromString overload with one string parameter and
                // attaches the manipulator to it.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_nseFromString>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("nseFromString", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(string)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches from the same static nseFromString(string).
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_nseFromString>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("nseFromString", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(string)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// ColorRGB is matched by four float parameters; a ColorRGB overload with three floats
        /// would not be selected by this lookup.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator ColorRGB {
            add {
                // All four entries are typeof(float), so only an overload with exactly four float
                // parameters matches; the count matters as well as the types.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_ColorRGB>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("ColorRGB", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(float), 
typeof(float), 
typeof(float), 
typeof(float)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches from the four-float ColorRGB resolved in the same way.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_ColorRGB>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("ColorRGB", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(float), 
typeof(float), 
typeof(float), 
typeof(float)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// The parameter is written as global::UnityEngine.Object, which is Unity's object base
        /// class and not System.Object, so the lookup matches Destroy only if it is declared with
        /// Unity's type.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Destroy {
            add {
                // Attaches the manipulator to the static Destroy(UnityEngine.Object) declared on
                // SpikestripContentBase itself, not to Unity's own Destroy.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_Destroy>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("Destroy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(global::UnityEngine.Object)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches from the same static Destroy overload.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_Destroy>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("Destroy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(global::UnityEngine.Object)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// Same shape as the Destroy event, but it targets DestroyImmediate, again with a single
        /// UnityEngine.Object parameter.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator DestroyImmediate {
            add {
                // Attaches to the static DestroyImmediate(UnityEngine.Object) declared on
                // SpikestripContentBase.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_DestroyImmediate>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("DestroyImmediate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(global::UnityEngine.Object)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches from that DestroyImmediate overload.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_DestroyImmediate>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("DestroyImmediate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(global::UnityEngine.Object)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// EmptyPrefab is matched by a string followed by a bool.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator EmptyPrefab {
            add {
                // Attaches the manipulator to the static EmptyPrefab(string, bool).
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_EmptyPrefab>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("EmptyPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(string), 
typeof(bool)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches from the same EmptyPrefab(string, bool).
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_EmptyPrefab>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("EmptyPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(string), 
typeof(bool)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// StackScaling has more than one overload, and two events cannot share a name, so the
        /// parameter types are appended to the event name; GetMethod below still searches for the
        /// plain name StackScaling.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator StackScaling_int_int_int {
            add {
                // The three typeof(int) entries pick the overload StackScaling(int, int, int) out
                // of the overloads sharing that name.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_StackScaling_int_int_int>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("StackScaling", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(int), 
typeof(int), 
typeof(int)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches from the int, int, int overload; the float overload is handled by its
                // own separate event.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_StackScaling_int_int_int>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("StackScaling", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(int), 
typeof(int), 
typeof(int)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// Percent is matched by one float parameter.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Percent {
            add {
                // Attaches the manipulator to the static Percent(float).
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_Percent>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("Percent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(float)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches from Percent(float).
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_Percent>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("Percent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(float)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// Second StackScaling overload, selected by float, float, int; subscribing here never
        /// affects the int, int, int overload.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator StackScaling_float_float_int {
            add {
                // The first two entries are float and the third is int. Only that exact mix
                // matches, which keeps this event from binding to the all-int overload.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_StackScaling_float_float_int>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("StackScaling", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(float), 
typeof(float), 
typeof(int)}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches from StackScaling(float, float, int).
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_StackScaling_float_float_int>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetMethod("StackScaling", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(float), 
typeof(float), 
typeof(int)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// Targets the instance constructor rather than a named method, so the event is named ctor.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator ctor {
            add {
                // GetConstructor with the Instance flag and an empty Type array resolves the
                // parameterless instance constructor. A static initializer is not matched, because
                // the Static flag is absent.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.hook_ctor>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches the manipulator from that parameterless constructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.hook_ctor>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// Nested static class that mirrors the nested type
        /// DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug; its events resolve members
        /// on that nested type, not on the outer class.
        /// </summary>
        public static class UpdateItemFollowerScaleDebug {
            /// <summary>
            /// Targets the nested type's instance method Start, which has no parameters.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator Start {
                add {
                    // The lookup uses typeof the nested type, so a Start declared on the outer
                    // class would not be found here.
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug.hook_Start>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
                }
                remove {
                    // Detaches from the nested type's Start.
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug.hook_Start>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
                }
            }
            /// <summary>
            /// Targets the nested type's instance method Update, which has no parameters.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator Update {
                add {
                    // Attaches the manipulator to the nested type's Update.
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug.hook_Update>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
                }
                remove {
                    // Detaches from the nested type's Update.
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug.hook_Update>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
                }
            }
            /// <summary>
            /// Targets the nested type's parameterless instance constructor.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator ctor {
                add {
                    // GetConstructor with Instance and no parameter types, applied to the nested
                    // type.
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug.hook_ctor>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
                }
                remove {
                    // Detaches from the nested type's constructor.
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug.hook_ctor>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
                }
            }
        }
    }
}
namespace On.DralaTo {
    /// <summary>
    /// Hooks for DralaTo.SpikestripContentRunBehaviour. Each target gets a pair of delegates: orig_
    /// has the target's own signature, and hook_ takes that orig_ as its first argument. A
    /// subscriber's hook runs in place of the target and decides whether and how to call the
    /// original through orig.
    /// </summary>
    public static class SpikestripContentRunBehaviour {
        /// <summary>
        /// EditorBrowsableState.Never keeps this delegate out of editor completion lists. Log is
        /// static, so orig_Log carries no self parameter, only the object argument.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Log(object info);
        /// <summary>
        /// A hook_Log handler receives the callable original and the info argument; if the handler
        /// never invokes orig, the original Log body does not run for that call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Log(global::On.DralaTo.SpikestripContentRunBehaviour.orig_Log orig, object info);
        /// <summary>
        /// Subscribing a hook_Log wraps the static Log(object) method of
        /// SpikestripContentRunBehaviour.
        /// </summary>
        public static event global::On.DralaTo.SpikestripContentRunBehaviour.hook_Log Log {
            add {
                // Add, unlike Modify in the IL namespace, installs the delegate as a detour around
                // the call rather than as an edit of the method body.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.SpikestripContentRunBehaviour.hook_Log>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("Log", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(object)}, null), (global::System.Delegate)value);
            }
            remove {
                // Remove undoes the detour for the given hook; pass the same delegate instance
                // that was added.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.SpikestripContentRunBehaviour.hook_Log>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("Log", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] {
typeof(object)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// SetHook is an instance method, so orig_SetHook takes the instance as self before the
        /// method's own parameters. active is passed by ref, so the original can write back to the
        /// caller's bool.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate bool orig_SetHook(global::DralaTo.SpikestripContentRunBehaviour self, ref bool active, bool condition);
        /// <summary>
        /// hook_SetHook receives orig, self, the ref active and condition, and must return a bool;
        /// whatever it returns is what the caller of SetHook sees.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate bool hook_SetHook(global::On.DralaTo.SpikestripContentRunBehaviour.orig_SetHook orig, global::DralaTo.SpikestripContentRunBehaviour self, ref bool active, bool condition);
        /// <summary>
        /// Subscribing wraps the instance method SetHook(ref bool, bool).
        /// </summary>
        public static event global::On.DralaTo.SpikestripContentRunBehaviour.hook_SetHook SetHook {
            add {
                // MakeByRefType turns bool into bool&, which is how reflection represents a ref
                // bool parameter. A plain typeof(bool) in its place would not match SetHook's
                // first parameter.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.SpikestripContentRunBehaviour.hook_SetHook>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("SetHook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
typeof(bool).MakeByRefType(), 
typeof(bool)}, null), (global::System.Delegate)value);
            }
            remove {
                // Removal resolves SetHook with the same by-ref parameter list, so it finds the
                // same method that the add accessor hooked.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.SpikestripContentRunBehaviour.hook_SetHook>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("SetHook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
typeof(bool).MakeByRefType(), 
typeof(bool)}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// orig_UnsetHook mirrors the instance method UnsetHook, with self first and a single ref
        /// bool, and returns a bool.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate bool orig_UnsetHook(global::DralaTo.SpikestripContentRunBehaviour self, ref bool active);
        /// <summary>
        /// A hook_UnsetHook handler gets the original, the instance and the ref active flag; it can
        /// change active before or after calling orig.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate bool hook_UnsetHook(global::On.DralaTo.SpikestripContentRunBehaviour.orig_UnsetHook orig, global::DralaTo.SpikestripContentRunBehaviour self, ref bool active);
        /// <summary>
        /// Subscribing wraps the instance method UnsetHook(ref bool).
        /// </summary>
        public static event global::On.DralaTo.SpikestripContentRunBehaviour.hook_UnsetHook UnsetHook {
            add {
                // The only parameter is given as bool made by-ref, matching the ref bool in
                // UnsetHook's signature.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.SpikestripContentRunBehaviour.hook_UnsetHook>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("UnsetHook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
typeof(bool).MakeByRefType()}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches the hook from UnsetHook(ref bool).
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.SpikestripContentRunBehaviour.hook_UnsetHook>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetMethod("UnsetHook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
typeof(bool).MakeByRefType()}, null), (global::System.Delegate)value);
            }
        }
        /// <summary>
        /// orig_ctor runs the original parameterless constructor on an instance that already
        /// exists, passed as self, and returns nothing.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.SpikestripContentRunBehaviour self);
        /// <summary>
        /// A hook_ctor handler that skips orig leaves the original constructor body unrun for that
        /// instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(global::On.DralaTo.SpikestripContentRunBehaviour.orig_ctor orig, global::DralaTo.SpikestripContentRunBehaviour self);
        /// <summary>
        /// Subscribing wraps the parameterless instance constructor of
        /// SpikestripContentRunBehaviour.
        /// </summary>
        public static event global::On.DralaTo.SpikestripContentRunBehaviour.hook_ctor ctor {
            add {
                // GetConstructor with the Instance flag and an empty Type array selects the
                // parameterless instance constructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.SpikestripContentRunBehaviour.hook_ctor>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
            }
            remove {
                // Detaches the hook from that same constructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.SpikestripContentRunBehaviour.hook_ctor>((global::System.Reflection.MethodBase)(global::System.Reflection.MethodBase)typeof(global::DralaTo.SpikestripContentRunBehaviour).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {
}, null), (global::System.Delegate)value);
            }
        }
    }
}

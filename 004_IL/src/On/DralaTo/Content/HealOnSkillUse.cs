/*
 * Provides static events through which other code attaches detours to the instance methods and
 * constructors of DralaTo.Content.HealOnSkillUse and of its nested types HealOnSkillUseBehaviour,
 * WaitForHealAuthority and SkillUseHealServer. Subscribing with += finds the target member by
 * reflection, using its name and exact parameter types, and passes that member and the handler to
 * MonoMod's HookEndpointManager.Add. Unsubscribing with -= repeats the same lookup and calls
 * Remove. Each hook_ delegate receives an orig_ delegate, the target instance as self, and the
 * target's own arguments. Calling orig continues into the rest of the chain and then the target
 * body. The static classes are nested the same way as the target types, so a handler is registered
 * through the path that matches the type it hooks.
 */
namespace On.DralaTo.Content {
    using MonoMod.RuntimeDetour;
    using MonoMod.RuntimeDetour.HookGen;



    #pragma warning disable CS0419
    /// <summary>On mod DralaTo</summary>
    public static class HealOnSkillUse {
        
        /// <summary>add:  orig =&gt; new On.DralaTo.Content.HealOnSkillUse.hook_Init(orig)
        /// <br />remove: orig =&gt; new On.DralaTo.Content.HealOnSkillUse.hook_Init(orig)</summary>
        public static event hook_Init Init {
            // Subscribing to Init looks up an instance method named Init on the target class,
            // whether public or not. The empty Type array selects the overload with no parameters,
            // so an Init that takes arguments would not be matched here.
            add => HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.Content.HealOnSkillUse).GetMethod("Init", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            // Unsubscribing repeats the reflection lookup rather than reusing a stored MethodInfo,
            // then hands the handler to Remove. The lookup must therefore still resolve the same
            // method the add accessor found, or the handler stays attached.
            remove => HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.Content.HealOnSkillUse).GetMethod("Init", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
        }
        /// <summary>add:  orig =&gt;
        /// new On.DralaTo.Content.HealOnSkillUse.hook_AssignItemModels(orig)
        /// <br />remove: orig =&gt;
        /// new On.DralaTo.Content.HealOnSkillUse.hook_AssignItemModels(orig)</summary>
        public static event hook_AssignItemModels AssignItemModels {
            // AssignItemModels is resolved in the same way, by name, instance binding and an empty
            // parameter list. Static is not among the flags, so a static method of that name can
            // never be the target.
            add => HookEndpointManager.Add<hook_AssignItemModels>(typeof(global::DralaTo.Content.HealOnSkillUse).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            // Each accessor builds its own BindingFlags and Type array, so a change to the add
            // lookup must be copied here. Otherwise add and remove would address different
            // members.
            remove => HookEndpointManager.Remove<hook_AssignItemModels>(typeof(global::DralaTo.Content.HealOnSkillUse).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
        }
        /// <summary>add:  orig =&gt;
        /// new
        /// On.DralaTo.Content.HealOnSkillUse.hook_PopulateItemDisplayRules(orig)
        /// <br />remove: orig =&gt;
        /// new
        /// On.DralaTo.Content.HealOnSkillUse.hook_PopulateItemDisplayRules(orig)</summary>
        public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules {
            // The lookup requires one parameter of type R2API.ItemDisplayRuleDict, but the hook
            // and orig delegates below type that argument as object. A handler must cast
            // itemDisplayRuleDict before using it as the dictionary, and pass it on to orig as
            // received.
            add => HookEndpointManager.Add<hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.HealOnSkillUse).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(R2API.ItemDisplayRuleDict) }, null), value);
            // Removal uses the same one-parameter signature. Any other overload of
            // PopulateItemDisplayRules with a different parameter list is ignored by both
            // accessors.
            remove => HookEndpointManager.Remove<hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.HealOnSkillUse).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(R2API.ItemDisplayRuleDict) }, null), value);
        }
        /// <summary>add:  orig =&gt; new On.DralaTo.Content.HealOnSkillUse.hook_ctor(orig)
        /// <br />remove: orig =&gt; new On.DralaTo.Content.HealOnSkillUse.hook_ctor(orig)</summary>
        public static event hook_ctor ctor {
            // Constructor hooks use GetConstructor instead of GetMethod. With Instance in the
            // flags and no parameter types, only the parameterless instance constructor of
            // HealOnSkillUse matches, never a static initializer.
            add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HealOnSkillUse).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            // The same constructor lookup runs on removal, so the handler is detached from the
            // constructor it was attached to.
            remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HealOnSkillUse).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
        }
        /// <summary>On mod DralaTo, class HealOnSkillUseBehaviour</summary>
        public static class HealOnSkillUseBehaviour {
            
            /// <summary>add:  orig =&gt;
            /// new
            /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_HealFromSkillAuthority(orig)
            /// <br />remove: orig =&gt;
            /// new
            /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_HealFromSkillAuthority(orig)</summary>
            public static event hook_HealFromSkillAuthority HealFromSkillAuthority {
                // HealFromSkillAuthority on the nested behaviour type is matched by its single
                // RoR2.GenericSkill parameter. A handler receives that skill as genericSkill and
                // can inspect it, or pass a different one to orig, before the target body runs.
                add => HookEndpointManager.Add<hook_HealFromSkillAuthority>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetMethod("HealFromSkillAuthority", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.GenericSkill) }, null), value);
                // Removal resolves the same one-argument method. The typeof here names the nested
                // class, not the outer one, which keeps these hooks apart from those on
                // HealOnSkillUse itself.
                remove => HookEndpointManager.Remove<hook_HealFromSkillAuthority>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetMethod("HealFromSkillAuthority", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.GenericSkill) }, null), value);
            }
            /// <summary>add:  orig =&gt; new On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_Start(orig)
            /// <br />remove: orig =&gt; new On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_Start(orig)</summary>
            public static event hook_Start Start {
                // Start is found as a parameterless instance method. Public and NonPublic are both
                // set, so a private Start is matched as well as a public one.
                add => HookEndpointManager.Add<hook_Start>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetMethod("Start", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                // The lookup is the same as in add. A handler passed here that was never added has
                // nothing to detach.
                remove => HookEndpointManager.Remove<hook_Start>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetMethod("Start", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>add:  orig =&gt;
            /// new On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_OnDestroy(orig)
            /// <br />remove: orig =&gt;
            /// new On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_OnDestroy(orig)</summary>
            public static event hook_OnDestroy OnDestroy {
                // OnDestroy is matched by name with no parameters. A handler can run its own work
                // before or after calling orig, but if it skips orig, the target body does not run
                // for that call.
                add => HookEndpointManager.Add<hook_OnDestroy>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetMethod("OnDestroy", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                // The remove accessor mirrors add, looking OnDestroy up afresh on the nested
                // behaviour type.
                remove => HookEndpointManager.Remove<hook_OnDestroy>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetMethod("OnDestroy", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>add:  orig =&gt;
            /// new
            /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_OnSkillActivatedAuthority(orig)
            /// <br />remove: orig =&gt;
            /// new
            /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_OnSkillActivatedAuthority(orig)</summary>
            public static event hook_OnSkillActivatedAuthority OnSkillActivatedAuthority {
                // OnSkillActivatedAuthority has the same single GenericSkill signature as
                // HealFromSkillAuthority. The two events are keyed by method name, so hooking one
                // has no effect on calls to the other.
                add => HookEndpointManager.Add<hook_OnSkillActivatedAuthority>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetMethod("OnSkillActivatedAuthority", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.GenericSkill) }, null), value);
                // Unsubscribing resolves the same name and parameter type. Renaming the target
                // method would make both accessors resolve a different member or none.
                remove => HookEndpointManager.Remove<hook_OnSkillActivatedAuthority>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetMethod("OnSkillActivatedAuthority", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.GenericSkill) }, null), value);
            }
            /// <summary>add:  orig =&gt; new On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_ctor(orig)
            /// <br />remove: orig =&gt; new On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.hook_ctor(orig)</summary>
            public static event hook_ctor ctor {
                // This event hooks the parameterless instance constructor of
                // HealOnSkillUseBehaviour. It is distinct from the ctor event of the outer class,
                // even though both events share the name ctor.
                add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                // Removal targets the behaviour's constructor again, found by the same flags and
                // empty parameter list.
                remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>On mod DralaTo, class HealOnSkillUseBehaviour, nested class
            /// WaitForHealAuthority</summary>
            public static class WaitForHealAuthority {
                
                /// <summary>add:  orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority.hook_FixedUpdate(orig)
                /// <br />remove: orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority.hook_FixedUpdate(orig)</summary>
                public static event hook_FixedUpdate FixedUpdate {
                    // FixedUpdate is looked up on WaitForHealAuthority, two levels down, so typeof
                    // spells out the whole nested path. The method must take no parameters to be
                    // matched.
                    add => HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                    // The same nested-type lookup is used to detach the handler from FixedUpdate.
                    remove => HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                }
                /// <summary>add:  orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority.hook_ctor(orig)
                /// <br />remove: orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority.hook_ctor(orig)</summary>
                public static event hook_ctor ctor {
                    // Hooks the parameterless instance constructor of WaitForHealAuthority. It is
                    // separate from the constructors of its enclosing types.
                    add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                    // Removal finds that constructor by the same flags and empty Type array.
                    remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                }
                /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
                /// skipping other hooks).</param>
                /// <param name="self">The “this” value.</param>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority self);
                
                /// <summary>Hook for constructor HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority::ctor</summary>
                /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
                /// skipping other hooks).</param>
                /// <param name="self">The “this” value.</param>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority self);
                
                /// <summary>
                /// A hook_FixedUpdate handler receives this delegate. Invoking it with self runs
                /// the remaining handlers and then the FixedUpdate body, and it takes no further
                /// arguments because the target has none.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void orig_FixedUpdate(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority self);
                
                /// <summary>
                /// Invoking this runs the WaitForHealAuthority constructor body on the already
                /// allocated self. If a handler never calls it, field initializers and constructor
                /// code do not run, and fields keep their default values unless the handler sets
                /// them.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void orig_ctor(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.WaitForHealAuthority self);
            }
            
            /// <summary>On mod DralaTo, class HealOnSkillUseBehaviour, nested class
            /// SkillUseHealServer</summary>
            public static class SkillUseHealServer {
                
                /// <summary>add:  orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_ctor(orig)
                /// <br />remove: orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_ctor(orig)</summary>
                public static event hook_ctor ctor {
                    // This event covers only the parameterless constructor of SkillUseHealServer.
                    // Calls to the float and NetworkInstanceId overload below are not seen by
                    // handlers attached here.
                    add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                    // Removal resolves the same parameterless constructor, leaving any hook on the
                    // two-argument overload untouched.
                    remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                }
                /// <summary>add:  orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_ctor_float_NetworkInstanceId(orig)
                /// <br />remove: orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_ctor_float_NetworkInstanceId(orig)</summary>
                public static event hook_ctor_float_NetworkInstanceId ctor_float_NetworkInstanceId {
                    // The Type array of float and NetworkInstanceId selects the two-argument
                    // constructor. A handler receives healAmount and gameObjectID and may change
                    // them. For example, orig(self, healAmount * 2f, gameObjectID) makes the
                    // constructor body see 20 when 10 was passed.
                    add => HookEndpointManager.Add<hook_ctor_float_NetworkInstanceId>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(float), typeof(UnityEngine.Networking.NetworkInstanceId) }, null), value);
                    // The two-argument constructor is looked up the same way on removal. The order
                    // of the parameter types must match the add accessor.
                    remove => HookEndpointManager.Remove<hook_ctor_float_NetworkInstanceId>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(float), typeof(UnityEngine.Networking.NetworkInstanceId) }, null), value);
                }
                /// <summary>add:  orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_Serialize(orig)
                /// <br />remove: orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_Serialize(orig)</summary>
                public static event hook_Serialize Serialize {
                    // Serialize is matched by its single UnityEngine.Networking.NetworkWriter
                    // parameter. A handler gets the writer and decides whether anything is written
                    // before or after orig writes its own data.
                    add => HookEndpointManager.Add<hook_Serialize>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetMethod("Serialize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkWriter) }, null), value);
                    // Removal repeats the NetworkWriter-typed lookup for Serialize.
                    remove => HookEndpointManager.Remove<hook_Serialize>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetMethod("Serialize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkWriter) }, null), value);
                }
                /// <summary>add:  orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_Deserialize(orig)
                /// <br />remove: orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_Deserialize(orig)</summary>
                public static event hook_Deserialize Deserialize {
                    // Deserialize takes a NetworkReader. If a Serialize hook writes extra values,
                    // a Deserialize hook must read them at the same point and in the same order,
                    // since both sides walk one sequence of bytes.
                    add => HookEndpointManager.Add<hook_Deserialize>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetMethod("Deserialize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkReader) }, null), value);
                    // Removal repeats the NetworkReader-typed lookup for Deserialize.
                    remove => HookEndpointManager.Remove<hook_Deserialize>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetMethod("Deserialize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkReader) }, null), value);
                }
                /// <summary>add:  orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_OnReceived(orig)
                /// <br />remove: orig =&gt;
                /// new
                /// On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer.hook_OnReceived(orig)</summary>
                public static event hook_OnReceived OnReceived {
                    // OnReceived is matched as a parameterless instance method, so a handler only
                    // receives self and must read any data from the instance's state.
                    add => HookEndpointManager.Add<hook_OnReceived>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetMethod("OnReceived", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                    // Unsubscribing resolves OnReceived again by the same name and empty parameter
                    // list.
                    remove => HookEndpointManager.Remove<hook_OnReceived>(typeof(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer).GetMethod("OnReceived", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                }
                /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
                /// skipping other hooks).</param>
                /// <param name="self">The “this” value.</param>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void hook_Deserialize(orig_Deserialize orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self, UnityEngine.Networking.NetworkReader reader);
                
                /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
                /// skipping other hooks).</param>
                /// <param name="self">The “this” value.</param>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void hook_OnReceived(orig_OnReceived orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self);
                
                /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
                /// skipping other hooks).</param>
                /// <param name="self">The “this” value.</param>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void hook_Serialize(orig_Serialize orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self, UnityEngine.Networking.NetworkWriter writer);
                
                /// <summary>Hook for constructor HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer::ctor</summary>
                /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
                /// skipping other hooks).</param>
                /// <param name="self">The “this” value.</param>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self);
                
                /// <summary>Hook for constructor
                /// HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer::ctor(System.Single,UnityEngine.Networking.NetworkInstanceId)</summary>
                /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
                /// skipping other hooks).</param>
                /// <param name="self">The “this” value.</param>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void hook_ctor_float_NetworkInstanceId(orig_ctor_float_NetworkInstanceId orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self, float healAmount, UnityEngine.Networking.NetworkInstanceId gameObjectID);
                
                /// <summary>
                /// Calling this lets the target read from reader. A handler that reads from reader
                /// first consumes bytes that the target body then no longer sees.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void orig_Deserialize(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self, UnityEngine.Networking.NetworkReader reader);
                
                /// <summary>
                /// Invoking this with self continues into the OnReceived body. Work a handler does
                /// after the call sees any state that body changed.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void orig_OnReceived(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self);
                
                /// <summary>
                /// Calling this lets the target write to writer. Anything a handler writes before
                /// the call comes ahead of the target's data in the stream, and Deserialize must
                /// account for it.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void orig_Serialize(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self, UnityEngine.Networking.NetworkWriter writer);
                
                /// <summary>
                /// Invoking this runs the parameterless SkillUseHealServer constructor body on
                /// self. It is never the two-argument constructor, which has its own orig delegate.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void orig_ctor(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self);
                
                /// <summary>
                /// The healAmount and gameObjectID passed to this are the values the constructor
                /// body receives, so a handler's substitutions take effect only through this call.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public delegate void orig_ctor_float_NetworkInstanceId(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.SkillUseHealServer self, float healAmount, UnityEngine.Networking.NetworkInstanceId gameObjectID);
            }
            
            /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
            /// skipping other hooks).</param>
            /// <param name="self">The “this” value.</param>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_HealFromSkillAuthority(orig_HealFromSkillAuthority orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self, global::RoR2.GenericSkill genericSkill);
            
            /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
            /// skipping other hooks).</param>
            /// <param name="self">The “this” value.</param>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnDestroy(orig_OnDestroy orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self);
            
            /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
            /// skipping other hooks).</param>
            /// <param name="self">The “this” value.</param>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnSkillActivatedAuthority(orig_OnSkillActivatedAuthority orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self, global::RoR2.GenericSkill genericSkill);
            
            /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
            /// skipping other hooks).</param>
            /// <param name="self">The “this” value.</param>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self);
            
            /// <summary>Hook for constructor
            /// HealOnSkillUse.HealOnSkillUseBehaviour::ctor</summary>
            /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
            /// skipping other hooks).</param>
            /// <param name="self">The “this” value.</param>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self);
            
            /// <summary>
            /// Invoking this continues HealFromSkillAuthority with the given genericSkill. That may
            /// be the skill the handler received or another one it supplies.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_HealFromSkillAuthority(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self, global::RoR2.GenericSkill genericSkill);
            
            /// <summary>
            /// Invoking this with self runs the rest of the OnDestroy chain and then its body.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnDestroy(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self);
            
            /// <summary>
            /// Invoking this passes genericSkill on to the remaining OnSkillActivatedAuthority
            /// handlers and then its body.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnSkillActivatedAuthority(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self, global::RoR2.GenericSkill genericSkill);
            
            /// <summary>
            /// Invoking this with self continues into Start. A handler that needs state Start sets
            /// up must act after this call returns.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_Start(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self);
            
            /// <summary>
            /// Invoking this runs the HealOnSkillUseBehaviour constructor body on self. Code placed
            /// before the call sees fields still at their default values.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour self);
        }
        
        /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
        /// skipping other hooks).</param>
        /// <param name="self">The “this” value.</param>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(orig_AssignItemModels orig, global::DralaTo.Content.HealOnSkillUse self);
        
        /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
        /// skipping other hooks).</param>
        /// <param name="self">The “this” value.</param>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.HealOnSkillUse self);
        
        /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
        /// skipping other hooks).</param>
        /// <param name="self">The “this” value.</param>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::DralaTo.Content.HealOnSkillUse self, object itemDisplayRuleDict);
        
        /// <summary>Hook for constructor HealOnSkillUse::ctor</summary>
        /// <param name="orig">Call this function as usual. Do not call “origs” directly (you’ll be
        /// skipping other hooks).</param>
        /// <param name="self">The “this” value.</param>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HealOnSkillUse self);
        
        /// <summary>
        /// Invoking this with self continues AssignItemModels. It takes no arguments because the
        /// target method has no parameters.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(global::DralaTo.Content.HealOnSkillUse self);
        
        /// <summary>
        /// Invoking this with self runs the remaining Init handlers and then Init's body.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.HealOnSkillUse self);
        
        /// <summary>
        /// itemDisplayRuleDict is typed object here as well, so the value a handler passes along
        /// must still be the ItemDisplayRuleDict the target expects.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.HealOnSkillUse self, object itemDisplayRuleDict);
        
        /// <summary>
        /// Invoking this runs the HealOnSkillUse constructor body on the already allocated self.
        /// Skipping it leaves that instance unconstructed apart from what the handler sets.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.HealOnSkillUse self);
    }
}

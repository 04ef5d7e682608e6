/*
 * Exposes the methods and constructors of DralaTo.Content.HuntressVoidPortal and its nested
 * SyncVoidOverlay, ApplyVoidDoT, RemoveVoidDotServer and InVoidPortal types as static events, so
 * that other code can wrap them at runtime through MonoMod's HookEndpointManager. Each target gets
 * an orig_ delegate with the target's signature, plus a leading self parameter when the target is
 * an instance member. It also gets a hook_ delegate that takes that orig_ followed by the same
 * arguments. Subscribing with += finds the target by reflection from its name, binding flags and
 * exact parameter types, then passes the handler to HookEndpointManager.Add; -= repeats the same
 * lookup and calls Remove. A handler chooses whether and when to invoke orig, which runs the next
 * hook in the chain or the target's own body, so it can act before, after or instead of the
 * target.
 */
#pragma warning disable CS0618
#pragma warning disable CS1591

using System;
using MonoMod.RuntimeDetour.HookGen;

namespace On.DralaTo.Content {
    /// <summary>
    /// Holds no fields and no state of its own. Every add and remove accessor below repeats its
    /// reflection lookup, so the lookup cost is paid each time a handler is attached or detached.
    /// Nested static classes mirror the nested types of the hooked class, so events with the same
    /// name, such as ctor, are told apart by the class that holds them.
    /// </summary>
    public static class HuntressVoidPortal {
        /// <summary>
        /// EditorBrowsableState.Never hides these delegate types from editor completion lists, but
        /// code that names them still compiles. Handlers are usually written as lambdas whose
        /// parameter types are inferred from the event's delegate type.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef orig_GetSkillDef(global::DralaTo.Content.HuntressVoidPortal self);
        /// <summary>
        /// The handler has to return a SkillDef. Returning orig(self) keeps the target's result,
        /// and a handler may adjust that result before returning it. Returning some other SkillDef
        /// without calling orig skips the target's body entirely for that call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef hook_GetSkillDef(orig_GetSkillDef orig, global::DralaTo.Content.HuntressVoidPortal self);
        /// <summary>
        /// The lookup passes an empty Type array, so only a parameterless instance method named
        /// GetSkillDef matches. If the signature gains a parameter, GetMethod returns null instead
        /// of picking a different overload.
        /// </summary>
        public static event hook_GetSkillDef GetSkillDef {
            // Combining Public and NonPublic finds the method whatever its access modifier.
            // Instance leaves out static methods of the same name. The null binder and null
            // modifier arguments select the default overload matching against the given Type
            // array.
            add => HookEndpointManager.Add<hook_GetSkillDef>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("GetSkillDef", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            // Detaching resolves the same MethodInfo again. Pass -= the same delegate reference
            // that was given to +=, because a lambda written a second time at the -= site compiles
            // to a different method and so is a different delegate.
            remove => HookEndpointManager.Remove<hook_GetSkillDef>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("GetSkillDef", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
        }
        /// <summary>
        /// Init takes no arguments and returns nothing. A handler that never calls orig(self) stops
        /// the target's own Init body from running for that instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.HuntressVoidPortal self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.HuntressVoidPortal self);
        /// <summary>
        /// Matches only a parameterless instance method named Init, using the same flag set as the
        /// other instance lookups in this class.
        /// </summary>
        public static event hook_Init Init {
            add => HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            remove => HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
        }
        /// <summary>
        /// No self parameter here, because the target is static and receives the CharacterBody as
        /// its only argument. A handler may pass orig a different body than the one it was given.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_CreateVoidBlinkEffect(global::RoR2.CharacterBody body);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_CreateVoidBlinkEffect(orig_CreateVoidBlinkEffect orig, global::RoR2.CharacterBody body);
        /// <summary>
        /// Unlike the instance lookups above, this lookup uses BindingFlags.Static. An instance
        /// method with the same name and a single CharacterBody parameter would therefore not be
        /// found.
        /// </summary>
        public static event hook_CreateVoidBlinkEffect CreateVoidBlinkEffect {
            // The Type array holds exactly one CharacterBody entry, so the target must take that
            // one parameter and no others.
            add => HookEndpointManager.Add<hook_CreateVoidBlinkEffect>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("CreateVoidBlinkEffect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::RoR2.CharacterBody) }, null), value);
            remove => HookEndpointManager.Remove<hook_CreateVoidBlinkEffect>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("CreateVoidBlinkEffect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::RoR2.CharacterBody) }, null), value);
        }
        /// <summary>
        /// Static target taking one CharacterBody, like CreateVoidBlinkEffect, so the orig_
        /// delegate carries no self.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_AddVoidOverlay(global::RoR2.CharacterBody body);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_AddVoidOverlay(orig_AddVoidOverlay orig, global::RoR2.CharacterBody body);
        /// <summary>
        /// Resolved with Static and a single CharacterBody parameter. A change to either the flags
        /// or the parameter list makes the lookup return null.
        /// </summary>
        public static event hook_AddVoidOverlay AddVoidOverlay {
            add => HookEndpointManager.Add<hook_AddVoidOverlay>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("AddVoidOverlay", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::RoR2.CharacterBody) }, null), value);
            remove => HookEndpointManager.Remove<hook_AddVoidOverlay>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("AddVoidOverlay", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::RoR2.CharacterBody) }, null), value);
        }
        /// <summary>
        /// self is the object under construction. Calling orig(self) runs the constructor body,
        /// including field initialisers, so code placed before that call sees the object before its
        /// fields are set up.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.HuntressVoidPortal self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HuntressVoidPortal self);
        /// <summary>
        /// Uses GetConstructor instead of GetMethod, so the name of this event plays no part in the
        /// lookup. Only the binding flags and the parameter types decide which constructor is
        /// hooked.
        /// </summary>
        public static event hook_ctor ctor {
            // Instance together with an empty Type array selects the parameterless instance
            // constructor. The static initializer is never matched, because BindingFlags.Static is
            // absent.
            add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
        }
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);



        /// <summary>
        /// Hook events for the nested SyncVoidOverlay type. Its delegates take SyncVoidOverlay as
        /// self, and its lookups use typeof(HuntressVoidPortal.SyncVoidOverlay) rather than the
        /// outer class.
        /// </summary>
        public static class SyncVoidOverlay {
            /// <summary>
            /// Deserialize receives the NetworkReader that the caller passes in. Anything a handler
            /// reads directly from it advances the same reader, so the target's own reads then
            /// start further along.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_Deserialize(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self, UnityEngine.Networking.NetworkReader reader);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_Deserialize(orig_Deserialize orig, global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self, UnityEngine.Networking.NetworkReader reader);
            /// <summary>
            /// The lookup array lists only NetworkReader. Reflection does not count the instance as
            /// a parameter, even though the delegates carry it as self.
            /// </summary>
            public static event hook_Deserialize Deserialize {
                add => HookEndpointManager.Add<hook_Deserialize>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("Deserialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkReader) }, null), value);
                remove => HookEndpointManager.Remove<hook_Deserialize>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("Deserialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkReader) }, null), value);
            }
            /// <summary>
            /// OnReceived takes no arguments. A handler can run code before or after orig(self), or
            /// skip orig to suppress the target's handling.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnReceived(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnReceived(orig_OnReceived orig, global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self);
            /// <summary>
            /// Matches a parameterless instance method named OnReceived on SyncVoidOverlay.
            /// </summary>
            public static event hook_OnReceived OnReceived {
                add => HookEndpointManager.Add<hook_OnReceived>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("OnReceived", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_OnReceived>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("OnReceived", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>
            /// Serialize receives the NetworkWriter. Whatever a handler writes before or after orig
            /// lands in the same stream, so a matching Deserialize handler has to read it back at
            /// the same position.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_Serialize(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self, UnityEngine.Networking.NetworkWriter writer);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_Serialize(orig_Serialize orig, global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self, UnityEngine.Networking.NetworkWriter writer);
            /// <summary>
            /// Matches an instance Serialize with a single NetworkWriter parameter.
            /// </summary>
            public static event hook_Serialize Serialize {
                add => HookEndpointManager.Add<hook_Serialize>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("Serialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkWriter) }, null), value);
                remove => HookEndpointManager.Remove<hook_Serialize>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("Serialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkWriter) }, null), value);
            }
            /// <summary>
            /// Hooks the parameterless SyncVoidOverlay constructor. self is the instance being
            /// built.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self);
            /// <summary>
            /// Empty Type array, so this event targets only the parameterless constructor and not
            /// the NetworkInstanceId overload below.
            /// </summary>
            public static event hook_ctor ctor {
                add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>
            /// The _NetworkInstanceId suffix keeps this event's name distinct from ctor. The
            /// delegates pass the gameObjectID argument through to the constructor.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor_NetworkInstanceId(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self, UnityEngine.Networking.NetworkInstanceId gameObjectID);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor_NetworkInstanceId(orig_ctor_NetworkInstanceId orig, global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay self, UnityEngine.Networking.NetworkInstanceId gameObjectID);
            /// <summary>
            /// Attaching here does not affect the parameterless constructor. A handler fires only
            /// when the NetworkInstanceId constructor itself runs.
            /// </summary>
            public static event hook_ctor_NetworkInstanceId ctor_NetworkInstanceId {
                // The single NetworkInstanceId entry in the Type array is what selects this
                // overload over the parameterless one.
                add => HookEndpointManager.Add<hook_ctor_NetworkInstanceId>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkInstanceId) }, null), value);
                remove => HookEndpointManager.Remove<hook_ctor_NetworkInstanceId>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(UnityEngine.Networking.NetworkInstanceId) }, null), value);
            }
            
        }

        /// <summary>
        /// Hook events for the nested ApplyVoidDoT type.
        /// </summary>
        public static class ApplyVoidDoT {
            /// <summary>
            /// The handler gets the DamageReport passed to OnDamageDealtServer. It can inspect the
            /// report before calling orig or after orig returns, or skip orig to prevent the target
            /// from reacting to that damage.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnDamageDealtServer(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT self, global::RoR2.DamageReport damageReport);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnDamageDealtServer(orig_OnDamageDealtServer orig, global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT self, global::RoR2.DamageReport damageReport);
            /// <summary>
            /// Matches an instance method that takes exactly one DamageReport.
            /// </summary>
            public static event hook_OnDamageDealtServer OnDamageDealtServer {
                add => HookEndpointManager.Add<hook_OnDamageDealtServer>(typeof(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT).GetMethod("OnDamageDealtServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.DamageReport) }, null), value);
                remove => HookEndpointManager.Remove<hook_OnDamageDealtServer>(typeof(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT).GetMethod("OnDamageDealtServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.DamageReport) }, null), value);
            }
            /// <summary>
            /// Hooks the parameterless ApplyVoidDoT constructor.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT self);
            /// <summary>
            /// Parameterless instance constructor only, found by an empty Type array.
            /// </summary>
            public static event hook_ctor ctor {
                add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            
        }

        /// <summary>
        /// Hook events for the nested RemoveVoidDotServer type, covering RemoveContributorServer,
        /// OnEnable, OnDisable and the parameterless constructor.
        /// </summary>
        public static class RemoveVoidDotServer {
            /// <summary>
            /// contributor is the CharacterBody argument passed to RemoveContributorServer. A
            /// handler may forward it to orig unchanged, replace it, or not call orig at all.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_RemoveContributorServer(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer self, global::RoR2.CharacterBody contributor);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_RemoveContributorServer(orig_RemoveContributorServer orig, global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer self, global::RoR2.CharacterBody contributor);
            /// <summary>
            /// Matches an instance method with a single CharacterBody parameter.
            /// </summary>
            public static event hook_RemoveContributorServer RemoveContributorServer {
                add => HookEndpointManager.Add<hook_RemoveContributorServer>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("RemoveContributorServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.CharacterBody) }, null), value);
                remove => HookEndpointManager.Remove<hook_RemoveContributorServer>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("RemoveContributorServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::RoR2.CharacterBody) }, null), value);
            }
            /// <summary>
            /// OnEnable and OnDisable each take no arguments, and each has its own event, so one
            /// handler does not cover both.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnEnable(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnEnable(orig_OnEnable orig, global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer self);
            /// <summary>
            /// Parameterless instance OnEnable on RemoveVoidDotServer.
            /// </summary>
            public static event hook_OnEnable OnEnable {
                add => HookEndpointManager.Add<hook_OnEnable>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_OnEnable>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>
            /// Same shape as OnEnable. A handler that skips orig(self) stops the target's OnDisable
            /// body from running.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnDisable(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnDisable(orig_OnDisable orig, global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer self);
            /// <summary>
            /// Parameterless instance OnDisable on RemoveVoidDotServer.
            /// </summary>
            public static event hook_OnDisable OnDisable {
                add => HookEndpointManager.Add<hook_OnDisable>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_OnDisable>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
            /// <summary>
            /// Hooks the parameterless RemoveVoidDotServer constructor. self is the instance being
            /// built.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer self);
            /// <summary>
            /// Empty Type array, so only the parameterless instance constructor of
            /// RemoveVoidDotServer matches.
            /// </summary>
            public static event hook_ctor ctor {
                add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }

            
        }

        /// <summary>
        /// Hook events for the nested InVoidPortal type. Several of its targets take another hook
        /// library's orig delegate as their first parameter, which gives those events two separate
        /// orig layers.
        /// </summary>
        public static class InVoidPortal {
            /// <summary>
            /// OnEnter takes no arguments.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnEnter(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnEnter(orig_OnEnter orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            /// <summary>
            /// Matches a parameterless instance OnEnter on InVoidPortal.
            /// </summary>
            public static event hook_OnEnter OnEnter {
                add => HookEndpointManager.Add<hook_OnEnter>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_OnEnter>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>
            /// The target is an InVoidPortal instance method whose first real parameter is an
            /// On.RoR2.MusicController.orig_UpdateTeleporterParameters delegate. Here that
            /// parameter is typed as object, so code that wants to invoke it must first cast it
            /// back to that delegate type.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_MusicController_UpdateTeleporterParameters(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self, object orig, global::RoR2.MusicController p2, global::RoR2.TeleporterInteraction teleporter, UnityEngine.Transform cameraTransform, global::RoR2.CharacterBody targetBody);
            /// <summary>
            /// Two origs reach the handler. orig calls the InVoidPortal method (or the next hook on
            /// it), while p2 is the MusicController delegate that was handed to that method and p3
            /// is the MusicController instance. Invoking p2 directly instead of orig means the
            /// InVoidPortal body does not run for that call.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_MusicController_UpdateTeleporterParameters(orig_MusicController_UpdateTeleporterParameters orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self, object p2, global::RoR2.MusicController p3, global::RoR2.TeleporterInteraction teleporter, UnityEngine.Transform cameraTransform, global::RoR2.CharacterBody targetBody);
            /// <summary>
            /// Argument order matches the target: the MusicController orig delegate, the
            /// MusicController, the TeleporterInteraction, the camera Transform and the target
            /// CharacterBody.
            /// </summary>
            public static event hook_MusicController_UpdateTeleporterParameters MusicController_UpdateTeleporterParameters {
                // The Type array names the concrete orig delegate type, not object, because
                // reflection has to match the target's real parameter types even though the
                // delegates here declare object. If any of these five types changes in the target,
                // GetMethod returns null.
                add => HookEndpointManager.Add<hook_MusicController_UpdateTeleporterParameters>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("MusicController_UpdateTeleporterParameters", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.MusicController.orig_UpdateTeleporterParameters), typeof(global::RoR2.MusicController), typeof(global::RoR2.TeleporterInteraction), typeof(UnityEngine.Transform), typeof(global::RoR2.CharacterBody) }, null), value);
                remove => HookEndpointManager.Remove<hook_MusicController_UpdateTeleporterParameters>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("MusicController_UpdateTeleporterParameters", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.MusicController.orig_UpdateTeleporterParameters), typeof(global::RoR2.MusicController), typeof(global::RoR2.TeleporterInteraction), typeof(UnityEngine.Transform), typeof(global::RoR2.CharacterBody) }, null), value);
            }
            /// <summary>
            /// Same pattern as above, applied to CharacterModel.UpdateForCamera. p2 arrives as
            /// object and holds the On.RoR2.CharacterModel.orig_UpdateForCamera delegate, p3 is the
            /// CharacterModel, and cameraRigController is passed through.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_CharacterModel_UpdateForCamera(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self, object orig, global::RoR2.CharacterModel p2, global::RoR2.CameraRigController cameraRigController);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_CharacterModel_UpdateForCamera(orig_CharacterModel_UpdateForCamera orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self, object p2, global::RoR2.CharacterModel p3, global::RoR2.CameraRigController cameraRigController);
            /// <summary>
            /// Looked up with three parameter types: the CharacterModel orig delegate type,
            /// CharacterModel and CameraRigController.
            /// </summary>
            public static event hook_CharacterModel_UpdateForCamera CharacterModel_UpdateForCamera {
                add => HookEndpointManager.Add<hook_CharacterModel_UpdateForCamera>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("CharacterModel_UpdateForCamera", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.CharacterModel.orig_UpdateForCamera), typeof(global::RoR2.CharacterModel), typeof(global::RoR2.CameraRigController) }, null), value);
                remove => HookEndpointManager.Remove<hook_CharacterModel_UpdateForCamera>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("CharacterModel_UpdateForCamera", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.CharacterModel.orig_UpdateForCamera), typeof(global::RoR2.CharacterModel), typeof(global::RoR2.CameraRigController) }, null), value);
            }
            /// <summary>
            /// p2 holds the On.RoR2.CharacterModel.orig_UpdateOverlays delegate typed as object,
            /// and p3 is the CharacterModel whose overlays are being updated.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_CharacterModel_UpdateOverlays(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self, object orig, global::RoR2.CharacterModel p2);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_CharacterModel_UpdateOverlays(orig_CharacterModel_UpdateOverlays orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self, object p2, global::RoR2.CharacterModel p3);
            /// <summary>
            /// Matches an instance method taking exactly the CharacterModel orig delegate type
            /// followed by CharacterModel.
            /// </summary>
            public static event hook_CharacterModel_UpdateOverlays CharacterModel_UpdateOverlays {
                add => HookEndpointManager.Add<hook_CharacterModel_UpdateOverlays>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("CharacterModel_UpdateOverlays", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.CharacterModel.orig_UpdateOverlays), typeof(global::RoR2.CharacterModel) }, null), value);
                remove => HookEndpointManager.Remove<hook_CharacterModel_UpdateOverlays>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("CharacterModel_UpdateOverlays", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.CharacterModel.orig_UpdateOverlays), typeof(global::RoR2.CharacterModel) }, null), value);
            }
            /// <summary>
            /// Returns bool and reports a Vector3 through an out parameter. C# requires a handler
            /// to assign position on every path that returns, and passing out position to orig is
            /// the simplest way to meet that.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate bool orig_Target_GetBullseyePosition(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self, object orig, global::RoR2.CharacterAI.BaseAI.Target p2, out UnityEngine.Vector3 position);
            /// <summary>
            /// p2 is the On.RoR2.CharacterAI.BaseAI.Target.orig_GetBullseyePosition delegate typed
            /// as object, and p3 is the BaseAI.Target instance. The bool result goes back to
            /// whatever called the InVoidPortal method.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate bool hook_Target_GetBullseyePosition(orig_Target_GetBullseyePosition orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self, object p2, global::RoR2.CharacterAI.BaseAI.Target p3, out UnityEngine.Vector3 position);
            public static event hook_Target_GetBullseyePosition Target_GetBullseyePosition {
                // typeof(Vector3).MakeByRefType() is how reflection represents an out Vector3
                // parameter. A plain typeof(Vector3) in that slot would make the lookup fail.
                add => HookEndpointManager.Add<hook_Target_GetBullseyePosition>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("Target_GetBullseyePosition", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.CharacterAI.BaseAI.Target.orig_GetBullseyePosition), typeof(global::RoR2.CharacterAI.BaseAI.Target), typeof(UnityEngine.Vector3).MakeByRefType() }, null), value);
                remove => HookEndpointManager.Remove<hook_Target_GetBullseyePosition>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("Target_GetBullseyePosition", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.CharacterAI.BaseAI.Target.orig_GetBullseyePosition), typeof(global::RoR2.CharacterAI.BaseAI.Target), typeof(UnityEngine.Vector3).MakeByRefType() }, null), value);
            }
            /// <summary>
            /// AddVelocity takes no arguments and returns nothing.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_AddVelocity(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_AddVelocity(orig_AddVelocity orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            /// <summary>
            /// Matches a parameterless instance AddVelocity on InVoidPortal.
            /// </summary>
            public static event hook_AddVelocity AddVelocity {
                add => HookEndpointManager.Add<hook_AddVelocity>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("AddVelocity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_AddVelocity>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("AddVelocity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>
            /// The handler runs on every call to FixedUpdate, so any work it does is added to each
            /// of those calls.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            /// <summary>
            /// Matches a parameterless instance FixedUpdate on InVoidPortal.
            /// </summary>
            public static event hook_FixedUpdate FixedUpdate {
                add => HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>
            /// A handler that skips orig(self) stops the target's OnExit body from running.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnExit(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnExit(orig_OnExit orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            /// <summary>
            /// Matches a parameterless instance OnExit on InVoidPortal.
            /// </summary>
            public static event hook_OnExit OnExit {
                add => HookEndpointManager.Add<hook_OnExit>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_OnExit>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            /// <summary>
            /// The handler must return an EntityStates.InterruptPriority. Returning orig(self)
            /// keeps the target's value, and returning any other value replaces what the caller
            /// receives.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate global::EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate global::EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(orig_GetMinimumInterruptPriority orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            /// <summary>
            /// Matches a parameterless instance GetMinimumInterruptPriority on InVoidPortal.
            /// </summary>
            public static event hook_GetMinimumInterruptPriority GetMinimumInterruptPriority {
                add => HookEndpointManager.Add<hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
            /// <summary>
            /// Hooks the parameterless InVoidPortal constructor. self is the instance being built.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.HuntressVoidPortal.InVoidPortal self);
            /// <summary>
            /// Empty Type array plus Instance flags, so only the parameterless instance constructor
            /// of InVoidPortal is hooked.
            /// </summary>
            public static event hook_ctor ctor {
                add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            
        }

    }

}

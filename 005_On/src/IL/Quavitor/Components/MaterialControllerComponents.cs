/*
 * Exposes IL-rewriting entry points for a set of material controller types. Each event accessor
 * finds the target method or constructor by reflection and hands the subscriber's
 * ILContext.Manipulator to MonoMod's HookEndpointManager, which holds all registration state. No
 * field backs any event, so nothing is stored here and the events cannot be raised. Every += or -=
 * repeats the reflection lookup using the name, binding flags and exact parameter types written in
 * the accessor. The remove accessor forwards its value to Unmodify for the same method, so
 * unsubscribing needs the delegate instance that was added. UnityEngine supplies Material and
 * Renderer for the two static lookups' parameter lists.
 */
using System;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using System.Reflection;
using UnityEngine;

namespace IL.Quavitor.Components
{
    /// <summary>
    /// Each event mirrors one method or constructor of the type with the same path under the global
    /// Quavitor namespace. Adding an ILContext.Manipulator rewrites that method's instructions, and
    /// removing it withdraws the rewrite. The target types are written with global:: because inside
    /// namespace IL.Quavitor.Components the bare name Quavitor would bind to IL.Quavitor rather
    /// than the content pack.
    /// </summary>
    public static class MaterialControllerComponents
    {
        /// <summary>
        /// Targets a static method whose parameters are exactly bool, Material and string, in that
        /// order. Combining Static with Public and NonPublic finds it at any access level, and the
        /// explicit array rules out overloads with another parameter list. Example:
        /// IL.Quavitor.Components.MaterialControllerComponents.SetShaderKeywordBasedOnBool += manip
        /// runs the add accessor with manip as value, and -= manip later passes that same manip to
        /// Unmodify.
        /// </summary>
        public static event ILContext.Manipulator SetShaderKeywordBasedOnBool{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.hook_SetShaderKeywordBasedOnBool>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetMethod("SetShaderKeywordBasedOnBool", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(bool), typeof(Material), typeof(string) }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.hook_SetShaderKeywordBasedOnBool>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetMethod("SetShaderKeywordBasedOnBool", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(bool), typeof(Material), typeof(string) }, null), value); }
        /// <summary>
        /// Mirrors the static method taking a Renderer and then a Material. The Modify type
        /// argument names hook_PutMaterialIntoMeshRenderer, the On delegate type for the same
        /// method, so the IL event and its On counterpart share one name.
        /// </summary>
        public static event ILContext.Manipulator PutMaterialIntoMeshRenderer{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.hook_PutMaterialIntoMeshRenderer>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetMethod("PutMaterialIntoMeshRenderer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(Renderer), typeof(Material) }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.hook_PutMaterialIntoMeshRenderer>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetMethod("PutMaterialIntoMeshRenderer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(Renderer), typeof(Material) }, null), value); }
        /// <summary>
        /// Reaches the outer type's parameterless instance constructor. Unlike the two events
        /// above, it uses the Instance flag, which excludes any static constructor. A manipulator
        /// here therefore edits the code run when an instance is constructed, not type
        /// initialisation.
        /// </summary>
        public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        /// <summary>
        /// Groups the events for the nested type MaterialController. Nesting this static class the
        /// same way as the target lets subscribers write the target's dotted path with an IL
        /// prefix. The only event offered for this type is its constructor.
        /// </summary>
        public static class MaterialController
        {
            /// <summary>
            /// Both typeof and the On delegate type argument use the nested MaterialController
            /// path. Pointing either one at the outer type's path would register against the outer
            /// MaterialControllerComponents constructor instead.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.MaterialController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.MaterialController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.MaterialController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.MaterialController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }

        /// <summary>
        /// Mirror for the nested HGStandardController type. It and every HG group after it expose
        /// the same four events: Start, GrabMaterialValues, Update and the parameterless
        /// constructor. All four are instance members looked up with an empty parameter array.
        /// </summary>
        public static class HGStandardController
        {
            /// <summary>
            /// The empty Type array restricts the lookup to a Start overload with no parameters,
            /// and the Instance flag skips any static Start. Removal is per delegate: -= withdraws
            /// only the manipulator passed to it.
            /// </summary>
            public static event ILContext.Manipulator Start{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGStandardController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGStandardController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// GrabMaterialValues is matched by its name string at run time rather than checked at
            /// compile time. Renaming the target method without updating this literal leaves the
            /// lookup with no match.
            /// </summary>
            public static event ILContext.Manipulator GrabMaterialValues{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGStandardController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGStandardController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Same shape as Start, applied to the instance, parameterless Update. The GetMethod
            /// call is repeated on each add and each remove, so the reflection cost is paid per
            /// subscription change, not per call to Update.
            /// </summary>
            public static event ILContext.Manipulator Update{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGStandardController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGStandardController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// GetConstructor takes no name, unlike GetMethod. The empty array selects the
            /// constructor without parameters, so a constructor that takes arguments is not reached
            /// by this event.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGStandardController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGStandardController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }

        /// <summary>
        /// Events for the nested HGSnowToppedController. Its four entries match
        /// HGStandardController's one for one and differ only in the typeof target and the On
        /// delegate types, so editing one group leaves the others unchanged.
        /// </summary>
        public static class HGSnowToppedController
        {
            /// <summary>
            /// A manipulator subscribed here is registered for HGSnowToppedController.Start only.
            /// Adding the same delegate to HGStandardController.Start is a separate registration on
            /// a separate method.
            /// </summary>
            public static event ILContext.Manipulator Start{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGSnowToppedController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGSnowToppedController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// The name string and the hook_GrabMaterialValues type argument must refer to the same
            /// member. Here both name GrabMaterialValues on HGSnowToppedController.
            /// </summary>
            public static event ILContext.Manipulator GrabMaterialValues{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGSnowToppedController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGSnowToppedController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Writing HGSnowToppedController.Update += M under the IL prefix calls this add
            /// accessor, which passes M to HookEndpointManager.Modify for the resolved Update.
            /// Writing -= M calls the remove accessor with that same M.
            /// </summary>
            public static event ILContext.Manipulator Update{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGSnowToppedController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGSnowToppedController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Finds the parameterless instance constructor of HGSnowToppedController. Including
            /// BindingFlags.NonPublic means a private or internal constructor is still found.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGSnowToppedController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGSnowToppedController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }

        /// <summary>
        /// Events for HGCloudRemapController. HGOpaqueCloudRemap, further down, is a different
        /// target type with its own group, so a manipulator on one does not touch the other.
        /// </summary>
        public static class HGCloudRemapController
        {
            /// <summary>
            /// Passing null for both the binder and the parameter modifiers uses the default
            /// binder. That binder chooses among methods named Start using the supplied empty
            /// parameter list.
            /// </summary>
            public static event ILContext.Manipulator Start{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGCloudRemapController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGCloudRemapController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Finds GrabMaterialValues among HGCloudRemapController's public and non-public
            /// instance methods. The manipulator receives an ILContext for that method's body to
            /// search and edit.
            /// </summary>
            public static event ILContext.Manipulator GrabMaterialValues{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGCloudRemapController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGCloudRemapController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Registrations made through this accessor are held by HookEndpointManager, and this
            /// class keeps no record of them. They can only be withdrawn through -= with the
            /// delegate that was added.
            /// </summary>
            public static event ILContext.Manipulator Update{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGCloudRemapController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGCloudRemapController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Finds HGCloudRemapController's constructor with no parameters. The On type argument
            /// is the hook_ctor nested under HGCloudRemapController, not the outer type's hook_ctor
            /// of the same name.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGCloudRemapController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGCloudRemapController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }

        /// <summary>
        /// Events for HGIntersectionController. It has the same Start, GrabMaterialValues, Update
        /// and constructor set, with the same lookup flags, as the other HG groups.
        /// </summary>
        public static class HGIntersectionController
        {
            /// <summary>
            /// Start here is found with the Instance flag and an empty parameter list. The typeof
            /// target is the only part that sets it apart from the other groups' Start events.
            /// </summary>
            public static event ILContext.Manipulator Start{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGIntersectionController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGIntersectionController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// The method name is written twice in this line, once for add and once for remove.
            /// Both strings must stay identical, or removal would look up a different member from
            /// the one that was modified.
            /// </summary>
            public static event ILContext.Manipulator GrabMaterialValues{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGIntersectionController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGIntersectionController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Finds Update on HGIntersectionController. Because removal repeats the lookup rather
            /// than reusing a stored MethodInfo, the target type must still resolve the same way
            /// when -= runs.
            /// </summary>
            public static event ILContext.Manipulator Update{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGIntersectionController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGIntersectionController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Finds the parameterless instance constructor of HGIntersectionController.
            /// Subscribing here changes construction of that type only, not the outer
            /// MaterialControllerComponents constructor.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGIntersectionController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGIntersectionController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }

        /// <summary>
        /// Events for HGSolidParallaxController, following the four-event pattern of the other HG
        /// groups.
        /// </summary>
        public static class HGSolidParallaxController
        {
            /// <summary>
            /// Start on HGSolidParallaxController; the add accessor passes the lookup result and
            /// value straight to Modify. Because nothing is cached, the same manipulator can be
            /// removed and added again, each time starting with a fresh GetMethod call.
            /// </summary>
            public static event ILContext.Manipulator Start{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Finds GrabMaterialValues with no parameters. An overload taking arguments would need
            /// its own event with a non-empty Type array.
            /// </summary>
            public static event ILContext.Manipulator GrabMaterialValues{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Update on HGSolidParallaxController; the manipulator receives this method's
            /// ILContext and may move through its instructions with an ILCursor.
            /// </summary>
            public static event ILContext.Manipulator Update{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Parameterless constructor lookup for HGSolidParallaxController, paired with that
            /// type's own hook_ctor delegate type.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }

        /// <summary>
        /// Events for HGWavyClothController, with the same four members and flags as the other HG
        /// groups.
        /// </summary>
        public static class HGWavyClothController
        {
            /// <summary>
            /// The Instance flag matters here: without it, GetMethod with these flags would not
            /// include instance methods, and Start would not be found.
            /// </summary>
            public static event ILContext.Manipulator Start{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGWavyClothController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGWavyClothController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// GrabMaterialValues on HGWavyClothController. Access level does not matter because
            /// both Public and NonPublic are set.
            /// </summary>
            public static event ILContext.Manipulator GrabMaterialValues{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGWavyClothController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGWavyClothController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Update on HGWavyClothController. Unsubscribing a delegate that was never added still
            /// calls Unmodify with the resolved method and that delegate.
            /// </summary>
            public static event ILContext.Manipulator Update{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGWavyClothController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGWavyClothController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// HGWavyClothController's constructor with no parameters, found through the Binder and
            /// ParameterModifier overload of GetConstructor with both set to null.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGWavyClothController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGWavyClothController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }

        /// <summary>
        /// Events for HGOpaqueCloudRemap. It has the same Start, GrabMaterialValues, Update and
        /// constructor entries as the HG groups above.
        /// </summary>
        public static class HGOpaqueCloudRemap
        {
            /// <summary>
            /// Start on HGOpaqueCloudRemap, resolved by name with an empty parameter array.
            /// </summary>
            public static event ILContext.Manipulator Start{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// GrabMaterialValues on HGOpaqueCloudRemap. The HookEndpointManager type argument
            /// comes from the matching On.Quavitor path, so both namespaces must keep the same
            /// nested layout.
            /// </summary>
            public static event ILContext.Manipulator GrabMaterialValues{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Update on HGOpaqueCloudRemap. Each subscription change triggers a new reflection
            /// lookup before control passes to HookEndpointManager.
            /// </summary>
            public static event ILContext.Manipulator Update{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Finds the parameterless instance constructor of HGOpaqueCloudRemap. A constructor
            /// taking arguments is not reached by this event.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }

        /// <summary>
        /// Events for HGDistantWaterController, the last group, following the same four-event
        /// pattern.
        /// </summary>
        public static class HGDistantWaterController
        {
            /// <summary>
            /// Start on HGDistantWaterController. Add and remove use identical lookup arguments, so
            /// both resolve the same method whenever the type is unchanged between them.
            /// </summary>
            public static event ILContext.Manipulator Start{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGDistantWaterController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGDistantWaterController.hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// GrabMaterialValues on HGDistantWaterController, found as a parameterless instance
            /// method of any access level.
            /// </summary>
            public static event ILContext.Manipulator GrabMaterialValues{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGDistantWaterController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGDistantWaterController.hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("GrabMaterialValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Update on HGDistantWaterController. A subscriber's manipulator is passed unchanged
            /// as value to Modify on add and to Unmodify on remove.
            /// </summary>
            public static event ILContext.Manipulator Update{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGDistantWaterController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGDistantWaterController.hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
            /// <summary>
            /// Finds HGDistantWaterController's parameterless instance constructor and pairs it
            /// with that type's hook_ctor delegate, closing the set of constructor events.
            /// </summary>
            public static event ILContext.Manipulator ctor{ add => HookEndpointManager.Modify<On.Quavitor.Components.MaterialControllerComponents.HGDistantWaterController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); remove => HookEndpointManager.Unmodify<On.Quavitor.Components.MaterialControllerComponents.HGDistantWaterController.hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {  }, null), value); }
        }
    }
}

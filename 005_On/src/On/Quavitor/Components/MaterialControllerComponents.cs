/*
 * Exposes hook points for the material controller components: one event per hooked method or
 * parameterless constructor of the outer class and of its nested controller classes. Subscribing
 * runs an add accessor, which finds the target by reflection using exact parameter types and
 * passes it, with the handler, to MonoMod's HookEndpointManager. Unsubscribing does the same
 * lookup and asks the manager to detach that handler. The manager keeps the attached hooks, keyed
 * by method and delegate, so a removal needs a delegate equal to the one that was added. Each
 * event has an orig delegate that matches the target's signature and a hook delegate that receives
 * orig first, so the handler decides whether and when the original body runs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Path = System.IO.Path;
using MethodDef = MonoMod.Cil.ILContext.Manipulator;
using BF = System.Reflection.BindingFlags;
using System.Runtime.CompilerServices;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Utils;
using System.CodeDom.Compiler;
using System.ComponentModel;
using R2API.Utils;
using On;
using UnityEngine.Networking;
using RoR2.Audio;
using RoR2.Projectile;
using Quavitor.Components;
using On.Quavitor.Components;

#pragma warning disable CS0108 // hides inherited member
#pragma warning disable CS0109 // hides inherited member WITHOUT the "new" keyword
#pragma warning disable CS0618
namespace On.Quavitor.Components
{
    /// <summary>
    /// Hook surface for the class of the same name in Quavitor.Components. Every member is an event
    /// whose add and remove accessors attach or detach a handler on the matching method. There is
    /// no backing delegate field, so subscribing stores nothing in this class. The target type is
    /// always written with global:: because inside this namespace a bare Quavitor resolves to
    /// On.Quavitor. That would point at these hook classes instead of the real components.
    /// </summary>
    public static class MaterialControllerComponents
    {
        /// <summary>
        /// Hooks the static three-argument keyword helper. A handler gets orig plus the enabled,
        /// material and keyword arguments. It may change them before calling orig, or skip orig so
        /// the original body does not run for that call.
        /// </summary>
        public static event hook_SetShaderKeywordBasedOnBool SetShaderKeywordBasedOnBool
        {
            add
            {
                // BF.Public | BF.NonPublic finds the method at any access level. The Type array
                // must list bool, Material and string in their declared order. GetMethod returns
                // null when nothing matches, so a changed signature stops the hook binding when
                // someone subscribes, not when the code is built.
                HookEndpointManager.Add<hook_SetShaderKeywordBasedOnBool>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetMethod("SetShaderKeywordBasedOnBool", BF.Public | BF.NonPublic | BF.Static, null, new Type[] { typeof(bool), typeof(Material), typeof(string) }, null), value);
            }
            remove
            {
                // Repeats the add lookup, then finds the hook on this method by the delegate
                // given. Pass the delegate instance that was used to subscribe: a fresh lambda
                // with a different closure is not equal to it, and the earlier hook stays
                // attached.
                HookEndpointManager.Remove<hook_SetShaderKeywordBasedOnBool>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetMethod("SetShaderKeywordBasedOnBool", BF.Public | BF.NonPublic | BF.Static, null, new Type[] { typeof(bool), typeof(Material), typeof(string) }, null), value);
            }
        }

        /// <summary>
        /// Hooks the static helper that takes a Renderer and a Material. The handler sees both
        /// arguments before the original runs, so it can swap the material, inspect the renderer,
        /// or call orig more than once.
        /// </summary>
        public static event hook_PutMaterialIntoMeshRenderer PutMaterialIntoMeshRenderer
        {
            add
            {
                // Parameter types are matched exactly. typeof(Renderer) matches only a method
                // declared with a Renderer parameter, not one declared with a subclass such as
                // MeshRenderer, even though the delegate names the parameter meshRenderer.
                HookEndpointManager.Add<hook_PutMaterialIntoMeshRenderer>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetMethod("PutMaterialIntoMeshRenderer", BF.Public | BF.NonPublic | BF.Static, null, new Type[] { typeof(Renderer), typeof(Material) }, null), value);
            }
            remove
            {
                // Uses the same Type array as the add accessor. Keep the two arrays in step: if
                // they differ, Remove addresses another method than the one the hook is attached
                // to.
                HookEndpointManager.Remove<hook_PutMaterialIntoMeshRenderer>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetMethod("PutMaterialIntoMeshRenderer", BF.Public | BF.NonPublic | BF.Static, null, new Type[] { typeof(Renderer), typeof(Material) }, null), value);
            }
        }

        /// <summary>
        /// Hooks the parameterless instance constructor of the outer component type. BF.Instance is
        /// used here, though the outer type's other hooked members are static, because constructors
        /// are instance members. A static type initializer is not matched.
        /// </summary>
        public static event hook_ctor ctor
        {
            add
            {
                // An empty Type array selects only the constructor that takes no arguments. A
                // handler must call orig(self) for the constructor body, including instance field
                // initializers, to run on the new object.
                HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Hook surface for the nested MaterialController type, which has only a constructor hook
        /// here. Names such as ctor, orig_ctor and hook_ctor are declared again inside this class.
        /// C# resolves an unqualified name to the innermost declaration, so inside this class they
        /// mean the MaterialController versions, not the outer ones.
        /// </summary>
        public static class MaterialController
        {
            /// <summary>
            /// Patches the nested type's own parameterless constructor. That is a different method
            /// from the outer type's constructor, so a handler on one never fires for the other.
            /// </summary>
            public static event hook_ctor ctor
            {
                add
                {
                    // The nested type is reached through the outer component type, so renaming or
                    // moving either one changes this typeof path and the delegate signatures
                    // below.
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.MaterialController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.MaterialController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// The original constructor as the hook sees it: the object being built arrives as
            /// self, and orig(self) runs the real constructor body on it. EditorBrowsable(Never)
            /// hides the delegate from editor completion lists, but it stays public and callable.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.MaterialController self);

            /// <summary>
            /// Handler shape for the constructor event: orig first, then self. The return type is
            /// void, so a handler cannot substitute another object. It can only act on self before
            /// or after calling orig.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.MaterialController self);
        }

        /// <summary>
        /// Hook surface for the nested HGStandardController type: events for its instance methods
        /// Start, GrabMaterialValues and Update, plus its parameterless constructor. All four use
        /// BF.Instance and an empty Type array, so each binds only to a parameterless instance
        /// member with that exact name, public or not.
        /// </summary>
        public static class HGStandardController
        {
            /// <summary>
            /// The handler replaces Start for every instance of the type, not for one object. To
            /// act on a single object, compare self inside the handler and call orig(self) for all
            /// the others.
            /// </summary>
            public static event hook_Start Start
            {
                add
                {
                    // GetMethod with an empty Type array does not match an overload of Start that
                    // takes parameters. If only such an overload existed, the lookup would return
                    // null.
                    HookEndpointManager.Add<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// Hooks GrabMaterialValues on every HGStandardController instance. The event is
            /// static, so the subscription lasts until it is removed, whatever happens to
            /// individual objects.
            /// </summary>
            public static event hook_GrabMaterialValues GrabMaterialValues
            {
                add
                {
                    HookEndpointManager.Add<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// A handler on Update runs on every call to that method, for every instance, so any
            /// work it adds repeats per call. The reflection lookup runs only when subscribing or
            /// unsubscribing.
            /// </summary>
            public static event hook_Update Update
            {
                add
                {
                    HookEndpointManager.Add<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// When the handler starts, self is still being constructed. Members set by the
            /// constructor keep their default values until orig(self) returns.
            /// </summary>
            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGStandardController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// Calling orig_Start invokes the next hook in the chain, or the original Start body at
            /// the end of the chain, with self as the receiving instance.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::Quavitor.Components.MaterialControllerComponents.HGStandardController self);

            /// <summary>
            /// Handler shape for Start: it may run code before, after or instead of orig(self).
            /// Returning without calling orig suppresses the original Start for that call.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::Quavitor.Components.MaterialControllerComponents.HGStandardController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_GrabMaterialValues(global::Quavitor.Components.MaterialControllerComponents.HGStandardController self);

            /// <summary>
            /// The delegate names are unqualified and declared separately in each controller class,
            /// so this hook_GrabMaterialValues is a different type from the same-named delegate in
            /// the sibling classes. A handler written for one sibling does not type-check against
            /// another.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_GrabMaterialValues(orig_GrabMaterialValues orig, global::Quavitor.Components.MaterialControllerComponents.HGStandardController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::Quavitor.Components.MaterialControllerComponents.HGStandardController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::Quavitor.Components.MaterialControllerComponents.HGStandardController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.HGStandardController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.HGStandardController self);
        }

        /// <summary>
        /// Hook surface for the nested HGSnowToppedController type, with the same four events.
        /// GetMethod without BF.DeclaredOnly also searches base classes for public and protected
        /// methods. A private method declared only on a base class is not returned, though.
        /// </summary>
        public static class HGSnowToppedController
        {
            public static event hook_Start Start
            {
                add
                {
                    HookEndpointManager.Add<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_GrabMaterialValues GrabMaterialValues
            {
                add
                {
                    HookEndpointManager.Add<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// Subscribing the same handler twice attaches two hooks, so it runs twice per call.
            /// Each Remove with that delegate detaches one of them.
            /// </summary>
            public static event hook_Update Update
            {
                add
                {
                    HookEndpointManager.Add<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// If this type had only constructors with parameters, GetConstructor with an empty
            /// Type array would return null and the subscription could not bind.
            /// </summary>
            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_GrabMaterialValues(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_GrabMaterialValues(orig_GrabMaterialValues orig, global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.HGSnowToppedController self);
        }

        /// <summary>
        /// Hook surface for the nested HGCloudRemapController type. Its accessors differ from the
        /// other controller classes only in the type named in typeof and the self type of the
        /// delegates.
        /// </summary>
        public static class HGCloudRemapController
        {
            public static event hook_Start Start
            {
                add
                {
                    HookEndpointManager.Add<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// The hook runs in place of GrabMaterialValues, so an exception thrown by a handler
            /// goes to whatever called GrabMaterialValues.
            /// </summary>
            public static event hook_GrabMaterialValues GrabMaterialValues
            {
                add
                {
                    HookEndpointManager.Add<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_Update Update
            {
                add
                {
                    HookEndpointManager.Add<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_GrabMaterialValues(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_GrabMaterialValues(orig_GrabMaterialValues orig, global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.HGCloudRemapController self);
        }

        /// <summary>
        /// Hook surface for the nested HGIntersectionController type. Its Start,
        /// GrabMaterialValues, Update and constructor events follow the same lookup-then-attach
        /// pattern as its siblings.
        /// </summary>
        public static class HGIntersectionController
        {
            public static event hook_Start Start
            {
                add
                {
                    HookEndpointManager.Add<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_GrabMaterialValues GrabMaterialValues
            {
                add
                {
                    HookEndpointManager.Add<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// Each accessor does a fresh reflection lookup and caches no MethodInfo, so repeated
            /// subscribe and unsubscribe cycles repeat that lookup every time.
            /// </summary>
            public static event hook_Update Update
            {
                add
                {
                    HookEndpointManager.Add<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_GrabMaterialValues(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_GrabMaterialValues(orig_GrabMaterialValues orig, global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.HGIntersectionController self);
        }

        /// <summary>
        /// Hook surface for the nested HGSolidParallaxController type. Subscribing to Start here
        /// patches only this type's Start, even though each sibling class declares a method with
        /// the same name.
        /// </summary>
        public static class HGSolidParallaxController
        {
            public static event hook_Start Start
            {
                add
                {
                    HookEndpointManager.Add<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_GrabMaterialValues GrabMaterialValues
            {
                add
                {
                    HookEndpointManager.Add<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_Update Update
            {
                add
                {
                    HookEndpointManager.Add<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// Inside this class, the unqualified hook_ctor means the delegate declared below,
            /// which takes HGSolidParallaxController as self, not the outer class's hook_ctor.
            /// </summary>
            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_GrabMaterialValues(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_GrabMaterialValues(orig_GrabMaterialValues orig, global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.HGSolidParallaxController self);
        }

        /// <summary>
        /// Hook surface for the nested HGWavyClothController type, built like its siblings. The
        /// constructor hook and the Start hook are separate: one fires when an object is created,
        /// the other only when Start is called, and neither implies the other.
        /// </summary>
        public static class HGWavyClothController
        {
            public static event hook_Start Start
            {
                add
                {
                    HookEndpointManager.Add<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_GrabMaterialValues GrabMaterialValues
            {
                add
                {
                    HookEndpointManager.Add<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_Update Update
            {
                add
                {
                    HookEndpointManager.Add<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            /// <summary>
            /// The orig delegates take self as an explicit first parameter: the hook turns an
            /// instance call into a call that passes the receiver along as an argument.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_GrabMaterialValues(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_GrabMaterialValues(orig_GrabMaterialValues orig, global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.HGWavyClothController self);
        }

        /// <summary>
        /// Hook surface for the nested HGOpaqueCloudRemap type, whose name, unlike its siblings,
        /// has no Controller suffix. The typeof expressions and delegate signatures use that exact
        /// name, so the nested type must keep it for these hooks to compile.
        /// </summary>
        public static class HGOpaqueCloudRemap
        {
            public static event hook_Start Start
            {
                add
                {
                    HookEndpointManager.Add<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_GrabMaterialValues GrabMaterialValues
            {
                add
                {
                    HookEndpointManager.Add<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_Update Update
            {
                add
                {
                    HookEndpointManager.Add<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_GrabMaterialValues(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_GrabMaterialValues(orig_GrabMaterialValues orig, global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.HGOpaqueCloudRemap self);
        }

        /// <summary>
        /// Hook surface for the nested HGDistantWaterController type, with the same Start,
        /// GrabMaterialValues, Update and constructor events. A handler on its Update must call
        /// orig(self) on each call for the original per-call behaviour to continue.
        /// </summary>
        public static class HGDistantWaterController
        {
            public static event hook_Start Start
            {
                add
                {
                    HookEndpointManager.Add<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Start>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("Start", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_GrabMaterialValues GrabMaterialValues
            {
                add
                {
                    HookEndpointManager.Add<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GrabMaterialValues>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("GrabMaterialValues", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_Update Update
            {
                add
                {
                    HookEndpointManager.Add<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Update>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetMethod("Update", BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController).GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, new Type[] { }, null), value);
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_GrabMaterialValues(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_GrabMaterialValues(orig_GrabMaterialValues orig, global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents.HGDistantWaterController self);
        }

        /// <summary>
        /// The original call for PutMaterialIntoMeshRenderer. The target is static, so there is no
        /// self parameter and orig takes exactly the two target arguments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_PutMaterialIntoMeshRenderer(Renderer meshRenderer, Material material);

        /// <summary>
        /// Handler shape: orig first, then renderer and material in the target's order. The handler
        /// may pass different arguments to orig than the ones it received.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_PutMaterialIntoMeshRenderer(orig_PutMaterialIntoMeshRenderer orig, Renderer meshRenderer, Material material);
        /// <summary>
        /// The target is static, so orig takes the target's three arguments with no receiver, in
        /// the order the GetMethod lookup lists them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_SetShaderKeywordBasedOnBool(bool enabled, Material material, string keyword);

        /// <summary>
        /// A handler may flip enabled or change keyword before forwarding to orig. That changes
        /// what the original applies to the material for that call only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_SetShaderKeywordBasedOnBool(orig_SetShaderKeywordBasedOnBool orig, bool enabled, Material material, string keyword);
        /// <summary>
        /// Original constructor delegate for the outer component type. It is declared at the outer
        /// level, so it is distinct from the same-named orig_ctor delegates in each nested class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::Quavitor.Components.MaterialControllerComponents self);

        /// <summary>
        /// Handler shape for the outer constructor event. Inside the nested classes this name is
        /// hidden by their own hook_ctor, so code there must write
        /// MaterialControllerComponents.hook_ctor to reach this one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::Quavitor.Components.MaterialControllerComponents self);
    }
}
#pragma warning restore CS0108
#pragma warning restore CS0109
#pragma warning restore CS0618

/*
 * Lets other code attach detours to methods and constructors of DralaTo.Content.MultiTargetEquip
 * and of its nested types CourierOrb, MultiTargetEquipTargetBehaviour and
 * CourierTeleportInController, using static events named after those members. Each event's add
 * accessor finds the target by reflection, using its name and exact parameter types, and hands it
 * with the handler to HookEndpointManager.Add. The remove accessor repeats the same lookup and
 * calls HookEndpointManager.Remove. A handler matches a hook_ delegate: it receives an orig_
 * delegate for running the original plus the instance and arguments, and whatever it returns
 * becomes the call's result. Live detours are tracked by HookEndpointManager against the method
 * and delegate, so detaching needs a delegate equal to the one attached.
 */
namespace On.DralaTo.Content {
    using MonoMod.RuntimeDetour.HookGen;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using UnityEngine;

    /// <summary>
    /// Mirrors the instance members of the MultiTargetEquip content type, and each nested static
    /// class below mirrors one nested type of it. An event name here must match the real member
    /// name exactly, because the string is the only link to the target.
    /// </summary>
    public static class MultiTargetEquip {
        /// <summary>
        /// Covers private as well as public instance methods, so non-public members can be
        /// detoured. Static methods fall outside this set. When a lookup matches nothing, GetMethod
        /// or GetConstructor returns null, and the accessors pass that result on without checking
        /// it.
        /// </summary>
        private const BindingFlags AnyInstance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Type.EmptyTypes restricts the match to the parameterless Init overload. The handler
        /// receives orig_Init and the instance, and must call orig(self) if the original body
        /// should still run.
        /// </summary>
        public static event hook_Init Init {
            add { HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("Init", AnyInstance, null, Type.EmptyTypes, null), value); }
            remove { HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("Init", AnyInstance, null, Type.EmptyTypes, null), value); }
        }

        /// <summary>
        /// Matches only the overload taking a single RoR2.CharacterBody. The Vector3 the handler
        /// returns replaces the original's result, so a handler that changes the position without
        /// calling orig must produce a full value itself.
        /// </summary>
        public static event hook_OriginFromBody OriginFromBody {
            add { HookEndpointManager.Add<hook_OriginFromBody>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("OriginFromBody", AnyInstance, null, new Type[] { typeof(global::RoR2.CharacterBody) }, null), value); }
            remove { HookEndpointManager.Remove<hook_OriginFromBody>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("OriginFromBody", AnyInstance, null, new Type[] { typeof(global::RoR2.CharacterBody) }, null), value); }
        }

        /// <summary>
        /// Matches the overload taking a RoR2.EquipmentSlot. The bool the handler returns is what
        /// the caller of OnActivationServer receives, so passing through orig's result keeps the
        /// original behaviour.
        /// </summary>
        public static event hook_OnActivationServer OnActivationServer {
            add { HookEndpointManager.Add<hook_OnActivationServer>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("OnActivationServer", AnyInstance, null, new Type[] { typeof(global::RoR2.EquipmentSlot) }, null), value); }
            remove { HookEndpointManager.Remove<hook_OnActivationServer>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("OnActivationServer", AnyInstance, null, new Type[] { typeof(global::RoR2.EquipmentSlot) }, null), value); }
        }

        /// <summary>
        /// Parameterless lookup, so only the overload with no arguments is detoured.
        /// </summary>
        public static event hook_AssignEquipmentValues AssignEquipmentValues {
            add { HookEndpointManager.Add<hook_AssignEquipmentValues>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("AssignEquipmentValues", AnyInstance, null, Type.EmptyTypes, null), value); }
            remove { HookEndpointManager.Remove<hook_AssignEquipmentValues>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("AssignEquipmentValues", AnyInstance, null, Type.EmptyTypes, null), value); }
        }

        /// <summary>
        /// The lookup uses R2API.ItemDisplayRuleDict to pick the overload. The paired delegates
        /// type the argument as object, so a handler casts it back to ItemDisplayRuleDict before
        /// using it.
        /// </summary>
        public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules {
            add { HookEndpointManager.Add<hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("PopulateItemDisplayRules", AnyInstance, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value); }
            remove { HookEndpointManager.Remove<hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.MultiTargetEquip).GetMethod("PopulateItemDisplayRules", AnyInstance, null, new Type[] { typeof(global::R2API.ItemDisplayRuleDict) }, null), value); }
        }

        /// <summary>
        /// Detours the parameterless instance constructor. Calling orig(self) runs the constructor
        /// body on the already allocated object, so fields the constructor sets are only valid
        /// after that call.
        /// </summary>
        public static event hook_ctor ctor {
            add { HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.MultiTargetEquip).GetConstructor(AnyInstance, null, Type.EmptyTypes, null), value); }
            remove { HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.MultiTargetEquip).GetConstructor(AnyInstance, null, Type.EmptyTypes, null), value); }
        }

        /// <summary>
        /// Signature of the original OnActivationServer as a handler calls it: the instance comes
        /// first, followed by the method's own parameters.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate bool orig_OnActivationServer(global::DralaTo.Content.MultiTargetEquip self, global::RoR2.EquipmentSlot equipmentSlot);

        /// <summary>
        /// Handler shape: orig comes first so the handler can decide whether, when and with what
        /// slot the original runs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate bool hook_OnActivationServer(orig_OnActivationServer orig, global::DralaTo.Content.MultiTargetEquip self, global::RoR2.EquipmentSlot equipmentSlot);

        /// <summary>
        /// Calling this runs the original OriginFromBody, or the next detour in the chain when
        /// several are attached.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate Vector3 orig_OriginFromBody(global::DralaTo.Content.MultiTargetEquip self, global::RoR2.CharacterBody body);

        /// <summary>
        /// Handler for OriginFromBody. Its return value is the Vector3 seen by the caller.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate Vector3 hook_OriginFromBody(orig_OriginFromBody orig, global::DralaTo.Content.MultiTargetEquip self, global::RoR2.CharacterBody body);

        /// <summary>
        /// Calls the original Init, or the next detour in the chain, for the given instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.MultiTargetEquip self);

        /// <summary>
        /// Handler for Init. Skipping orig means the original initialisation never runs for that
        /// call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.MultiTargetEquip self);

        /// <summary>
        /// Calls the original AssignEquipmentValues, or the next detour in the chain.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignEquipmentValues(global::DralaTo.Content.MultiTargetEquip self);

        /// <summary>
        /// Handler for AssignEquipmentValues. Code placed after orig(self) sees the values the
        /// original assigned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignEquipmentValues(orig_AssignEquipmentValues orig, global::DralaTo.Content.MultiTargetEquip self);

        /// <summary>
        /// The argument is typed object even though the target method takes ItemDisplayRuleDict, so
        /// callers of orig pass the dictionary through unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.MultiTargetEquip self, object itemDisplayRuleDict);

        /// <summary>
        /// Handler for PopulateItemDisplayRules. Entries it adds before or after orig land in the
        /// same dictionary the original fills.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::DralaTo.Content.MultiTargetEquip self, object itemDisplayRuleDict);

        /// <summary>
        /// Runs the original parameterless constructor, or the next detour in the chain, on self.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.MultiTargetEquip self);

        /// <summary>
        /// Handler for the constructor detour attached through the ctor event above.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.MultiTargetEquip self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);

        /// <summary>
        /// Detour events for the nested MultiTargetEquipTargetBehaviour type. Its lookups use that
        /// nested type, not the outer one.
        /// </summary>
        public static class MultiTargetEquipTargetBehaviour {
            /// <summary>
            /// Matches the overload taking a RoR2.EquipmentSlot.UserTargetInfo. The handler's
            /// GameObject result replaces the prefab the original would return.
            /// </summary>
            public static event hook_GetTargetIndicatorPrefab GetTargetIndicatorPrefab {
                add { HookEndpointManager.Add<hook_GetTargetIndicatorPrefab>(typeof(global::DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour).GetMethod("GetTargetIndicatorPrefab", AnyInstance, null, new Type[] { typeof(global::RoR2.EquipmentSlot.UserTargetInfo) }, null), value); }
                remove { HookEndpointManager.Remove<hook_GetTargetIndicatorPrefab>(typeof(global::DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour).GetMethod("GetTargetIndicatorPrefab", AnyInstance, null, new Type[] { typeof(global::RoR2.EquipmentSlot.UserTargetInfo) }, null), value); }
            }

            /// <summary>
            /// Inside this class, hook_ctor names the nested delegate declared below, whose self is
            /// a MultiTargetEquipTargetBehaviour. The outer class's hook_ctor is a different type.
            /// </summary>
            public static event hook_ctor ctor {
                add { HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour).GetConstructor(AnyInstance, null, Type.EmptyTypes, null), value); }
                remove { HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour).GetConstructor(AnyInstance, null, Type.EmptyTypes, null), value); }
            }

            /// <summary>
            /// The info argument arrives boxed as ValueType. Callers of orig pass it back in that
            /// form, and code that reads it unboxes it to EquipmentSlot.UserTargetInfo.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate GameObject orig_GetTargetIndicatorPrefab(global::DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour self, ValueType info);

            /// <summary>
            /// Handler for GetTargetIndicatorPrefab. Returning a different GameObject here changes
            /// the indicator for that target.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate GameObject hook_GetTargetIndicatorPrefab(orig_GetTargetIndicatorPrefab orig, global::DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour self, ValueType info);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.MultiTargetEquip.MultiTargetEquipTargetBehaviour self);
        }

        /// <summary>
        /// Detour events for the nested CourierOrb type. Each lookup here uses CourierOrb and the
        /// same instance-only binding flags.
        /// </summary>
        public static class CourierOrb {
            /// <summary>
            /// Parameterless Begin. A handler wraps the whole call, so work done before orig runs
            /// ahead of the original setup.
            /// </summary>
            public static event hook_Begin Begin {
                add { HookEndpointManager.Add<hook_Begin>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierOrb).GetMethod("Begin", AnyInstance, null, Type.EmptyTypes, null), value); }
                remove { HookEndpointManager.Remove<hook_Begin>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierOrb).GetMethod("Begin", AnyInstance, null, Type.EmptyTypes, null), value); }
            }

            /// <summary>
            /// Parameterless OnArrival. A handler that skips orig suppresses whatever the original
            /// does on arrival.
            /// </summary>
            public static event hook_OnArrival OnArrival {
                add { HookEndpointManager.Add<hook_OnArrival>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierOrb).GetMethod("OnArrival", AnyInstance, null, Type.EmptyTypes, null), value); }
                remove { HookEndpointManager.Remove<hook_OnArrival>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierOrb).GetMethod("OnArrival", AnyInstance, null, Type.EmptyTypes, null), value); }
            }

            /// <summary>
            /// Matches the overload taking a single GameObject and returning IEnumerator. The
            /// detour wraps only the call that produces the enumerator. If the original is an
            /// iterator, its body runs later as the enumerator is advanced, outside the handler.
            /// </summary>
            public static event hook_ReturnCourierSphereServer ReturnCourierSphereServer {
                add { HookEndpointManager.Add<hook_ReturnCourierSphereServer>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierOrb).GetMethod("ReturnCourierSphereServer", AnyInstance, null, new Type[] { typeof(GameObject) }, null), value); }
                remove { HookEndpointManager.Remove<hook_ReturnCourierSphereServer>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierOrb).GetMethod("ReturnCourierSphereServer", AnyInstance, null, new Type[] { typeof(GameObject) }, null), value); }
            }

            /// <summary>
            /// Detours the parameterless CourierOrb constructor, using the nested hook_ctor
            /// delegate.
            /// </summary>
            public static event hook_ctor ctor {
                add { HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierOrb).GetConstructor(AnyInstance, null, Type.EmptyTypes, null), value); }
                remove { HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierOrb).GetConstructor(AnyInstance, null, Type.EmptyTypes, null), value); }
            }

            /// <summary>
            /// Runs the original Begin, or the next detour in the chain, on self.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Begin(global::DralaTo.Content.MultiTargetEquip.CourierOrb self);

            /// <summary>
            /// Handler for Begin.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Begin(orig_Begin orig, global::DralaTo.Content.MultiTargetEquip.CourierOrb self);

            /// <summary>
            /// Runs the original OnArrival, or the next detour in the chain, on self.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnArrival(global::DralaTo.Content.MultiTargetEquip.CourierOrb self);

            /// <summary>
            /// Handler for OnArrival.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnArrival(orig_OnArrival orig, global::DralaTo.Content.MultiTargetEquip.CourierOrb self);

            /// <summary>
            /// Returns the enumerator produced by the original. A handler may return it as is, wrap
            /// it, or replace it.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate IEnumerator orig_ReturnCourierSphereServer(global::DralaTo.Content.MultiTargetEquip.CourierOrb self, GameObject ownerObject);

            /// <summary>
            /// Handler for ReturnCourierSphereServer. Its returned IEnumerator is what the caller
            /// receives, and ownerObject can be changed before it is passed to orig.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate IEnumerator hook_ReturnCourierSphereServer(orig_ReturnCourierSphereServer orig, global::DralaTo.Content.MultiTargetEquip.CourierOrb self, GameObject ownerObject);

            /// <summary>
            /// Runs the original CourierOrb constructor, or the next detour in the chain, on self.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.MultiTargetEquip.CourierOrb self);

            /// <summary>
            /// Handler for the CourierOrb constructor detour.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.MultiTargetEquip.CourierOrb self);
        }

        /// <summary>
        /// Detour events for the nested CourierTeleportInController type.
        /// </summary>
        public static class CourierTeleportInController {
            /// <summary>
            /// Parameterless Start lookup. The handler runs in place of each call to Start.
            /// </summary>
            public static event hook_Start Start {
                add { HookEndpointManager.Add<hook_Start>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController).GetMethod("Start", AnyInstance, null, Type.EmptyTypes, null), value); }
                remove { HookEndpointManager.Remove<hook_Start>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController).GetMethod("Start", AnyInstance, null, Type.EmptyTypes, null), value); }
            }

            /// <summary>
            /// Parameterless Update lookup. An attached handler runs on every call to Update, not
            /// once.
            /// </summary>
            public static event hook_Update Update {
                add { HookEndpointManager.Add<hook_Update>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController).GetMethod("Update", AnyInstance, null, Type.EmptyTypes, null), value); }
                remove { HookEndpointManager.Remove<hook_Update>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController).GetMethod("Update", AnyInstance, null, Type.EmptyTypes, null), value); }
            }

            /// <summary>
            /// Parameterless OnDestroy lookup. A handler that skips orig leaves out the original
            /// teardown.
            /// </summary>
            public static event hook_OnDestroy OnDestroy {
                add { HookEndpointManager.Add<hook_OnDestroy>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController).GetMethod("OnDestroy", AnyInstance, null, Type.EmptyTypes, null), value); }
                remove { HookEndpointManager.Remove<hook_OnDestroy>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController).GetMethod("OnDestroy", AnyInstance, null, Type.EmptyTypes, null), value); }
            }

            /// <summary>
            /// Detours the parameterless CourierTeleportInController constructor.
            /// </summary>
            public static event hook_ctor ctor {
                add { HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController).GetConstructor(AnyInstance, null, Type.EmptyTypes, null), value); }
                remove { HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController).GetConstructor(AnyInstance, null, Type.EmptyTypes, null), value); }
            }

            /// <summary>
            /// Runs the original OnDestroy, or the next detour in the chain, on self.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnDestroy(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController self);

            /// <summary>
            /// Handler for OnDestroy.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnDestroy(orig_OnDestroy orig, global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController self);

            /// <summary>
            /// Runs the original Start, or the next detour in the chain, on self.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController self);

            /// <summary>
            /// Handler for Start.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController self);

            /// <summary>
            /// Runs the original Update, or the next detour in the chain, on self.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController self);

            /// <summary>
            /// Handler for Update.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController self);

            /// <summary>
            /// Runs the original constructor, or the next detour in the chain, on self.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController self);

            /// <summary>
            /// Handler for the CourierTeleportInController constructor detour.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.MultiTargetEquip.CourierTeleportInController self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_cctor();

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
        }
    }
}

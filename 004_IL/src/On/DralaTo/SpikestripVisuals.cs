/*
 * Lets other code attach detours to the members of global::DralaTo.SpikestripVisuals and its
 * nested ActiveTempVFXReference, and detach them again, by subscribing to static events. Each
 * member has a pair of delegates: an orig delegate with the target's own signature, and a hook
 * delegate that takes that orig first and then the same arguments. Each event's add and remove
 * accessors look the target up by reflection, using its name, whether it is static or instance,
 * and its exact parameter types. They then pass the handler to HookEndpointManager. Adding
 * installs the hook on that method, and removing takes it off.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;
using UnityEngine;

namespace On.DralaTo
{
    /// <summary>
    /// Mirrors global::DralaTo.SpikestripVisuals by name, so hooks on a member are found under the
    /// same type and member names here.
    /// </summary>
    public static class SpikestripVisuals
    {
        /// <summary>
        /// An instance target's orig delegate takes the object as an explicit first parameter,
        /// self. A hook that calls orig(self) runs the hooked member's own body, and skipping that
        /// call skips the body.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.SpikestripVisuals self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(SpikestripVisuals.orig_ctor orig, global::DralaTo.SpikestripVisuals self);

        /// <summary>
        /// Delegate pair for the static constructor, which has no parameters. No event in this
        /// class uses them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(SpikestripVisuals.orig_cctor orig);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnEnable(global::DralaTo.SpikestripVisuals self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnEnable(SpikestripVisuals.orig_OnEnable orig, global::DralaTo.SpikestripVisuals self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnDisable(global::DralaTo.SpikestripVisuals self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnDisable(SpikestripVisuals.orig_OnDisable orig, global::DralaTo.SpikestripVisuals self);

        /// <summary>
        /// Static target with no self parameter, so hooks receive only the material and the
        /// predicate over a CharacterModel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_RegisterOverlayMaterial(Material material, Func<global::RoR2.CharacterModel, bool> activeCondition);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_RegisterOverlayMaterial(SpikestripVisuals.orig_RegisterOverlayMaterial orig, Material material, Func<global::RoR2.CharacterModel, bool> activeCondition);

        /// <summary>
        /// A hook may change any of the four arguments before it forwards them to orig. For
        /// example, it could wrap the radius function or pass a different childLocatorOverride
        /// string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_RegisterTemporaryVFX(GameObject prefab, Func<global::RoR2.CharacterBody, float> radius, Func<global::RoR2.CharacterBody, bool> activeCondition, string childLocatorOverride);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_RegisterTemporaryVFX(SpikestripVisuals.orig_RegisterTemporaryVFX orig, GameObject prefab, Func<global::RoR2.CharacterBody, float> radius, Func<global::RoR2.CharacterBody, bool> activeCondition, string childLocatorOverride);

        /// <summary>
        /// The target is itself a handler for CharacterModel.UpdateOverlays. Its first argument,
        /// the next step in that chain, is carried here as object, so a hook passes it to orig
        /// without changing it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_CharacterModel_UpdateOverlays(object orig, global::RoR2.CharacterModel self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_CharacterModel_UpdateOverlays(SpikestripVisuals.orig_CharacterModel_UpdateOverlays orig, object p1, global::RoR2.CharacterModel self);

        /// <summary>
        /// Static target taking a model, a material and a flag. A hook can change the flag before
        /// calling orig, to alter how the target treats the overlay.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_UpdateOverlay(global::RoR2.CharacterModel model, Material overlayMaterial, bool condition);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_UpdateOverlay(SpikestripVisuals.orig_UpdateOverlay orig, global::RoR2.CharacterModel model, Material overlayMaterial, bool condition);

        /// <summary>
        /// Same shape as the overlays handler, but for
        /// CharacterBody.UpdateAllTemporaryVisualEffects. The first argument is an object that
        /// stands for the chained original and should go to orig as received.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_CharacterBody_UpdateAllTemporaryVisualEffects(object orig, global::RoR2.CharacterBody self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_CharacterBody_UpdateAllTemporaryVisualEffects(SpikestripVisuals.orig_CharacterBody_UpdateAllTemporaryVisualEffects orig, object p1, global::RoR2.CharacterBody self);

        /// <summary>
        /// This pair returns a value, so the hook must return a TemporaryVisualEffect: either the
        /// result of orig or a replacement.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.TemporaryVisualEffect orig_InstantiatePrefab(global::DralaTo.SpikestripVisuals.TemporaryVFX temporaryVFX, global::RoR2.CharacterBody body);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.TemporaryVisualEffect hook_InstantiatePrefab(SpikestripVisuals.orig_InstantiatePrefab orig, global::DralaTo.SpikestripVisuals.TemporaryVFX temporaryVFX, global::RoR2.CharacterBody body);

        /// <summary>
        /// Subscribing with += installs the handler on the instance method OnEnable. Unsubscribing
        /// with -= removes it.
        /// </summary>
        public static event hook_OnEnable OnEnable
        {
            add
            {
                // The empty Type array matches only the parameterless overload. Because NonPublic
                // is included, a private OnEnable is found too.
                HookEndpointManager.Add<hook_OnEnable>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("OnEnable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // The method is looked up again in the same way, and the same handler instance is
                // passed, so it can be matched to the one added. Keep a reference to the handler
                // if it must be removed later; a new lambda with the same body is a different
                // handler.
                HookEndpointManager.Remove<hook_OnEnable>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("OnEnable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        public static event hook_OnDisable OnDisable
        {
            add
            {
                HookEndpointManager.Add<hook_OnDisable>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_OnDisable>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Hooks the static RegisterOverlayMaterial method. The Static binding flag means an
        /// instance method with this name would not match.
        /// </summary>
        public static event hook_RegisterOverlayMaterial RegisterOverlayMaterial
        {
            add
            {
                // The parameter types pin the overload to (Material, Func<CharacterModel, bool>).
                // An overload with any other parameter list is not hooked.
                HookEndpointManager.Add<hook_RegisterOverlayMaterial>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("RegisterOverlayMaterial", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(Material), typeof(Func<global::RoR2.CharacterModel, bool>) }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_RegisterOverlayMaterial>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("RegisterOverlayMaterial", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(Material), typeof(Func<global::RoR2.CharacterModel, bool>) }, null), value);
            }
        }

        /// <summary>
        /// Hooks the static RegisterTemporaryVFX method, which takes four parameters.
        /// </summary>
        public static event hook_RegisterTemporaryVFX RegisterTemporaryVFX
        {
            add
            {
                // All four types must match in order: GameObject, radius function, condition
                // function and string.
                HookEndpointManager.Add<hook_RegisterTemporaryVFX>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("RegisterTemporaryVFX", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(GameObject), typeof(Func<global::RoR2.CharacterBody, float>), typeof(Func<global::RoR2.CharacterBody, bool>), typeof(string) }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_RegisterTemporaryVFX>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("RegisterTemporaryVFX", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(GameObject), typeof(Func<global::RoR2.CharacterBody, float>), typeof(Func<global::RoR2.CharacterBody, bool>), typeof(string) }, null), value);
            }
        }

        /// <summary>
        /// Hooks the handler that the target class supplies for CharacterModel.UpdateOverlays.
        /// Calls to it then go through this hook.
        /// </summary>
        public static event hook_CharacterModel_UpdateOverlays CharacterModel_UpdateOverlays
        {
            add
            {
                // The lookup names the exact delegate type
                // On.RoR2.CharacterModel.orig_UpdateOverlays as the first parameter. A method
                // whose first parameter is any other type does not match.
                HookEndpointManager.Add<hook_CharacterModel_UpdateOverlays>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("CharacterModel_UpdateOverlays", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::On.RoR2.CharacterModel.orig_UpdateOverlays), typeof(global::RoR2.CharacterModel) }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_CharacterModel_UpdateOverlays>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("CharacterModel_UpdateOverlays", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::On.RoR2.CharacterModel.orig_UpdateOverlays), typeof(global::RoR2.CharacterModel) }, null), value);
            }
        }

        /// <summary>
        /// Hooks the static three-parameter UpdateOverlay, which takes a CharacterModel, a Material
        /// and a bool.
        /// </summary>
        public static event hook_UpdateOverlay UpdateOverlay
        {
            add
            {
                HookEndpointManager.Add<hook_UpdateOverlay>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("UpdateOverlay", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.CharacterModel), typeof(Material), typeof(bool) }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_UpdateOverlay>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("UpdateOverlay", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::RoR2.CharacterModel), typeof(Material), typeof(bool) }, null), value);
            }
        }

        /// <summary>
        /// Hooks the target class's handler for CharacterBody.UpdateAllTemporaryVisualEffects.
        /// </summary>
        public static event hook_CharacterBody_UpdateAllTemporaryVisualEffects CharacterBody_UpdateAllTemporaryVisualEffects
        {
            add
            {
                // As with the overlays handler, the first parameter type is the exact
                // On.RoR2.CharacterBody delegate type, followed by CharacterBody.
                HookEndpointManager.Add<hook_CharacterBody_UpdateAllTemporaryVisualEffects>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("CharacterBody_UpdateAllTemporaryVisualEffects", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::On.RoR2.CharacterBody.orig_UpdateAllTemporaryVisualEffects), typeof(global::RoR2.CharacterBody) }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_CharacterBody_UpdateAllTemporaryVisualEffects>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("CharacterBody_UpdateAllTemporaryVisualEffects", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::On.RoR2.CharacterBody.orig_UpdateAllTemporaryVisualEffects), typeof(global::RoR2.CharacterBody) }, null), value);
            }
        }

        /// <summary>
        /// Hooks the static InstantiatePrefab. Because it returns a value, a handler here decides
        /// the TemporaryVisualEffect that callers receive.
        /// </summary>
        public static event hook_InstantiatePrefab InstantiatePrefab
        {
            add
            {
                // The first parameter is the nested TemporaryVFX type of the target class, and the
                // second is the body.
                HookEndpointManager.Add<hook_InstantiatePrefab>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("InstantiatePrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::DralaTo.SpikestripVisuals.TemporaryVFX), typeof(global::RoR2.CharacterBody) }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_InstantiatePrefab>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("InstantiatePrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(global::DralaTo.SpikestripVisuals.TemporaryVFX), typeof(global::RoR2.CharacterBody) }, null), value);
            }
        }

        /// <summary>
        /// Hooks the parameterless instance constructor. The hook runs when an instance is created,
        /// and calling orig(self) runs the constructor body.
        /// </summary>
        public static event hook_ctor ctor
        {
            add
            {
                // The lookup uses GetConstructor instead of GetMethod. With the Instance flag and
                // an empty Type array, it finds the parameterless instance constructor, whether
                // public or not.
                HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.SpikestripVisuals).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.SpikestripVisuals).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Holds hooks for the nested type ActiveTempVFXReference and follows the same pattern as
        /// the outer class. Only its parameterless constructor can be hooked here.
        /// </summary>
        public static class ActiveTempVFXReference
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.SpikestripVisuals.ActiveTempVFXReference self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(SpikestripVisuals.ActiveTempVFXReference.orig_ctor orig, global::DralaTo.SpikestripVisuals.ActiveTempVFXReference self);

            /// <summary>
            /// Subscribing installs a hook on the nested type's parameterless constructor.
            /// Unsubscribing with the same handler removes it.
            /// </summary>
            public static event hook_ctor ctor
            {
                add
                {
                    // The reflection target is the nested type itself, not SpikestripVisuals. This
                    // hook therefore fires only when an ActiveTempVFXReference is constructed.
                    HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.SpikestripVisuals.ActiveTempVFXReference).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.SpikestripVisuals.ActiveTempVFXReference).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }
        }
    }
}

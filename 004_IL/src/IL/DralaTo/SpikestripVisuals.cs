/*
 * Lets callers rewrite the IL body of methods on DralaTo.SpikestripVisuals and its nested
 * ActiveTempVFXReference type by subscribing an ILContext.Manipulator to a static event. Each
 * event's add accessor finds the target method or constructor by reflection and passes it, with
 * the subscribed manipulator, to MonoMod's HookEndpointManager.Modify. The remove accessor repeats
 * the same lookup and calls Unmodify. No state is kept here; all registration lives in
 * HookEndpointManager. Because the lookups use exact parameter type lists, a change to a target's
 * signature must be mirrored in both of its accessors.
 */
namespace IL.DralaTo
{
    /// <summary>
    /// Each event here is named after the member it edits, and the generic argument of each Modify
    /// or Unmodify call is the matching On.DralaTo.SpikestripVisuals hook delegate type.
    /// </summary>
    public static class SpikestripVisuals
    {
        /// <summary>
        /// Edits the parameterless instance method OnEnable; NonPublic and Public are both set, so
        /// the lookup finds it whatever its access level.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator OnEnable
        {
            add
            {
                // The empty Type array selects the overload with no parameters, so an OnEnable
                // overload that takes arguments would not be picked.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_OnEnable>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("OnEnable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0] {  }, null), value);
            }
            remove
            {
                // Unmodify gets the same reflected method and the same manipulator value as the
                // add accessor, so it targets what Modify registered.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_OnEnable>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("OnEnable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0] {  }, null), value);
            }
        }
        /// <summary>
        /// Like OnEnable, this targets the parameterless instance OnDisable, and removal repeats
        /// the identical lookup.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator OnDisable
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_OnDisable>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("OnDisable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0] {  }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_OnDisable>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("OnDisable", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0] {  }, null), value);
            }
        }
        /// <summary>
        /// Targets a static method, so the binding flags use Static instead of Instance; an
        /// instance method with this name and signature would not match.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator RegisterOverlayMaterial
        {
            add
            {
                // The lookup needs exactly two parameters in order, a UnityEngine.Material and a
                // Func<CharacterModel, bool>; if either type changes, GetMethod finds no match.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_RegisterOverlayMaterial>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("RegisterOverlayMaterial", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[2] { typeof(UnityEngine.Material), typeof(global::System.Func<global::RoR2.CharacterModel, bool>) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_RegisterOverlayMaterial>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("RegisterOverlayMaterial", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[2] { typeof(UnityEngine.Material), typeof(global::System.Func<global::RoR2.CharacterModel, bool>) }, null), value);
            }
        }
        /// <summary>
        /// Targets the static method that takes a prefab GameObject, two per-CharacterBody
        /// callbacks and a string.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator RegisterTemporaryVFX
        {
            add
            {
                // The four types must match the declared order: GameObject, Func<CharacterBody,
                // float>, Func<CharacterBody, bool>, string. Swapping the two Func entries would
                // select a different signature, or none.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_RegisterTemporaryVFX>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("RegisterTemporaryVFX", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[4] { typeof(UnityEngine.GameObject), typeof(global::System.Func<global::RoR2.CharacterBody, float>), typeof(global::System.Func<global::RoR2.CharacterBody, bool>), typeof(string) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_RegisterTemporaryVFX>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("RegisterTemporaryVFX", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[4] { typeof(UnityEngine.GameObject), typeof(global::System.Func<global::RoR2.CharacterBody, float>), typeof(global::System.Func<global::RoR2.CharacterBody, bool>), typeof(string) }, null), value);
            }
        }
        /// <summary>
        /// The target's first parameter is the orig delegate type of RoR2's
        /// CharacterModel.UpdateOverlays, so this edits the IL of that static handler method
        /// itself, not the game's UpdateOverlays.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator CharacterModel_UpdateOverlays
        {
            add
            {
                // The parameter list is the orig_UpdateOverlays delegate followed by the
                // CharacterModel instance, matching the shape of an On hook handler.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_CharacterModel_UpdateOverlays>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("CharacterModel_UpdateOverlays", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[2] { typeof(On.RoR2.CharacterModel.orig_UpdateOverlays), typeof(global::RoR2.CharacterModel) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_CharacterModel_UpdateOverlays>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("CharacterModel_UpdateOverlays", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[2] { typeof(On.RoR2.CharacterModel.orig_UpdateOverlays), typeof(global::RoR2.CharacterModel) }, null), value);
            }
        }
        /// <summary>
        /// Targets the static UpdateOverlay that takes a CharacterModel, a Material and a bool, in
        /// that order.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator UpdateOverlay
        {
            add
            {
                // The bool is the third type in the array; the lookup fails if the target's
                // parameters are reordered.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_UpdateOverlay>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("UpdateOverlay", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[3] { typeof(global::RoR2.CharacterModel), typeof(UnityEngine.Material), typeof(bool) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_UpdateOverlay>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("UpdateOverlay", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[3] { typeof(global::RoR2.CharacterModel), typeof(UnityEngine.Material), typeof(bool) }, null), value);
            }
        }
        /// <summary>
        /// Like CharacterModel_UpdateOverlays, this targets a static handler whose first parameter
        /// is an orig delegate, here orig_UpdateAllTemporaryVisualEffects followed by a
        /// CharacterBody.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator CharacterBody_UpdateAllTemporaryVisualEffects
        {
            add
            {
                // The delegate type in the array comes from the On.RoR2.CharacterBody namespace.
                // If that delegate type changes, the Type array here and in the remove accessor
                // must change with it.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_CharacterBody_UpdateAllTemporaryVisualEffects>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("CharacterBody_UpdateAllTemporaryVisualEffects", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[2] { typeof(On.RoR2.CharacterBody.orig_UpdateAllTemporaryVisualEffects), typeof(global::RoR2.CharacterBody) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_CharacterBody_UpdateAllTemporaryVisualEffects>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("CharacterBody_UpdateAllTemporaryVisualEffects", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[2] { typeof(On.RoR2.CharacterBody.orig_UpdateAllTemporaryVisualEffects), typeof(global::RoR2.CharacterBody) }, null), value);
            }
        }
        /// <summary>
        /// Targets the static InstantiatePrefab, whose first parameter is the nested type
        /// DralaTo.SpikestripVisuals.TemporaryVFX.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator InstantiatePrefab
        {
            add
            {
                // The lookup refers to TemporaryVFX through its declaring type, so renaming or
                // moving that nested type would break this lookup.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_InstantiatePrefab>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("InstantiatePrefab", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[2] { typeof(global::DralaTo.SpikestripVisuals.TemporaryVFX), typeof(global::RoR2.CharacterBody) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_InstantiatePrefab>(typeof(global::DralaTo.SpikestripVisuals).GetMethod("InstantiatePrefab", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[2] { typeof(global::DralaTo.SpikestripVisuals.TemporaryVFX), typeof(global::RoR2.CharacterBody) }, null), value);
            }
        }
        /// <summary>
        /// Edits the parameterless instance constructor of SpikestripVisuals. It uses
        /// GetConstructor instead of GetMethod, and the empty Type array excludes any constructor
        /// that takes parameters.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                // The generic argument is the hook_ctor delegate type that matches the constructor
                // being edited.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.hook_ctor>(typeof(global::DralaTo.SpikestripVisuals).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0] {  }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.hook_ctor>(typeof(global::DralaTo.SpikestripVisuals).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0] {  }, null), value);
            }
        }
        /// <summary>
        /// Holds the IL event for the nested ActiveTempVFXReference type, mirroring the nesting of
        /// the target class so each event sits beside the type it edits.
        /// </summary>
        public static class ActiveTempVFXReference
        {
            /// <summary>
            /// Edits the parameterless instance constructor of ActiveTempVFXReference, not that of
            /// the outer SpikestripVisuals class.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator ctor
            {
                add
                {
                    // Reflection runs on the nested type itself, and the hook type comes from
                    // On.DralaTo.SpikestripVisuals.ActiveTempVFXReference. The remove accessor
                    // below repeats this exact lookup for Unmodify.
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.SpikestripVisuals.ActiveTempVFXReference.hook_ctor>(typeof(global::DralaTo.SpikestripVisuals.ActiveTempVFXReference).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0] {  }, null), value);
                }
                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.SpikestripVisuals.ActiveTempVFXReference.hook_ctor>(typeof(global::DralaTo.SpikestripVisuals.ActiveTempVFXReference).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0] {  }, null), value);
                }
            }
        }
    }
}

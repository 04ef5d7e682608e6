/*
 * Exposes the members of DralaTo.Content.PainBox and its nested PainBoxBehaviourServer as static
 * events, so other code can run its own logic around those methods without editing them. Adding a
 * handler to an event finds the target method or constructor by reflection, using its exact
 * parameter list, and registers the handler with MonoMod's HookEndpointManager as a detour.
 * Removing the handler undoes that registration. Each target has a pair of delegates. The hook_
 * delegate is the handler's own signature: it receives an orig_ delegate that runs the original
 * body, then the PainBox instance and the original arguments. Several targets are themselves
 * handlers of game methods, so they take one extra delegate argument.
 */
namespace On.DralaTo.Content
{
    /// <summary>
    /// Nine events cover PainBox's own members and two cover the nested class; all of them follow
    /// the same add/remove pattern, differing only in the target name and parameter types.
    /// </summary>
    public static class PainBox
    {
        /// <summary>
        /// EditorBrowsableState.Never hides these delegate types from IntelliSense, but code can
        /// still use them; subscribers usually meet them only through lambda or method-group
        /// inference.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(orig_AssignItemModels orig, global::DralaTo.Content.PainBox self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(global::DralaTo.Content.PainBox self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_CharacterBody_RecalculateStats(orig_CharacterBody_RecalculateStats orig, global::DralaTo.Content.PainBox self, object p2, global::RoR2.CharacterBody p3);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_CharacterBody_RecalculateStats(global::DralaTo.Content.PainBox self, object orig, global::RoR2.CharacterBody p2);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_HealthBar_ApplyBars(orig_HealthBar_ApplyBars orig, global::DralaTo.Content.PainBox self, object p2, global::RoR2.UI.HealthBar p3);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_HealthBar_ApplyBars(global::DralaTo.Content.PainBox self, object orig, global::RoR2.UI.HealthBar p2);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::RoR2.HealthComponent.HealthBarValues hook_HealthComponent_GetHealthBarValues(orig_HealthComponent_GetHealthBarValues orig, global::DralaTo.Content.PainBox self, object p2, global::RoR2.HealthComponent p3);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::RoR2.HealthComponent.HealthBarValues orig_HealthComponent_GetHealthBarValues(global::DralaTo.Content.PainBox self, object orig, global::RoR2.HealthComponent p2);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.PainBox self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.PainBox self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_MusicController_RecalculateHealth(orig_MusicController_RecalculateHealth orig, global::DralaTo.Content.PainBox self, object p2, global::RoR2.MusicController p3, global::UnityEngine.GameObject playerObject);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_MusicController_RecalculateHealth(global::DralaTo.Content.PainBox self, object orig, global::RoR2.MusicController p2, global::UnityEngine.GameObject playerObject);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::DralaTo.Content.PainBox self, object itemDisplayRuleDict);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.PainBox self, object itemDisplayRuleDict);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ScreenDamage_OnRenderImage(orig_ScreenDamage_OnRenderImage orig, global::DralaTo.Content.PainBox self, object p2, global::RoR2.PostProcessing.ScreenDamage p3, global::UnityEngine.RenderTexture source, global::UnityEngine.RenderTexture destination);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ScreenDamage_OnRenderImage(global::DralaTo.Content.PainBox self, object orig, global::RoR2.PostProcessing.ScreenDamage p2, global::UnityEngine.RenderTexture source, global::UnityEngine.RenderTexture destination);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PainBox self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.PainBox self);
        /// <summary>
        /// Subscribing with += goes through add and unsubscribing with -= through remove. To detach
        /// a hook, remove needs the same delegate instance that was added, so keep a reference to
        /// it rather than passing a new lambda.
        /// </summary>
        public static event hook_AssignItemModels AssignItemModels
        {
            add
            {
                // BindingFlags Public | NonPublic | Instance lets the lookup find the method
                // whatever its access level, but excludes static methods. The empty Type array
                // restricts the match to the overload that takes no arguments.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_AssignItemModels>(typeof(global::DralaTo.Content.PainBox).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                // Repeats the add lookup exactly, so both resolve to the same MethodInfo and the
                // endpoint manager can find the detour it registered for this handler.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_AssignItemModels>(typeof(global::DralaTo.Content.PainBox).GetMethod("AssignItemModels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }
        /// <summary>
        /// Targets the PainBox method that has the parameter list
        /// (On.RoR2.CharacterBody.orig_RecalculateStats, RoR2.CharacterBody), which is the shape of
        /// a handler for the game's RecalculateStats.
        /// </summary>
        public static event hook_CharacterBody_RecalculateStats CharacterBody_RecalculateStats
        {
            add
            {
                // The Type array must list the parameter types in declaration order; if the
                // target's signature changes, this array and the matching delegates must change
                // together or the lookup will no longer match.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_CharacterBody_RecalculateStats>(typeof(global::DralaTo.Content.PainBox).GetMethod("CharacterBody_RecalculateStats", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.CharacterBody.orig_RecalculateStats), typeof(global::RoR2.CharacterBody) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_CharacterBody_RecalculateStats>(typeof(global::DralaTo.Content.PainBox).GetMethod("CharacterBody_RecalculateStats", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.CharacterBody.orig_RecalculateStats), typeof(global::RoR2.CharacterBody) }, null), value);
            }
        }
        /// <summary>
        /// Targets PainBox's method with the parameters (On.RoR2.UI.HealthBar.orig_ApplyBars,
        /// RoR2.UI.HealthBar); subscribing wraps that handler, not the game's HealthBar.ApplyBars
        /// directly.
        /// </summary>
        public static event hook_HealthBar_ApplyBars HealthBar_ApplyBars
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_HealthBar_ApplyBars>(typeof(global::DralaTo.Content.PainBox).GetMethod("HealthBar_ApplyBars", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.UI.HealthBar.orig_ApplyBars), typeof(global::RoR2.UI.HealthBar) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_HealthBar_ApplyBars>(typeof(global::DralaTo.Content.PainBox).GetMethod("HealthBar_ApplyBars", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.UI.HealthBar.orig_ApplyBars), typeof(global::RoR2.UI.HealthBar) }, null), value);
            }
        }
        /// <summary>
        /// Targets PainBox's method with the parameters
        /// (On.RoR2.HealthComponent.orig_GetHealthBarValues, RoR2.HealthComponent). The delegate
        /// return types have to stay HealthBarValues to match it.
        /// </summary>
        public static event hook_HealthComponent_GetHealthBarValues HealthComponent_GetHealthBarValues
        {
            add
            {
                // The event type parameter hook_HealthComponent_GetHealthBarValues tells the
                // endpoint manager which delegate shape the detour uses, so its return type and
                // parameters must line up with the resolved method plus the leading orig.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_HealthComponent_GetHealthBarValues>(typeof(global::DralaTo.Content.PainBox).GetMethod("HealthComponent_GetHealthBarValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.HealthComponent.orig_GetHealthBarValues), typeof(global::RoR2.HealthComponent) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_HealthComponent_GetHealthBarValues>(typeof(global::DralaTo.Content.PainBox).GetMethod("HealthComponent_GetHealthBarValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.HealthComponent.orig_GetHealthBarValues), typeof(global::RoR2.HealthComponent) }, null), value);
            }
        }
        /// <summary>
        /// Targets PainBox's parameterless instance Init. A handler here can run code before or
        /// after Init, or skip it by not calling orig.
        /// </summary>
        public static event hook_Init Init
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.Content.PainBox).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.Content.PainBox).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }
        /// <summary>
        /// The lookup lists three types, On.RoR2.MusicController.orig_RecalculateHealth,
        /// RoR2.MusicController and UnityEngine.GameObject, which match the three arguments after
        /// self in the delegates above.
        /// </summary>
        public static event hook_MusicController_RecalculateHealth MusicController_RecalculateHealth
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_MusicController_RecalculateHealth>(typeof(global::DralaTo.Content.PainBox).GetMethod("MusicController_RecalculateHealth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.MusicController.orig_RecalculateHealth), typeof(global::RoR2.MusicController), typeof(global::UnityEngine.GameObject) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_MusicController_RecalculateHealth>(typeof(global::DralaTo.Content.PainBox).GetMethod("MusicController_RecalculateHealth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.MusicController.orig_RecalculateHealth), typeof(global::RoR2.MusicController), typeof(global::UnityEngine.GameObject) }, null), value);
            }
        }
        /// <summary>
        /// Targets the PainBox method that takes one R2API.ItemDisplayRuleDict. A handler can add
        /// to or change the rules in that dictionary around the original call.
        /// </summary>
        public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules
        {
            add
            {
                // Here the Type array names R2API.ItemDisplayRuleDict exactly, even though the
                // delegates expose the argument as object. The lookup matches on the declared
                // parameter type, not on the delegate's.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.PainBox).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(R2API.ItemDisplayRuleDict) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_PopulateItemDisplayRules>(typeof(global::DralaTo.Content.PainBox).GetMethod("PopulateItemDisplayRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(R2API.ItemDisplayRuleDict) }, null), value);
            }
        }
        /// <summary>
        /// Matches the four-parameter overload (orig_OnRenderImage, ScreenDamage, RenderTexture,
        /// RenderTexture). Both texture parameters have the same type, so their order in the array
        /// cannot tell them apart; only position matters.
        /// </summary>
        public static event hook_ScreenDamage_OnRenderImage ScreenDamage_OnRenderImage
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ScreenDamage_OnRenderImage>(typeof(global::DralaTo.Content.PainBox).GetMethod("ScreenDamage_OnRenderImage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.PostProcessing.ScreenDamage.orig_OnRenderImage), typeof(global::RoR2.PostProcessing.ScreenDamage), typeof(global::UnityEngine.RenderTexture), typeof(global::UnityEngine.RenderTexture) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ScreenDamage_OnRenderImage>(typeof(global::DralaTo.Content.PainBox).GetMethod("ScreenDamage_OnRenderImage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(On.RoR2.PostProcessing.ScreenDamage.orig_OnRenderImage), typeof(global::RoR2.PostProcessing.ScreenDamage), typeof(global::UnityEngine.RenderTexture), typeof(global::UnityEngine.RenderTexture) }, null), value);
            }
        }
        /// <summary>
        /// Attaches to PainBox's parameterless constructor rather than to a method.
        /// </summary>
        public static event hook_ctor ctor
        {
            add
            {
                // GetConstructor is used in place of GetMethod because constructors are not
                // returned as ordinary methods. The flags and empty Type array select the
                // parameterless instance constructor, so static initialisers are excluded.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PainBox).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PainBox).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
            }
        }
        /// <summary>
        /// Gives the nested PainBox.PainBoxBehaviourServer type its own event set, mirroring the
        /// outer class layout so that hooks on it are reached as
        /// PainBox.PainBoxBehaviourServer.OnDisable and .ctor.
        /// </summary>
        public static class PainBoxBehaviourServer
        {
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnDisable(orig_OnDisable orig, global::DralaTo.Content.PainBox.PainBoxBehaviourServer self);
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnDisable(global::DralaTo.Content.PainBox.PainBoxBehaviourServer self);
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PainBox.PainBoxBehaviourServer self);
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PainBox.PainBoxBehaviourServer self);
            /// <summary>
            /// Targets the nested type's parameterless instance OnDisable. The lookup runs against
            /// PainBoxBehaviourServer, not PainBox, so a handler's self is the nested behaviour
            /// instance.
            /// </summary>
            public static event hook_OnDisable OnDisable
            {
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnDisable>(typeof(global::DralaTo.Content.PainBox.PainBoxBehaviourServer).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                }
                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnDisable>(typeof(global::DralaTo.Content.PainBox.PainBoxBehaviourServer).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                }
            }
            /// <summary>
            /// Shares the name ctor with the outer class's event but uses the nested type's own
            /// hook_ctor and orig_ctor delegates, whose self is PainBoxBehaviourServer; the two
            /// cannot be swapped.
            /// </summary>
            public static event hook_ctor ctor
            {
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PainBox.PainBoxBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                }
                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PainBox.PainBoxBehaviourServer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null), value);
                }
            }
        }
    }
}

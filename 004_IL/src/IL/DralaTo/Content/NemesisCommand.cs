/*
 * Lets other code rewrite the IL bodies of methods on DralaTo.Content.NemesisCommand by
 * subscribing an ILContext.Manipulator to one of six static events. Each add accessor finds the
 * target method or constructor by reflection and hands it, with the manipulator, to
 * HookEndpointManager.Modify. Each remove accessor repeats that same lookup and calls Unmodify.
 * The class keeps no state of its own: each subscribe or unsubscribe redoes the reflection lookup,
 * and the registered edits live in HookEndpointManager.
 */
namespace IL.DralaTo.Content
{
    using global::System;
    using global::System.Reflection;

    public static class NemesisCommand
    {
        /// <summary>
        /// Subscribing registers an IL edit on the parameterless instance Init method, and
        /// unsubscribing withdraws it.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator Init
        {
            add
            {
                // The flags admit public and non-public instance methods. The empty Type array
                // restricts the match to an overload with no parameters. The generic argument
                // names the matching hook delegate type from the On namespace.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NemesisCommand.hook_Init>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
            remove
            {
                // Unmodify receives the same method and the same delegate value as the add
                // accessor, so it targets the edit that add attached.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NemesisCommand.hook_Init>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Same pattern as Init, aimed at the parameterless SetHooks instance method.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator SetHooks
        {
            add
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NemesisCommand.hook_SetHooks>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
            remove
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NemesisCommand.hook_SetHooks>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Same pattern again, aimed at the parameterless UnsetHooks instance method.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator UnsetHooks
        {
            add
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NemesisCommand.hook_UnsetHooks>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("UnsetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
            remove
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NemesisCommand.hook_UnsetHooks>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("UnsetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Targets the NemesisCommand method whose name carries the CommandArtifactManager and
        /// OnGenerateInteractableCardSelection pair. It takes the original-method delegate from the
        /// On namespace followed by a SceneDirector and a DirectorCardCategorySelection.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator CommandArtifactManager_OnGenerateInteractableCardSelection
        {
            add
            {
                // The Type array must list all three parameter types in declaration order.
                // GetMethod returns null when no method matches these flags and these exact
                // parameter types.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NemesisCommand.hook_CommandArtifactManager_OnGenerateInteractableCardSelection>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("CommandArtifactManager_OnGenerateInteractableCardSelection", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::On.RoR2.Artifacts.CommandArtifactManager.orig_OnGenerateInteractableCardSelection), typeof(global::RoR2.SceneDirector), typeof(global::RoR2.DirectorCardCategorySelection)}, null), value);
            }
            remove
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NemesisCommand.hook_CommandArtifactManager_OnGenerateInteractableCardSelection>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("CommandArtifactManager_OnGenerateInteractableCardSelection", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::On.RoR2.Artifacts.CommandArtifactManager.orig_OnGenerateInteractableCardSelection), typeof(global::RoR2.SceneDirector), typeof(global::RoR2.DirectorCardCategorySelection)}, null), value);
            }
        }

        /// <summary>
        /// Targets the NemesisCommand method handling the droplet-hit-ground case. Its last two
        /// parameters are passed by reference.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator CommandArtifactManager_OnDropletHitGroundServer
        {
            add
            {
                // MakeByRefType turns CreatePickupInfo and bool into their ref forms. Without it,
                // plain CreatePickupInfo and bool would not match ref parameters, and the lookup
                // would find nothing.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NemesisCommand.hook_CommandArtifactManager_OnDropletHitGroundServer>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("CommandArtifactManager_OnDropletHitGroundServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::On.RoR2.Artifacts.CommandArtifactManager.orig_OnDropletHitGroundServer), typeof(global::RoR2.GenericPickupController.CreatePickupInfo).MakeByRefType(), typeof(bool).MakeByRefType()}, null), value);
            }
            remove
            {
                // This accessor must build the same by-ref signature as the add accessor above, or
                // it would look up a different method than the one that was edited.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NemesisCommand.hook_CommandArtifactManager_OnDropletHitGroundServer>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("CommandArtifactManager_OnDropletHitGroundServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::On.RoR2.Artifacts.CommandArtifactManager.orig_OnDropletHitGroundServer), typeof(global::RoR2.GenericPickupController.CreatePickupInfo).MakeByRefType(), typeof(bool).MakeByRefType()}, null), value);
            }
        }

        /// <summary>
        /// Exposes the parameterless instance constructor as a target for IL edits.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                // GetConstructor with Instance flags and no parameter types selects only the
                // parameterless instance constructor. The static type initializer is not picked
                // up.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.NemesisCommand.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
            remove
            {
                // Mirrors the constructor lookup in add, so removal applies to the same
                // constructor.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.NemesisCommand.hook_ctor>((MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
        }
    }
} // namespace IL.DralaTo.Content

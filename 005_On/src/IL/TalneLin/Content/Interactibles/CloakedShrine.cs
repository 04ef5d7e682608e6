/*
 * Lets IL manipulators rewrite the bodies of the shrine class's instance methods and its
 * parameterless constructor. Each static event is tied to one target member. Subscribing resolves
 * that member by reflection and passes it, with the manipulator, to HookEndpointManager.Modify.
 * Unsubscribing resolves it again and calls Unmodify. The delegate types from the aliased On hook
 * class are used only as type arguments that name which hook each call belongs to.
 */
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using System;
using System.Collections.Generic;
using System.Reflection;
using ShrineHooks = On.TalneLin.Content.Interactibles.CloakedShrine;
namespace IL.TalneLin.Content.Interactibles {
    public static class CloakedShrine {
        /// <summary>
        /// Covers both public and non-public instance members, so private methods of the shrine
        /// class are found too; static members are never matched.
        /// </summary>
        private const BindingFlags InstanceFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Matches by name and exact parameter types. With no types given, it finds only a
        /// parameterless overload, and GetMethod returns null when nothing matches.
        /// </summary>
        private static MethodBase Method(string name, params Type[] parameterTypes) {
            return typeof(global::TalneLin.Content.Interactibles.CloakedShrine).GetMethod(name, InstanceFlags, null, parameterTypes, null);
        }

        private static MethodBase Constructor() {
            return typeof(global::TalneLin.Content.Interactibles.CloakedShrine).GetConstructor(InstanceFlags, null, new Type[] { }, null);
        }

        /// <summary>
        /// The lookup runs again on every add and remove instead of being cached, and a removal has
        /// to pass the same manipulator instance that was added.
        /// </summary>
        public static event ILContext.Manipulator Init { add { HookEndpointManager.Modify<ShrineHooks.hook_Init>(Method("Init"), value); } remove { HookEndpointManager.Unmodify<ShrineHooks.hook_Init>(Method("Init"), value); } }
        public static event ILContext.Manipulator ModifySpawnCard { add { HookEndpointManager.Modify<ShrineHooks.hook_ModifySpawnCard>(Method("ModifySpawnCard"), value); } remove { HookEndpointManager.Unmodify<ShrineHooks.hook_ModifySpawnCard>(Method("ModifySpawnCard"), value); } }
        public static event ILContext.Manipulator ModifyDirectorCardAndAddInteractable { add { HookEndpointManager.Modify<ShrineHooks.hook_ModifyDirectorCardAndAddInteractable>(Method("ModifyDirectorCardAndAddInteractable"), value); } remove { HookEndpointManager.Unmodify<ShrineHooks.hook_ModifyDirectorCardAndAddInteractable>(Method("ModifyDirectorCardAndAddInteractable"), value); } }
        public static event ILContext.Manipulator SetHooks { add { HookEndpointManager.Modify<ShrineHooks.hook_SetHooks>(Method("SetHooks"), value); } remove { HookEndpointManager.Unmodify<ShrineHooks.hook_SetHooks>(Method("SetHooks"), value); } }
        /// <summary>
        /// The target takes the RoR2 pickup controller's orig delegate as its first parameter, so
        /// all three types must be listed to select this overload.
        /// </summary>
        public static event ILContext.Manipulator GenericPickupController_AttemptGrant { add { HookEndpointManager.Modify<ShrineHooks.hook_GenericPickupController_AttemptGrant>(Method("GenericPickupController_AttemptGrant", typeof(global::On.RoR2.GenericPickupController.orig_AttemptGrant), typeof(global::RoR2.GenericPickupController), typeof(global::RoR2.CharacterBody)), value); } remove { HookEndpointManager.Unmodify<ShrineHooks.hook_GenericPickupController_AttemptGrant>(Method("GenericPickupController_AttemptGrant", typeof(global::On.RoR2.GenericPickupController.orig_AttemptGrant), typeof(global::RoR2.GenericPickupController), typeof(global::RoR2.CharacterBody)), value); } }
        public static event ILContext.Manipulator ModifyPickups { add { HookEndpointManager.Modify<ShrineHooks.hook_ModifyPickups>(Method("ModifyPickups", typeof(List<global::RoR2.PickupDef>)), value); } remove { HookEndpointManager.Unmodify<ShrineHooks.hook_ModifyPickups>(Method("ModifyPickups", typeof(List<global::RoR2.PickupDef>)), value); } }
        public static event ILContext.Manipulator AssignPrefab { add { HookEndpointManager.Modify<ShrineHooks.hook_AssignPrefab>(Method("AssignPrefab"), value); } remove { HookEndpointManager.Unmodify<ShrineHooks.hook_AssignPrefab>(Method("AssignPrefab"), value); } }
        /// <summary>
        /// Targets the member returned by Constructor, so a manipulator here edits the body of the
        /// shrine's parameterless constructor.
        /// </summary>
        public static event ILContext.Manipulator ctor { add { HookEndpointManager.Modify<ShrineHooks.hook_ctor>(Constructor(), value); } remove { HookEndpointManager.Unmodify<ShrineHooks.hook_ctor>(Constructor(), value); } }
    }
}

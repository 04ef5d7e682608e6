/*
 * Lets other code wrap methods of DralaTo.Content.NemesisCommand with detours by subscribing
 * handlers to static events. For each target there is an orig_ delegate that matches its signature
 * with the instance first, and a hook_ delegate that also receives that orig_ so the handler can
 * call the original. Adding a handler resolves the target by reflection and passes it to
 * HookEndpointManager.Add; removing repeats the lookup and calls Remove. The delegate types carry
 * EditorBrowsable(Never), which hides them from editor completion without changing how they can be
 * used.
 */
namespace On.DralaTo.Content
{
/// <summary>
/// Every event here targets an instance member of DralaTo.Content.NemesisCommand, found with Public
/// | NonPublic | Instance.
/// </summary>
public static class NemesisCommand
{

/// <summary>
/// This delegate has the signature of CommandArtifactManager_OnDropletHitGroundServer with self
/// first. The target's own first parameter, an On.RoR2 orig_OnDropletHitGroundServer delegate,
/// appears here as object. The two ref parameters let a hook read and change the pickup info and
/// the spawn flag that the caller sees.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void orig_CommandArtifactManager_OnDropletHitGroundServer(global::DralaTo.Content.NemesisCommand self, object orig, ref global::RoR2.GenericPickupController.CreatePickupInfo createPickupInfo, ref bool shouldSpawn);
/// <summary>
/// A handler receives orig plus the same arguments. Calling orig runs the original body, and
/// passing the ref values through keeps any changes made before or after that call. If the handler
/// never calls orig, the original body does not run.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void hook_CommandArtifactManager_OnDropletHitGroundServer(orig_CommandArtifactManager_OnDropletHitGroundServer orig, global::DralaTo.Content.NemesisCommand self, object p2, ref global::RoR2.GenericPickupController.CreatePickupInfo createPickupInfo, ref bool shouldSpawn);
/// <summary>
/// The Type[] must mirror the target's real parameters: the orig delegate type, then
/// CreatePickupInfo and bool made by-ref with MakeByRefType. A ref parameter has a distinct type,
/// so the plain types would not match.
/// </summary>
public static event hook_CommandArtifactManager_OnDropletHitGroundServer CommandArtifactManager_OnDropletHitGroundServer { add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_CommandArtifactManager_OnDropletHitGroundServer>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("CommandArtifactManager_OnDropletHitGroundServer", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::On.RoR2.Artifacts.CommandArtifactManager.orig_OnDropletHitGroundServer), typeof(global::RoR2.GenericPickupController.CreatePickupInfo).MakeByRefType(), typeof(bool).MakeByRefType() }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_CommandArtifactManager_OnDropletHitGroundServer>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("CommandArtifactManager_OnDropletHitGroundServer", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::On.RoR2.Artifacts.CommandArtifactManager.orig_OnDropletHitGroundServer), typeof(global::RoR2.GenericPickupController.CreatePickupInfo).MakeByRefType(), typeof(bool).MakeByRefType() }, null), (System.Delegate)value); } }[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void orig_CommandArtifactManager_OnGenerateInteractableCardSelection(global::DralaTo.Content.NemesisCommand self, object orig, global::RoR2.SceneDirector sceneDirector, global::RoR2.DirectorCardCategorySelection dccs);
/// <summary>
/// The target's own orig parameter appears here as object p2, followed by the SceneDirector and the
/// DirectorCardCategorySelection.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void hook_CommandArtifactManager_OnGenerateInteractableCardSelection(orig_CommandArtifactManager_OnGenerateInteractableCardSelection orig, global::DralaTo.Content.NemesisCommand self, object p2, global::RoR2.SceneDirector sceneDirector, global::RoR2.DirectorCardCategorySelection dccs);
/// <summary>
/// These parameter types are plain, not by-ref, so a handler can pass different arguments to orig
/// but cannot replace the values the caller holds.
/// </summary>
public static event hook_CommandArtifactManager_OnGenerateInteractableCardSelection CommandArtifactManager_OnGenerateInteractableCardSelection { add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_CommandArtifactManager_OnGenerateInteractableCardSelection>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("CommandArtifactManager_OnGenerateInteractableCardSelection", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::On.RoR2.Artifacts.CommandArtifactManager.orig_OnGenerateInteractableCardSelection), typeof(global::RoR2.SceneDirector), typeof(global::RoR2.DirectorCardCategorySelection) }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_CommandArtifactManager_OnGenerateInteractableCardSelection>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("CommandArtifactManager_OnGenerateInteractableCardSelection", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::On.RoR2.Artifacts.CommandArtifactManager.orig_OnGenerateInteractableCardSelection), typeof(global::RoR2.SceneDirector), typeof(global::RoR2.DirectorCardCategorySelection) }, null), (System.Delegate)value); } }[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void orig_Init(global::DralaTo.Content.NemesisCommand self);
/// <summary>
/// Init, SetHooks, UnsetHooks and the constructor take no arguments beyond self, so their hook
/// delegates carry only orig and self.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.NemesisCommand self);
/// <summary>
/// The empty Type[] selects only the parameterless Init overload; an Init taking arguments would
/// not be found.
/// </summary>
public static event hook_Init Init{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Init>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Init>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } }[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void orig_SetHooks(global::DralaTo.Content.NemesisCommand self);
/// <summary>
/// A SetHooks handler that skips orig stops the body of NemesisCommand.SetHooks from running.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void hook_SetHooks(orig_SetHooks orig, global::DralaTo.Content.NemesisCommand self);
/// <summary>
/// Add and Remove each resolve the method again. Remove must receive the same delegate instance
/// that was added, or the detour stays in place.
/// </summary>
public static event hook_SetHooks SetHooks{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_SetHooks>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("SetHooks", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_SetHooks>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("SetHooks", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } }[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void orig_UnsetHooks(global::DralaTo.Content.NemesisCommand self);
/// <summary>
/// UnsetHooks is wrapped in the same way as SetHooks. A handler on one does not affect the other.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void hook_UnsetHooks(orig_UnsetHooks orig, global::DralaTo.Content.NemesisCommand self);
/// <summary>
/// The lookup and the add/remove pairing are the same as for SetHooks, with only the method name
/// changed.
/// </summary>
public static event hook_UnsetHooks UnsetHooks{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_UnsetHooks>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("UnsetHooks", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_UnsetHooks>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetMethod("UnsetHooks", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } }[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void orig_ctor(global::DralaTo.Content.NemesisCommand self);
/// <summary>
/// A constructor hook receives the object being built as self, with orig standing for the
/// constructor body.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.NemesisCommand self);
/// <summary>
/// GetConstructor with Instance and no parameter types selects the parameterless instance
/// constructor. The handler runs around construction, and the object's own initialisation happens
/// only if the handler calls orig.
/// </summary>
public static event hook_ctor ctor{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.NemesisCommand).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } }
}

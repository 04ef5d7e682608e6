/*
 * Lets other code rewrite the bodies of methods of DralaTo.Content.PetalStorm and two of its
 * nested types by subscribing an ILContext.Manipulator to a static event. Each event's add
 * accessor finds the target method or constructor by reflection and passes it, with the
 * subscriber, to MonoMod's HookEndpointManager.Modify. The remove accessor repeats the same lookup
 * and calls Unmodify. No state is held here; the manager keeps the applied manipulators, so a
 * subscription stays in place until the same delegate is removed. The static classes nest in the
 * same way as the types whose methods they target.
 */
namespace IL.DralaTo.Content
{
/// <summary>
/// Each event in this class targets an instance member of DralaTo.Content.PetalStorm. The lookups
/// use Public | NonPublic | Instance, so private methods are found but static ones are not.
/// </summary>
public static class PetalStorm
{
/// <summary>
/// GetSkillDef is matched by name and an empty Type[] array, so only the parameterless overload is
/// picked. The remove accessor must resolve the same MethodBase for Unmodify to find the earlier
/// Modify. The generic argument names the On-side hook_GetSkillDef delegate type for the same
/// method, while the subscribed value is an ILContext.Manipulator cast to Delegate.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator GetSkillDef{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.hook_GetSkillDef>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm).GetMethod("GetSkillDef", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.hook_GetSkillDef>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm).GetMethod("GetSkillDef", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } 
/// <summary>
/// Init follows the same pattern. A manipulator added here receives Init's IL to edit, and because
/// the method body itself changes, the edit applies to every instance that calls Init afterwards.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator Init{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.hook_Init>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.hook_Init>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } 
/// <summary>
/// The constructor is resolved with GetConstructor rather than GetMethod. With the Instance flag
/// and no parameter types, this is the parameterless instance constructor and never the static
/// initializer.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator ctor{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } 
/// <summary>
/// Matches the nested type DralaTo.Content.PetalStorm.FireTreebotPlantPrimary. Every event below
/// targets that type, not the outer class.
/// </summary>
public static class FireTreebotPlantPrimary
{
/// <summary>
/// OnEnter and the next three targets all use the same lookup by name with an empty signature, so
/// an overload that takes parameters would not match.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator OnEnter{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_OnEnter>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_OnEnter>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } 
/// <summary>
/// Subscribing and unsubscribing must pass the same delegate instance, because Unmodify is handed
/// value exactly as Modify received it.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator FixedUpdate{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_FixedUpdate>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_FixedUpdate>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } 
/// <summary>
/// OnExit is resolved and released in the same way. Nothing here checks whether a manipulator was
/// ever added before passing it to Unmodify.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator OnExit{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_OnExit>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_OnExit>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } 
/// <summary>
/// GetMinimumInterruptPriority returns a value, so a manipulator that rewrites its IL must still
/// leave a value of the declared return type on the stack at each ret.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator GetMinimumInterruptPriority{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_GetMinimumInterruptPriority>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("GetMinimumInterruptPriority", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_GetMinimumInterruptPriority>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("GetMinimumInterruptPriority", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } 
/// <summary>
/// This event targets the nested type's own parameterless instance constructor. The outer
/// PetalStorm ctor event is separate and does not cover it.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator ctor{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.FireTreebotPlantPrimary.hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } }
/// <summary>
/// Matches DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld and uses the same add/remove pattern
/// as the other classes.
/// </summary>
public static class ProjectileDestroyOnWorld
{
/// <summary>
/// Awake is looked up with no parameter types, like the other parameterless targets in this file.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator Awake{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld.hook_Awake>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetMethod("Awake", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld.hook_Awake>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetMethod("Awake", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } 
/// <summary>
/// OnProjectileImpact is the only target in this file that takes a parameter. Its Type[] holds
/// RoR2.Projectile.ProjectileImpactInfo, so only the overload taking exactly that one argument type
/// matches. If the signature changes, GetMethod returns null, so the type list must be updated in
/// both accessors together.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator OnProjectileImpact{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld.hook_OnProjectileImpact>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetMethod("OnProjectileImpact", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::RoR2.Projectile.ProjectileImpactInfo) }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld.hook_OnProjectileImpact>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetMethod("OnProjectileImpact", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(global::RoR2.Projectile.ProjectileImpactInfo) }, null), (System.Delegate)value); } } 
/// <summary>
/// This is the parameterless instance constructor of ProjectileDestroyOnWorld, resolved in the same
/// way as the other ctor events.
/// </summary>
public static event MonoMod.Cil.ILContext.Manipulator ctor{ add{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld.hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); }remove{ MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld.hook_ctor>((System.Reflection.MethodBase)typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ }, null), (System.Delegate)value); } } }
}
}

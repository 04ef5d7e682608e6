/*
 * Lets other code wrap the constructors and methods of DralaTo.Content.PetalStorm and its two
 * nested types at runtime, using MonoMod's HookEndpointManager. For each wrapped member there is a
 * pair of delegates: an orig_ delegate with the target's signature, where the instance comes
 * first, and a hook_ delegate that takes that orig plus the same arguments. Adding a handler to
 * one of the static events finds the target member by reflection and registers the hook with
 * HookEndpointManager.Add. Removing the handler finds the same member again and calls Remove. The
 * class stores no state of its own; all registrations are held by HookEndpointManager.
 */
using System;
using System.ComponentModel;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using System.Reflection;
using System.Runtime.CompilerServices;

#pragma warning disable CA2211
#pragma warning disable CS0414
#pragma warning disable CS0067

[assembly: global::System.Reflection.AssemblyVersionAttribute("0.0.0.0")]
namespace On.DralaTo.Content
{
    /// <summary>
    /// Mirrors the target type of the same name, so a hook is reached as
    /// On.DralaTo.Content.PetalStorm.Member, parallel to the real member's path.
    /// </summary>
    public static class PetalStorm
    {

        /// <summary>
        /// Calls the original constructor body, or the next registered hook, for the given
        /// instance; a hook_ctor that never calls it leaves the constructor's own initialisation
        /// skipped.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.PetalStorm self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PetalStorm self);

        /// <summary>
        /// For example, a handler that returns orig(self) keeps the SkillDef the method would have
        /// produced, while returning a different SkillDef replaces it for every caller of
        /// GetSkillDef on any instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef orig_GetSkillDef(global::DralaTo.Content.PetalStorm self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef hook_GetSkillDef(orig_GetSkillDef orig, global::DralaTo.Content.PetalStorm self);

        /// <summary>
        /// Init takes no arguments and returns nothing, so a hook can only run code before or after
        /// orig(self), or skip it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.PetalStorm self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.PetalStorm self);


        /// <summary>
        /// Instance constructors are looked up with GetConstructor instead of by name; the empty
        /// Type array limits the match to the parameterless constructor.
        /// </summary>
        public static event hook_ctor ctor
        {
            add
            {
                // The hook applies to every PetalStorm built from then on, not only to one
                // instance, because the detour is placed on the constructor itself.
                HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PetalStorm).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                // Detaching resolves the constructor in the same way and must be given the same
                // delegate instance that was added; a separately written lambda with identical
                // code is a different delegate and will not match.
                HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PetalStorm).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }
        /// <summary>
        /// Public and NonPublic are both in the binding flags, so the lookup succeeds whether
        /// GetSkillDef is public or private, but only for an instance method that takes no
        /// parameters.
        /// </summary>
        public static event hook_GetSkillDef GetSkillDef
        {
            add
            {
                HookEndpointManager.Add<hook_GetSkillDef>(typeof(global::DralaTo.Content.PetalStorm).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_GetSkillDef>(typeof(global::DralaTo.Content.PetalStorm).GetMethod("GetSkillDef", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }
        /// <summary>
        /// Same add/remove pattern as GetSkillDef, aimed at the parameterless instance method Init.
        /// </summary>
        public static event hook_Init Init
        {
            add
            {
                HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.Content.PetalStorm).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
            remove
            {
                HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.Content.PetalStorm).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
            }
        }




        /// <summary>
        /// Mirrors the nested entity-state type, whose members are hooked through the same
        /// delegate-pair and event pattern as the outer type.
        /// </summary>
        public static class FireTreebotPlantPrimary
        {

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);

            /// <summary>
            /// The self argument is the state object being constructed; the constructor hook fires
            /// once for each new instance.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);

            /// <summary>
            /// FixedUpdate runs repeatedly while the state is active, so a hook attached here adds
            /// its cost to every call.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);

            /// <summary>
            /// OnEnter and OnExit are hooked separately; a hook that skips orig in one and not the
            /// other can leave the instance with setup and teardown out of step.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnEnter(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnEnter(orig_OnEnter orig, global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnExit(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnExit(orig_OnExit orig, global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);

            /// <summary>
            /// The hook's return value becomes the priority the state reports, so a handler can
            /// call orig(self) and then raise or lower the InterruptPriority it got back.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate global::EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate global::EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(orig_GetMinimumInterruptPriority orig, global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary self);


            /// <summary>
            /// Targets the nested type's parameterless instance constructor, resolved through
            /// GetConstructor with an empty parameter list.
            /// </summary>
            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }
            /// <summary>
            /// Hooks are resolved with the method name "FixedUpdate" and an empty parameter list,
            /// so any overload that takes arguments is not the one detoured.
            /// </summary>
            public static event hook_FixedUpdate FixedUpdate
            {
                add
                {
                    HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }
            public static event hook_OnEnter OnEnter
            {
                add
                {
                    HookEndpointManager.Add<hook_OnEnter>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_OnEnter>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }
            public static event hook_OnExit OnExit
            {
                add
                {
                    HookEndpointManager.Add<hook_OnExit>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_OnExit>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }
            /// <summary>
            /// Registers against GetMinimumInterruptPriority with no parameters; removing the
            /// handler with the same delegate restores the unwrapped result.
            /// </summary>
            public static event hook_GetMinimumInterruptPriority GetMinimumInterruptPriority
            {
                add
                {
                    HookEndpointManager.Add<hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PetalStorm.FireTreebotPlantPrimary).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }

        }


        /// <summary>
        /// Mirrors the nested projectile type; unlike the other types here, one of its hooked
        /// methods takes an argument, which the delegates pass through.
        /// </summary>
        public static class ProjectileDestroyOnWorld
        {

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld self);

            /// <summary>
            /// Awake is looked up as a parameterless instance method, like the other lifecycle
            /// hooks in this file.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Awake(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Awake(orig_Awake orig, global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld self);

            /// <summary>
            /// The impact info is passed to orig as given, so a hook can change or replace it
            /// before forwarding, or skip the call to ignore the impact.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnProjectileImpact(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld self, global::RoR2.Projectile.ProjectileImpactInfo impactInfo);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnProjectileImpact(orig_OnProjectileImpact orig, global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld self, global::RoR2.Projectile.ProjectileImpactInfo impactInfo);


            public static event hook_ctor ctor
            {
                add
                {
                    HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }
            public static event hook_Awake Awake
            {
                add
                {
                    HookEndpointManager.Add<hook_Awake>(typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_Awake>(typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null), value);
                }
            }
            /// <summary>
            /// The parameter list given to GetMethod must match OnProjectileImpact's real
            /// signature; the single ProjectileImpactInfo entry picks that overload.
            /// </summary>
            public static event hook_OnProjectileImpact OnProjectileImpact
            {
                add
                {
                    // Both add and remove build the same one-element Type array, so detaching
                    // finds the same method that attaching registered.
                    HookEndpointManager.Add<hook_OnProjectileImpact>(typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetMethod("OnProjectileImpact", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.Projectile.ProjectileImpactInfo) }, null), value);
                }
                remove
                {
                    HookEndpointManager.Remove<hook_OnProjectileImpact>(typeof(global::DralaTo.Content.PetalStorm.ProjectileDestroyOnWorld).GetMethod("OnProjectileImpact", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.Projectile.ProjectileImpactInfo) }, null), value);
                }
            }

        }

    }
}

/*
 * Lets callers attach IL manipulators to methods of the DralaTo.Content.PotMobileSkills class and
 * its nested types by subscribing to C# events. Each event's add accessor finds one target method
 * or constructor by reflection and passes it, with the caller's ILContext.Manipulator, to
 * MonoMod's HookEndpointManager.Modify, so the manipulator can rewrite that method's IL. The
 * remove accessor repeats the same lookup and calls Unmodify with the delegate it is given. The
 * events keep no state of their own; HookEndpointManager holds what is registered. The nested
 * static classes mirror the target's nested types, one per type, each with one event per hookable
 * member.
 */
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using System;
using System.Reflection;

namespace IL.DralaTo.Content
{
    /// <summary>
    /// Shares its name with the target class; the global:: prefix inside the accessors keeps the
    /// reflection lookups pointing at the target type rather than at this one.
    /// </summary>
    public static class PotMobileSkills
    {
        /// <summary>
        /// The target is the static RegisterSkills overload that takes exactly one
        /// UnityEngine.GameObject; another overload with a different parameter list is not matched.
        /// </summary>
        public static event ILContext.Manipulator RegisterSkills
        {
            // Adding a manipulator modifies the target at once; nothing is deferred until the
            // target is next called from this code.
            add
            {
                // The generic argument is the matching hook delegate type from the On namespace,
                // which ties this IL change to the same endpoint used by that namespace's On-style
                // hooks. Public and NonPublic together let the lookup succeed whatever the
                // method's visibility. Static is required here because the target is a static
                // method.
                HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.hook_RegisterSkills>(typeof(global::DralaTo.Content.PotMobileSkills).GetMethod("RegisterSkills", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(UnityEngine.GameObject) }, null), value);
            }
            // The lookup must stay identical to the one in add, so that Unmodify resolves the same
            // MethodBase that Modify was given.
            remove
            {
                HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.hook_RegisterSkills>(typeof(global::DralaTo.Content.PotMobileSkills).GetMethod("RegisterSkills", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(UnityEngine.GameObject) }, null), value);
            }
        }

        /// <summary>
        /// Named ctor because it targets the parameterless instance constructor of the outer target
        /// class, not a method with that name.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add
            {
                // GetConstructor with Instance and an empty Type array matches only the
                // constructor that takes no arguments; a static constructor would need the Static
                // flag and is not picked up.
                HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
            }
            remove
            {
                HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
            }
        }

        /// <summary>
        /// Groups the events for the nested PotMobileDeath type; its targets are reached through
        /// global::DralaTo.Content.PotMobileSkills.PotMobileDeath.
        /// </summary>
        public static class PotMobileDeath
        {
            /// <summary>
            /// Targets PotMobileDeath's instance OnEnter that takes no parameters. The name is
            /// matched case-sensitively because IgnoreCase is not set.
            /// </summary>
            public static event ILContext.Manipulator OnEnter
            {
                add
                {
                    // Instance is used instead of Static, so a static method with the same name
                    // and no parameters would not match. DeclaredOnly is not set either, so a
                    // public or protected OnEnter inherited from a base type can also be found.
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_OnEnter>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                // Removal mirrors the add accessor, changing only the call to Unmodify.
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_OnEnter>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets the parameterless instance FixedUpdate of PotMobileDeath. The same lookup
            /// pattern applies: the exact name, any visibility, and an empty parameter list.
            /// </summary>
            public static event ILContext.Manipulator FixedUpdate
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets ExplodeServer on PotMobileDeath. The jump type's counterpart is named
            /// Explode, so the two events look up different names and are not interchangeable.
            /// </summary>
            public static event ILContext.Manipulator ExplodeServer
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_ExplodeServer>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("ExplodeServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_ExplodeServer>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("ExplodeServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets PotMobileDeath's GetMinimumInterruptPriority. Because the lookup specifies
            /// no parameters, only the overload without arguments is matched; the return type plays
            /// no part in the match.
            /// </summary>
            public static event ILContext.Manipulator GetMinimumInterruptPriority
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Hooks PotMobileDeath's parameterless instance constructor, separate from the outer
            /// class's ctor event because the reflected type differs.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileDeath.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }
        }

        /// <summary>
        /// Groups the events for the nested PotMobileSuicide type. It exposes OnEnter,
        /// GetMinimumInterruptPriority and ctor, but no per-frame method.
        /// </summary>
        public static class PotMobileSuicide
        {
            /// <summary>
            /// Targets PotMobileSuicide's own parameterless OnEnter. It has the same name as the
            /// OnEnter events in the sibling classes, but a different reflected type, so the target
            /// is a different method.
            /// </summary>
            public static event ILContext.Manipulator OnEnter
            {
                add
                {
                    // The hook type argument and the reflected type must name the same nested
                    // class; pairing a delegate type from one nested class with a method from
                    // another would register against a mismatched endpoint.
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSuicide.hook_OnEnter>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSuicide.hook_OnEnter>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets PotMobileSuicide's parameterless GetMinimumInterruptPriority, looked up with
            /// the same instance-only flags as the other nested types.
            /// </summary>
            public static event ILContext.Manipulator GetMinimumInterruptPriority
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSuicide.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSuicide.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Hooks the parameterless instance constructor of PotMobileSuicide.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSuicide.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSuicide.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }
        }

        /// <summary>
        /// Groups the events for the nested PotMobileJump type, which has five hookable members,
        /// among them Explode.
        /// </summary>
        public static class PotMobileJump
        {
            /// <summary>
            /// Targets PotMobileJump's parameterless instance OnEnter.
            /// </summary>
            public static event ILContext.Manipulator OnEnter
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_OnEnter>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_OnEnter>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets PotMobileJump's FixedUpdate. Like the other lookups, the name is
            /// case-sensitive and the method must take no parameters.
            /// </summary>
            public static event ILContext.Manipulator FixedUpdate
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets the method named Explode, not ExplodeServer, as PotMobileDeath uses.
            /// Renaming the target method without updating this string makes GetMethod return null
            /// rather than throw.
            /// </summary>
            public static event ILContext.Manipulator Explode
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_Explode>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("Explode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_Explode>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("Explode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets PotMobileJump's parameterless GetMinimumInterruptPriority.
            /// </summary>
            public static event ILContext.Manipulator GetMinimumInterruptPriority
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Hooks PotMobileJump's parameterless instance constructor.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    // The empty Type array is what selects the no-argument constructor; a
                    // constructor that takes parameters is not returned by this call.
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileJump.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }
        }

        /// <summary>
        /// Groups the events for the nested PotMobileSpawn type. It has the most hookable members
        /// of the nested types, six, and is the only one with both Update and FixedUpdate events.
        /// </summary>
        public static class PotMobileSpawn
        {
            /// <summary>
            /// Targets PotMobileSpawn's parameterless instance OnEnter.
            /// </summary>
            public static event ILContext.Manipulator OnEnter
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_OnEnter>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_OnEnter>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets Update, which is looked up separately from FixedUpdate below. Each name gets
            /// its own reflection call, so a manipulator added here affects only Update.
            /// </summary>
            public static event ILContext.Manipulator Update
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_Update>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_Update>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets PotMobileSpawn's parameterless FixedUpdate.
            /// </summary>
            public static event ILContext.Manipulator FixedUpdate
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_FixedUpdate>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets PotMobileSpawn's OnExit, the only OnExit event in these classes; the other
            /// nested types expose no such event.
            /// </summary>
            public static event ILContext.Manipulator OnExit
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_OnExit>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_OnExit>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Targets PotMobileSpawn's parameterless GetMinimumInterruptPriority, using the same
            /// instance and any-visibility flags as the other lookups.
            /// </summary>
            public static event ILContext.Manipulator GetMinimumInterruptPriority
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Hooks PotMobileSpawn's parameterless instance constructor, which is the last event
            /// in the outer class.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    // Constructor lookups use GetConstructor, because GetMethod does not return
                    // constructors; the hook type argument is still the matching hook_ctor
                    // delegate.
                    HookEndpointManager.Modify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.PotMobileSkills.PotMobileSpawn.hook_ctor>(typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
                }
            }
        }
    }
}

/*
 * Exposes one static event per SigmaBeam instance member, covering lifecycle methods, bullet
 * helpers, beam geometry and the parameterless constructor, so callers can rewrite that member's
 * IL body through MonoMod. Subscribing passes an ILContext.Manipulator to
 * HookEndpointManager.Modify along with the MethodBase found by reflection. Unsubscribing passes
 * the same delegate to Unmodify against a lookup with the same name, flags and parameter types.
 * The lookup is repeated in every accessor rather than stored, so add and remove resolve the
 * member independently. The type argument names the matching hook delegate declared in the On
 * namespace, which ties these events to those delegate types.
 */
#pragma warning disable CS0109 // Remove unnecessary warning

using System;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Cil;
using MonoMod.Utils;

namespace IL.TalneLin.Content.Monsters.States {
    public static class SigmaBeam {
        /// <summary>
        /// Subscribing rewrites SigmaBeam.OnEnter. The empty Type array makes GetMethod match only
        /// the parameterless overload. The flags include both public and non-public instance
        /// methods, so the target's visibility does not matter, but static methods are not
        /// searched.
        /// </summary>
        public static event ILContext.Manipulator OnEnter {
            // The manipulator receives an ILContext for the method body and edits its
            // instructions. Calls to OnEnter then run the edited body until the manipulator is
            // removed.
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_OnEnter>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            // Removal is keyed on the delegate that was added, so unsubscribe with that same
            // delegate object rather than with a newly written lambda.
            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_OnEnter>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// Targets StartEffects, matched by name with no parameters, using the same flag set as the
        /// other events.
        /// </summary>
        public static event ILContext.Manipulator StartEffects {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_StartEffects>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("StartEffects", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            // Mirrors the add accessor's lookup, so a renamed or re-signatured StartEffects would
            // make both sides resolve nothing.
            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_StartEffects>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("StartEffects", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// Targets the parameterless FixedUpdate. An IL edit here changes that method's body for
        /// every SigmaBeam instance, not for a single one.
        /// </summary>
        public static event ILContext.Manipulator FixedUpdate {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_FixedUpdate>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_FixedUpdate>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// The three Type entries must match FireBullet's parameters exactly and in order:
        /// Transform, Ray, string. If they do not, GetMethod returns null.
        /// </summary>
        public static event ILContext.Manipulator FireBullet {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_FireBullet>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("FireBullet", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[3] {
                    typeof(global::UnityEngine.Transform),
                    typeof(global::UnityEngine.Ray),
                    typeof(string)
                }, null), value);
            }

            // Uses the same three-type list as add, so both accessors stay pinned to the same
            // overload.
            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_FireBullet>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("FireBullet", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[3] {
                    typeof(global::UnityEngine.Transform),
                    typeof(global::UnityEngine.Ray),
                    typeof(string)
                }, null), value);
            }
        }

        /// <summary>
        /// ModifyBullet is matched by its single RoR2.BulletAttack parameter.
        /// </summary>
        public static event ILContext.Manipulator ModifyBullet {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_ModifyBullet>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("ModifyBullet", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::RoR2.BulletAttack)
                }, null), value);
            }

            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_ModifyBullet>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("ModifyBullet", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::RoR2.BulletAttack)
                }, null), value);
            }
        }

        /// <summary>
        /// GetBeamLength and GetBeamEndPoint share an identical parameter list (one
        /// UnityEngine.Ray), so only the method name string separates the two lookups.
        /// </summary>
        public static event ILContext.Manipulator GetBeamLength {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_GetBeamLength>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("GetBeamLength", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::UnityEngine.Ray)
                }, null), value);
            }

            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_GetBeamLength>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("GetBeamLength", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::UnityEngine.Ray)
                }, null), value);
            }
        }

        /// <summary>
        /// Targets GetBeamEndPoint by name plus its Ray parameter. A misspelt name here would
        /// silently resolve to null rather than to the sibling method.
        /// </summary>
        public static event ILContext.Manipulator GetBeamEndPoint {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_GetBeamEndPoint>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("GetBeamEndPoint", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::UnityEngine.Ray)
                }, null), value);
            }

            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_GetBeamEndPoint>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("GetBeamEndPoint", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::UnityEngine.Ray)
                }, null), value);
            }
        }

        /// <summary>
        /// Targets the parameterless OnExit with the same flags as OnEnter.
        /// </summary>
        public static event ILContext.Manipulator OnExit {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_OnExit>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_OnExit>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// GetConstructor with an empty Type array selects the parameterless instance constructor.
        /// Its IL includes any field initializers, so a manipulator here can change how fields
        /// start out.
        /// </summary>
        public static event ILContext.Manipulator ctor {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_ctor>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            // Unmodify needs the same constructor lookup and delegate as the add accessor.
            remove {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Monsters.States.SigmaBeam.hook_ctor>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }
    }
}

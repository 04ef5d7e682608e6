/*
 * Lets callers wrap SigmaBeam's instance methods and its parameterless constructor with MonoMod
 * detours, one static event per member. Adding a handler calls HookEndpointManager.Add with the
 * member found by reflection. After that, calls to the member enter the handler, which receives an
 * orig delegate for the underlying body, the SigmaBeam instance as self, and the original
 * arguments. Removing a handler calls HookEndpointManager.Remove with that same delegate. Each
 * hook_X delegate is the handler shape for the event of that name, and each orig_X is what the
 * handler calls to continue; the IL class names these hook types as its type arguments.
 */
#pragma warning disable CS0109 // Remove unnecessary warning

using System;
using System.ComponentModel;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Cil;
using MonoMod.Utils;

namespace On.TalneLin.Content.Monsters.States {
    public static class SigmaBeam {
        /// <summary>
        /// Handlers for OnEnter take no arguments beyond orig and self. The empty Type array
        /// restricts the match to the parameterless overload.
        /// </summary>
        public static event hook_OnEnter OnEnter {
            // Add installs the handler in front of the method, so it runs in place of the body and
            // decides whether and when to call orig.
            add {
                HookEndpointManager.Add<hook_OnEnter>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            // Remove is keyed on the delegate instance, so pass the exact object that was
            // subscribed.
            remove {
                HookEndpointManager.Remove<hook_OnEnter>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("OnEnter", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// StartEffects is matched as a parameterless instance method of either visibility.
        /// </summary>
        public static event hook_StartEffects StartEffects {
            add {
                HookEndpointManager.Add<hook_StartEffects>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("StartEffects", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            remove {
                HookEndpointManager.Remove<hook_StartEffects>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("StartEffects", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// FixedUpdate is matched the same way, with no parameters and public or non-public
        /// visibility.
        /// </summary>
        public static event hook_FixedUpdate FixedUpdate {
            add {
                HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            remove {
                HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// The Type list (Transform, Ray, string) must match FireBullet's parameters in order, and
        /// the same three values reach the handler after self.
        /// </summary>
        public static event hook_FireBullet FireBullet {
            add {
                HookEndpointManager.Add<hook_FireBullet>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("FireBullet", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[3] {
                    typeof(global::UnityEngine.Transform),
                    typeof(global::UnityEngine.Ray),
                    typeof(string)
                }, null), value);
            }

            // Repeats the add lookup, so the handler is removed from the same overload it was
            // attached to.
            remove {
                HookEndpointManager.Remove<hook_FireBullet>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("FireBullet", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[3] {
                    typeof(global::UnityEngine.Transform),
                    typeof(global::UnityEngine.Ray),
                    typeof(string)
                }, null), value);
            }
        }

        /// <summary>
        /// ModifyBullet is found by its one BulletAttack parameter.
        /// </summary>
        public static event hook_ModifyBullet ModifyBullet {
            add {
                HookEndpointManager.Add<hook_ModifyBullet>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("ModifyBullet", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::RoR2.BulletAttack)
                }, null), value);
            }

            remove {
                HookEndpointManager.Remove<hook_ModifyBullet>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("ModifyBullet", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::RoR2.BulletAttack)
                }, null), value);
            }
        }

        /// <summary>
        /// GetBeamLength is found by its one Ray parameter, and the handler's return value becomes
        /// the method's result.
        /// </summary>
        public static event hook_GetBeamLength GetBeamLength {
            add {
                HookEndpointManager.Add<hook_GetBeamLength>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("GetBeamLength", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::UnityEngine.Ray)
                }, null), value);
            }

            remove {
                HookEndpointManager.Remove<hook_GetBeamLength>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("GetBeamLength", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::UnityEngine.Ray)
                }, null), value);
            }
        }

        /// <summary>
        /// Same Ray-only signature as GetBeamLength, so the name string alone decides which method
        /// is detoured.
        /// </summary>
        public static event hook_GetBeamEndPoint GetBeamEndPoint {
            add {
                HookEndpointManager.Add<hook_GetBeamEndPoint>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("GetBeamEndPoint", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::UnityEngine.Ray)
                }, null), value);
            }

            remove {
                HookEndpointManager.Remove<hook_GetBeamEndPoint>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("GetBeamEndPoint", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[1] {
                    typeof(global::UnityEngine.Ray)
                }, null), value);
            }
        }

        /// <summary>
        /// OnExit is matched as a parameterless instance method.
        /// </summary>
        public static event hook_OnExit OnExit {
            add {
                HookEndpointManager.Add<hook_OnExit>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            remove {
                HookEndpointManager.Remove<hook_OnExit>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetMethod("OnExit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// Detours the parameterless instance constructor found through GetConstructor rather than
        /// GetMethod.
        /// </summary>
        public static event hook_ctor ctor {
            add {
                HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }

            // Detaching needs the same constructor lookup and delegate instance.
            remove {
                HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Monsters.States.SigmaBeam).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[0] {
                }, null), value);
            }
        }

        /// <summary>
        /// self comes first because the target is an instance method. Calling orig with the
        /// received arguments continues to FireBullet's body, while passing a different Ray or
        /// muzzle string changes what that body works with.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_FireBullet(global::TalneLin.Content.Monsters.States.SigmaBeam self, global::UnityEngine.Transform modelTransform, global::UnityEngine.Ray laserRay, string targetMuzzle);

        /// <summary>
        /// A handler that returns without invoking orig skips FireBullet's body, and because the
        /// return type is void nothing has to be supplied in its place.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_FireBullet(orig_FireBullet orig, global::TalneLin.Content.Monsters.States.SigmaBeam self, global::UnityEngine.Transform modelTransform, global::UnityEngine.Ray laserRay, string targetMuzzle);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_FixedUpdate(global::TalneLin.Content.Monsters.States.SigmaBeam self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::TalneLin.Content.Monsters.States.SigmaBeam self);

        /// <summary>
        /// orig returns the Vector3 that GetBeamEndPoint would produce for this ray.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Vector3 orig_GetBeamEndPoint(global::TalneLin.Content.Monsters.States.SigmaBeam self, global::UnityEngine.Ray ray);

        /// <summary>
        /// The handler's return value is what the caller receives, so it can call orig and adjust
        /// the point, or compute one without calling orig.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Vector3 hook_GetBeamEndPoint(orig_GetBeamEndPoint orig, global::TalneLin.Content.Monsters.States.SigmaBeam self, global::UnityEngine.Ray ray);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Vector3 orig_GetBeamLength(global::TalneLin.Content.Monsters.States.SigmaBeam self, global::UnityEngine.Ray ray);

        /// <summary>
        /// Same contract as GetBeamEndPoint: the handler's returned Vector3 replaces the method's
        /// result.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Vector3 hook_GetBeamLength(orig_GetBeamLength orig, global::TalneLin.Content.Monsters.States.SigmaBeam self, global::UnityEngine.Ray ray);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ModifyBullet(global::TalneLin.Content.Monsters.States.SigmaBeam self, global::RoR2.BulletAttack bulletAttack);

        /// <summary>
        /// A handler can change bulletAttack before passing it to orig, so ModifyBullet sees the
        /// altered attack, or it can act on it after orig returns.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ModifyBullet(orig_ModifyBullet orig, global::TalneLin.Content.Monsters.States.SigmaBeam self, global::RoR2.BulletAttack bulletAttack);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Monsters.States.SigmaBeam self);

        /// <summary>
        /// Skipping orig here means none of OnEnter's own setup runs for that instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(orig_OnEnter orig, global::TalneLin.Content.Monsters.States.SigmaBeam self);

        /// <summary>
        /// Static constructor shapes take no self because a static constructor has no instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Monsters.States.SigmaBeam self);

        /// <summary>
        /// self is already allocated when this handler runs. Code placed before orig sees the
        /// object before its constructor body, including field initializers, has executed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Monsters.States.SigmaBeam self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnExit(global::TalneLin.Content.Monsters.States.SigmaBeam self);

        /// <summary>
        /// Skipping orig here means OnExit's own teardown does not run for that instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnExit(orig_OnExit orig, global::TalneLin.Content.Monsters.States.SigmaBeam self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_StartEffects(global::TalneLin.Content.Monsters.States.SigmaBeam self);

        /// <summary>
        /// Handlers for StartEffects follow the same void, self-only shape as OnEnter and OnExit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_StartEffects(orig_StartEffects orig, global::TalneLin.Content.Monsters.States.SigmaBeam self);
    }
}

/*
 * Lets other code wrap or rewrite FireSnipeTorpor's methods and constructors at run time through
 * events, without changing that class. For each target, the On class pairs an orig delegate with a
 * hook delegate. The orig delegate has the target's own signature with the instance first, and the
 * hook delegate also takes orig. Adding a hook handler finds the target by reflection and
 * registers it with HookEndpointManager.Add, so the handler runs in place of the body and can call
 * orig to run it. The IL class offers the same targets as ILContext.Manipulator events that go
 * through Modify and Unmodify to edit the method body instead.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace On.TalneLin.Content.Skills.States
{
    /// <summary>
    /// Holds the detour events for FireSnipeTorpor. Events and delegates take the target member's
    /// name, and the two constructors are told apart as ctor and ctor_bool by their parameter
    /// lists.
    /// </summary>
    public static class FireSnipeTorpor
    {
        /// <summary>
        /// Signature used to call the original body of the method named &lt;ModifyBullet&gt;b__4_0:
        /// the instance first, then its three parameters. hitInfo stays by ref so a hook can hand
        /// the same BulletHit it received on to orig.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ModifyBulletLambda(global::TalneLin.Content.Skills.States.FireSnipeTorpor self, global::RoR2.BulletAttack _bulletAttack, ref global::RoR2.BulletAttack.BulletHit hitInfo, global::RoR2.DamageInfo damageInfo);

        /// <summary>
        /// Subscribing detours the method named &lt;ModifyBullet&gt;b__4_0, and unsubscribing takes
        /// that detour away again.
        /// </summary>
        public static event hook_ModifyBulletLambda ModifyBulletLambda
        {
            add {
                // The reflection lookup must match parameter types exactly. MakeByRefType is
                // needed because the target takes BulletHit by ref, and a plain typeof(BulletHit)
                // would find no method. NonPublic is included so a private target is still found.
                HookEndpointManager.Add<hook_ModifyBulletLambda>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("<ModifyBullet>b__4_0", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BulletAttack), typeof(global::RoR2.BulletAttack.BulletHit).MakeByRefType(), typeof(global::RoR2.DamageInfo) }, null), value);
            }
            remove     {
                // Repeats the exact lookup used by add, so Remove acts on the same method the
                // handler was attached to.
                HookEndpointManager.Remove<hook_ModifyBulletLambda>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("<ModifyBullet>b__4_0", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BulletAttack), typeof(global::RoR2.BulletAttack.BulletHit).MakeByRefType(), typeof(global::RoR2.DamageInfo) }, null), value);
            }
        }

        /// <summary>
        /// Handler shape for hooks on that method: it receives orig, the instance and the
        /// arguments, and decides whether and when to call orig. A hook that never calls orig
        /// replaces the body for that call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ModifyBulletLambda(orig_ModifyBulletLambda orig, global::TalneLin.Content.Skills.States.FireSnipeTorpor self, global::RoR2.BulletAttack _bulletAttack, ref global::RoR2.BulletAttack.BulletHit hitInfo, global::RoR2.DamageInfo damageInfo);
        /// <summary>
        /// Pair for a method that returns InterruptPriority. Whatever the hook returns becomes the
        /// method's result, so it can pass orig(self) through or return a different priority.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::TalneLin.Content.Skills.States.FireSnipeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(orig_GetMinimumInterruptPriority orig, global::TalneLin.Content.Skills.States.FireSnipeTorpor self);
        /// <summary>
        /// The parameterless constructor and the constructor taking a bool each get their own
        /// delegate pair, so each can be hooked on its own.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Content.Skills.States.FireSnipeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Content.Skills.States.FireSnipeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor_bool(global::TalneLin.Content.Skills.States.FireSnipeTorpor self, bool priority);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor_bool(orig_ctor_bool orig, global::TalneLin.Content.Skills.States.FireSnipeTorpor self, bool priority);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnEnter(global::TalneLin.Content.Skills.States.FireSnipeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnEnter(orig_OnEnter orig, global::TalneLin.Content.Skills.States.FireSnipeTorpor self);
        /// <summary>
        /// Pair for ModifyBullet, which takes the BulletAttack. Hooking it is separate from hooking
        /// &lt;ModifyBullet&gt;b__4_0, and each needs its own handler.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ModifyBullet(global::TalneLin.Content.Skills.States.FireSnipeTorpor self, global::RoR2.BulletAttack bulletAttack);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ModifyBullet(orig_ModifyBullet orig, global::TalneLin.Content.Skills.States.FireSnipeTorpor self, global::RoR2.BulletAttack bulletAttack);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnExit(global::TalneLin.Content.Skills.States.FireSnipeTorpor self);
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnExit(orig_OnExit orig, global::TalneLin.Content.Skills.States.FireSnipeTorpor self);

        /// <summary>
        /// Type.EmptyTypes restricts the lookup to the GetMinimumInterruptPriority overload that
        /// has no parameters.
        /// </summary>
        public static event hook_GetMinimumInterruptPriority GetMinimumInterruptPriority
        {
            add {
                HookEndpointManager.Add<hook_GetMinimumInterruptPriority>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Remove<hook_GetMinimumInterruptPriority>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }

        /// <summary>
        /// GetConstructor with Type.EmptyTypes selects the parameterless instance constructor, so
        /// this hook sees only construction with no arguments.
        /// </summary>
        public static event hook_ctor ctor
        {
            add {
                HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }

        /// <summary>
        /// A lookup with a single bool parameter selects the other constructor. Its hook receives
        /// the priority argument and may change it before calling orig.
        /// </summary>
        public static event hook_ctor_bool ctor_bool
        {
            add {
                HookEndpointManager.Add<hook_ctor_bool>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(bool) }, null), value);
            }
            remove     {
                HookEndpointManager.Remove<hook_ctor_bool>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(bool) }, null), value);
            }
        }

        /// <summary>
        /// The hook runs each time OnEnter is called on any instance, with self telling instances
        /// apart.
        /// </summary>
        public static event hook_OnEnter OnEnter
        {
            add {
                HookEndpointManager.Add<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Remove<hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }

        public static event hook_ModifyBullet ModifyBullet
        {
            add {
                // Only the ModifyBullet overload taking exactly one BulletAttack matches this
                // lookup.
                HookEndpointManager.Add<hook_ModifyBullet>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("ModifyBullet", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BulletAttack) }, null), value);
            }
            remove     {
                HookEndpointManager.Remove<hook_ModifyBullet>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("ModifyBullet", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BulletAttack) }, null), value);
            }
        }

        /// <summary>
        /// Same lookup pattern as OnEnter, aimed at the parameterless OnExit.
        /// </summary>
        public static event hook_OnExit OnExit
        {
            add {
                HookEndpointManager.Add<hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Remove<hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }
    }
}

namespace IL.TalneLin.Content.Skills.States
{
    /// <summary>
    /// Mirrors the On class target for target. Its events take ILContext.Manipulator callbacks that
    /// rewrite the target's instruction stream instead of wrapping calls to it.
    /// </summary>
    public static class FireSnipeTorpor
    {
        /// <summary>
        /// A manipulator added here edits the body of &lt;ModifyBullet&gt;b__4_0 itself, the same
        /// method the On event of this name detours.
        /// </summary>
        public static event ILContext.Manipulator ModifyBulletLambda
        {
            add {
                // Modify gets the matching On hook delegate type as its type argument, together
                // with the same exact-parameter lookup, ref BulletHit included.
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_ModifyBulletLambda>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("<ModifyBullet>b__4_0", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BulletAttack), typeof(global::RoR2.BulletAttack.BulletHit).MakeByRefType(), typeof(global::RoR2.DamageInfo) }, null), value);
            }
            remove     {
                // Unmodify uses the identical lookup and type argument, so removal reaches the
                // manipulator that add registered.
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_ModifyBulletLambda>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("<ModifyBullet>b__4_0", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BulletAttack), typeof(global::RoR2.BulletAttack.BulletHit).MakeByRefType(), typeof(global::RoR2.DamageInfo) }, null), value);
            }
        }
        /// <summary>
        /// Edits the IL of the parameterless GetMinimumInterruptPriority, keyed by
        /// hook_GetMinimumInterruptPriority.
        /// </summary>
        public static event ILContext.Manipulator GetMinimumInterruptPriority
        {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_GetMinimumInterruptPriority>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_GetMinimumInterruptPriority>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("GetMinimumInterruptPriority", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }
        /// <summary>
        /// Targets the parameterless constructor, chosen with Type.EmptyTypes as in the On ctor
        /// event.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_ctor>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }
        /// <summary>
        /// Targets the constructor taking a bool, kept apart from ctor by its parameter list.
        /// </summary>
        public static event ILContext.Manipulator ctor_bool
        {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_ctor_bool>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(bool) }, null), value);
            }
            remove     {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_ctor_bool>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(bool) }, null), value);
            }
        }
        /// <summary>
        /// Rewrites the body of OnEnter, the same method the On OnEnter event detours.
        /// </summary>
        public static event ILContext.Manipulator OnEnter
        {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_OnEnter>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }
        /// <summary>
        /// Like the On event, matches only the ModifyBullet overload with a single BulletAttack
        /// parameter.
        /// </summary>
        public static event ILContext.Manipulator ModifyBullet
        {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_ModifyBullet>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("ModifyBullet", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BulletAttack) }, null), value);
            }
            remove     {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_ModifyBullet>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("ModifyBullet", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(global::RoR2.BulletAttack) }, null), value);
            }
        }
        /// <summary>
        /// Rewrites the body of the parameterless OnExit, keyed by hook_OnExit.
        /// </summary>
        public static event ILContext.Manipulator OnExit
        {
            add {
                HookEndpointManager.Modify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
            remove     {
                HookEndpointManager.Unmodify<On.TalneLin.Content.Skills.States.FireSnipeTorpor.hook_OnExit>(typeof(global::TalneLin.Content.Skills.States.FireSnipeTorpor).GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            }
        }
    }
}

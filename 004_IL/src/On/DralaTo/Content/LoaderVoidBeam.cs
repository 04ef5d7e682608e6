/*
 * Exposes the methods of DralaTo.Content.LoaderVoidBeam and of its nested VoidBeam type as static
 * events, so other code can wrap those methods with += and -=. Each hooked method gets a pair of
 * delegates. orig_X matches the target's signature, with the instance as its first parameter.
 * hook_X takes that orig plus the same arguments, so a handler can run code before or after
 * calling orig, or replace the call. Each event accessor finds its target by reflection on every
 * add or remove and passes the handler to MonoMod's HookEndpointManager, which holds the
 * registered hooks; these classes keep no state of their own.
 */
#pragma warning disable CS0108
#pragma warning disable CS1591
#pragma warning disable CS0414
using DralaTo;
using HG;
using Mono.Cecil.Cil;
using MonoMod;
using MonoMod.Cil;
using MonoMod.RuntimeDetour;
using MonoMod.Utils;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace On.DralaTo.Content
{
    /// <summary>
    /// Has the same name as the target DralaTo.Content.LoaderVoidBeam, placed under the On
    /// namespace. It holds only static events and delegate types, so it is never instantiated and
    /// carries no per-instance data.
    /// </summary>
    public static class LoaderVoidBeam
    {
        /// <summary>
        /// EditorBrowsable(Never) hides these delegate types from IDE completion. Handlers are
        /// usually lambdas whose parameter types are inferred from the event. orig_ctor presents
        /// the parameterless constructor as a call that takes the object being constructed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.LoaderVoidBeam self);
        /// <summary>
        /// A handler receives the original constructor as orig and should call orig(self) for the
        /// target's constructor body to run on that object. If it returns without calling orig,
        /// that body is skipped and self holds only what the handler sets.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(global::On.DralaTo.Content.LoaderVoidBeam.orig_ctor orig, global::DralaTo.Content.LoaderVoidBeam self);
        /// <summary>
        /// Subscribing with += registers a hook on the constructor, and -= with the same delegate
        /// instance takes it off again. Several handlers can be added; each one wraps whatever is
        /// already hooked beneath it.
        /// </summary>
        public static event global::On.DralaTo.Content.LoaderVoidBeam.hook_ctor ctor
        {
            add
            {
                // Looks up the constructor with Public|NonPublic|Instance and an empty
                // parameter-type array. Only a parameterless instance constructor matches,
                // whatever its access level, and the Instance flag excludes a static constructor.
                // The lookup runs again on every add; it is not cached.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.hook_ctor>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetConstructor(global::System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }

            remove
            {
                // This must resolve exactly the same constructor as the add accessor, so that
                // HookEndpointManager can match the hook registered for this handler. If one
                // lookup changes, change both.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.hook_ctor>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetConstructor(global::System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Declared before its delegate types, which C# allows because member order in a class does
        /// not matter. A handler here must return a SkillDef: usually the result of orig(self),
        /// either as is or adjusted, or a different instance in its place.
        /// </summary>
        public static event global::On.DralaTo.Content.LoaderVoidBeam.hook_GetSkillDef GetSkillDef
        {
            add
            {
                // The name string "GetSkillDef" and the empty Type[] must both match the target
                // method. If the target is renamed or gains a parameter, this lookup no longer
                // finds it, and the compiler cannot catch that because the name is only a string.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.hook_GetSkillDef>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetMethod("GetSkillDef", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }

            remove
            {
                // Repeats the add lookup, so removal works only when both accessors resolve the
                // same method and the delegate passed is the one that was added.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.hook_GetSkillDef>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetMethod("GetSkillDef", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
        }

        /// <summary>
        /// orig_GetSkillDef returns the SkillDef that the next layer down produces for self: either
        /// another hook or the unhooked method itself.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef orig_GetSkillDef(global::DralaTo.Content.LoaderVoidBeam self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::RoR2.Skills.SkillDef hook_GetSkillDef(global::On.DralaTo.Content.LoaderVoidBeam.orig_GetSkillDef orig, global::DralaTo.Content.LoaderVoidBeam self);
        /// <summary>
        /// Hooks the parameterless instance method Init. A handler can do its own setup before or
        /// after orig(self), or suppress the original setup by not calling orig.
        /// </summary>
        public static event global::On.DralaTo.Content.LoaderVoidBeam.hook_Init Init
        {
            add
            {
                // Because NonPublic is included, Init is found even when it is private. A static
                // Init would not match, since only Instance methods are requested.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.hook_Init>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }

            remove
            {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.hook_Init>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
        }

        /// <summary>
        /// Init returns void, so a hook_Init handler can affect callers only through what it
        /// changes on self or on other state.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.LoaderVoidBeam self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Init(global::On.DralaTo.Content.LoaderVoidBeam.orig_Init orig, global::DralaTo.Content.LoaderVoidBeam self);
        
        /// <summary>
        /// Has the same name as the nested type DralaTo.Content.LoaderVoidBeam.VoidBeam. Its events
        /// target that nested type, not the outer one, so a hook added here never fires for the
        /// outer class's methods.
        /// </summary>
        public static class VoidBeam
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            /// <summary>
            /// Same shape as the outer constructor hook, but self is a VoidBeam. The two ctor
            /// events are independent, and a handler on one is not called for constructions of the
            /// other type.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_ctor orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_ctor ctor
            {
                add
                {
                    // typeof names the nested VoidBeam type, so GetConstructor searches only that
                    // type's constructors. As in the outer class, it requires an empty parameter
                    // list.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_ctor>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetConstructor(global::System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }

                remove
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_ctor>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetConstructor(global::System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }
            }

            /// <summary>
            /// Returns EntityStates.InterruptPriority. A hook can take the value orig reports for
            /// self and pass back a different one, and that changed value is what every caller of
            /// GetMinimumInterruptPriority receives.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_GetMinimumInterruptPriority orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetMinimumInterruptPriority GetMinimumInterruptPriority
            {
                add
                {
                    // The method name is again passed as a string with an empty parameter list, so
                    // only the parameterless GetMinimumInterruptPriority on VoidBeam can match.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }

                remove
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }
            }

            /// <summary>
            /// The out float distance parameter appears in both delegate signatures, so a handler
            /// sees and sets the same output the target writes. Because it is out, a handler must
            /// assign distance on every path before returning, for example by calling orig(self,
            /// out distance) and then overwriting the value if needed.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate UnityEngine.Ray orig_GetBeamRay(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self, out float distance);
            /// <summary>
            /// The Ray a handler returns and the distance it leaves in the out parameter reach the
            /// caller together, so if one is altered, keep the other consistent with it.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate UnityEngine.Ray hook_GetBeamRay(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_GetBeamRay orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self, out float distance);
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetBeamRay GetBeamRay
            {
                add
                {
                    // Reflection sees out parameters as by-reference types, so the parameter list
                    // is typeof(float).MakeByRefType(). A plain typeof(float) would not match
                    // GetBeamRay(out float), and the lookup would find nothing.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetBeamRay>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("GetBeamRay", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(float).MakeByRefType()}, null), value);
                }

                remove
                {
                    // Must use the same by-reference float signature as the add accessor, or
                    // removal resolves a different method, or none at all.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetBeamRay>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("GetBeamRay", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(float).MakeByRefType()}, null), value);
                }
            }

            /// <summary>
            /// orig_cctor and hook_cctor have no self parameter, because a static constructor runs
            /// once per type rather than once per instance. hook_cctor receives only orig.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_cctor orig);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnEnter(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnEnter(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_OnEnter orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            /// <summary>
            /// Hooks OnEnter on VoidBeam. Code placed before orig(self) sees self before the
            /// target's entry logic runs, and code placed after it sees the results of that logic.
            /// </summary>
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnEnter OnEnter
            {
                add
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnEnter>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }

                remove
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnEnter>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_FixedUpdate orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            /// <summary>
            /// FixedUpdate and Update are looked up separately by name. Each event hooks only its
            /// own method, so a handler on one is not called when the other runs.
            /// </summary>
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FixedUpdate FixedUpdate
            {
                add
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FixedUpdate>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }

                remove
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FixedUpdate>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_Update(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_Update(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_Update orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            /// <summary>
            /// Update takes no parameters here. The empty Type[] means an Update overload that
            /// takes parameters would not be the method hooked.
            /// </summary>
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_Update Update
            {
                add
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_Update>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }

                remove
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_Update>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FireBullet(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FireBullet(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_FireBullet orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            /// <summary>
            /// A handler that returns without calling orig(self) stops the target's FireBullet body
            /// from running for that call. Whatever that body would have done on that call does not
            /// happen.
            /// </summary>
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FireBullet FireBullet
            {
                add
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FireBullet>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FireBullet", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }

                remove
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FireBullet>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FireBullet", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnExit(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnExit(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_OnExit orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            /// <summary>
            /// Hooks OnExit on VoidBeam. Any cleanup the target performs happens inside orig(self),
            /// so a handler that skips orig also skips that cleanup for self.
            /// </summary>
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnExit OnExit
            {
                add
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnExit>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }

                remove
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnExit>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FinalBlast(global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FinalBlast(global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.orig_FinalBlast orig, global::DralaTo.Content.LoaderVoidBeam.VoidBeam self);
            /// <summary>
            /// Hooks FinalBlast, a parameterless void instance method on VoidBeam. The hook shape
            /// is the same as FireBullet's: run code around orig(self), or replace it.
            /// </summary>
            public static event global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FinalBlast FinalBlast
            {
                add
                {
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FinalBlast>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FinalBlast", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }

                remove
                {
                    // Like every other remove accessor, this repeats the add lookup and needs the
                    // same delegate instance that was passed to +=. A new lambda with the same
                    // body is a different instance and will not match the registered hook.
                    global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FinalBlast>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FinalBlast", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
                }
            }
        }
        
    }
}

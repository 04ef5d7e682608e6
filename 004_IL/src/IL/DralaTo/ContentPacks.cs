#pragma warning disable CS0164
#pragma warning disable CS0618

using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour;

namespace IL.DralaTo {
    /// <summary>
    /// Groups IL manipulator events for instance members of DralaTo.ContentPacks; a subscriber
    /// receives an ILContext for the chosen method and changes its instructions, rather than
    /// wrapping the call from outside.
    /// </summary>
    public static class ContentPacks {
        /// <summary>
        /// The empty Type array means only a parameterless Initialize matches, and the Instance
        /// flag excludes a static one; an overload with any parameter would not be picked.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator Initialize {
            // The binder and modifier arguments are null, so the default binder does the matching;
            // when nothing matches, GetMethod returns null and that null is what gets passed to
            // Modify.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.ContentPacks).GetMethod("Initialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            // Removal repeats the identical lookup so the manipulator is detached from the same
            // MethodBase it was attached to; pass the same delegate instance that was added, as
            // with any event.
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.ContentPacks).GetMethod("Initialize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
        }

        /// <summary>
        /// Matches only an instance method taking exactly one parameter of type
        /// ContentManager.AddContentPackProviderDelegate, so a same-named method with other
        /// parameters is ignored.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ContentManager_collectContentPackProviders {
            // The lookup flags include NonPublic, so the handler is found whether it is private or
            // public.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.ContentPacks).GetMethod("ContentManager_collectContentPackProviders", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.ContentManagement.ContentManager.AddContentPackProviderDelegate)}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.ContentPacks).GetMethod("ContentManager_collectContentPackProviders", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.ContentManagement.ContentManager.AddContentPackProviderDelegate)}, null), value);
        }

        /// <summary>
        /// Resolved by its single LoadStaticContentAsyncArgs parameter; changing that parameter
        /// type in the target would make the lookup miss.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator LoadStaticContentAsync {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.ContentPacks).GetMethod("LoadStaticContentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.ContentManagement.LoadStaticContentAsyncArgs)}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.ContentPacks).GetMethod("LoadStaticContentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.ContentManagement.LoadStaticContentAsyncArgs)}, null), value);
        }

        /// <summary>
        /// Resolved by its single GetContentPackAsyncArgs parameter in the same way as the other
        /// content stages.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator GenerateContentPackAsync {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.ContentPacks).GetMethod("GenerateContentPackAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.ContentManagement.GetContentPackAsyncArgs)}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.ContentPacks).GetMethod("GenerateContentPackAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.ContentManagement.GetContentPackAsyncArgs)}, null), value);
        }

        /// <summary>
        /// Resolved by its single FinalizeAsyncArgs parameter; the add and remove lookups must stay
        /// identical for removal to find the same method.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator FinalizeAsync {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.ContentPacks).GetMethod("FinalizeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.ContentManagement.FinalizeAsyncArgs)}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.ContentPacks).GetMethod("FinalizeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::RoR2.ContentManagement.FinalizeAsyncArgs)}, null), value);
        }

        /// <summary>
        /// GetConstructor with an empty Type array resolves the parameterless instance constructor;
        /// a static constructor is not matched because only Instance is in the flags.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
            // A manipulator added here edits the constructor body itself, so it runs whenever a
            // ContentPacks instance is built after subscription.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.ContentPacks).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.ContentPacks).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
        }
    }
}
namespace On.DralaTo {
    /// <summary>
    /// Holds the delegate types and events used to wrap DralaTo.SpikestripDamageColors members;
    /// each orig_ delegate mirrors a target's signature, with the instance as self first for
    /// instance members, and each hook_ delegate takes that orig_ followed by the same arguments. A
    /// hook can run code before or after calling orig, change the arguments or the result, or not
    /// call orig at all.
    /// </summary>
    public static class SpikestripDamageColors {
        /// <summary>
        /// EditorBrowsable Never only hides these delegate types from IDE completion; code can
        /// still name and use them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        /// <summary>
        /// The constructor form takes self because it runs on an instance that already exists when
        /// the body starts.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.SpikestripDamageColors self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnEnable(global::DralaTo.SpikestripDamageColors self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnDisable(global::DralaTo.SpikestripDamageColors self);
        /// <summary>
        /// Takes the wrapped lookup as an object plus the index and returns the Color for that
        /// index.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Color orig_DamageColor_FindColor(object orig, global::RoR2.DamageColorIndex colorIndex);
        /// <summary>
        /// Static target, so there is no self; it maps a Color to a DamageColorIndex.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.DamageColorIndex orig_RegisterDamageColor(global::UnityEngine.Color color);
        /// <summary>
        /// A static constructor has no arguments, so its hook receives only the orig delegate.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(SpikestripDamageColors.orig_cctor orig);
        /// <summary>
        /// Calling orig(self) inside the hook runs the constructor body; skipping it leaves those
        /// steps undone for that instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(SpikestripDamageColors.orig_ctor orig, global::DralaTo.SpikestripDamageColors self);
        /// <summary>
        /// The hook gets the component as self, so it can inspect or change its state around the
        /// original OnEnable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnEnable(SpikestripDamageColors.orig_OnEnable orig, global::DralaTo.SpikestripDamageColors self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnDisable(SpikestripDamageColors.orig_OnDisable orig, global::DralaTo.SpikestripDamageColors self);
        /// <summary>
        /// The hook must return a Color; for example, returning orig(origFindColor, colorIndex)
        /// unchanged gives the same colour the unwrapped method would, while returning a fixed
        /// Color for one index replaces only that case.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Color hook_DamageColor_FindColor(SpikestripDamageColors.orig_DamageColor_FindColor orig, object origFindColor, global::RoR2.DamageColorIndex colorIndex);
        /// <summary>
        /// The hook must return a DamageColorIndex, so returning orig(color) keeps the original
        /// registration result.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::RoR2.DamageColorIndex hook_RegisterDamageColor(SpikestripDamageColors.orig_RegisterDamageColor orig, global::UnityEngine.Color color);
        /// <summary>
        /// Subscribing calls HookEndpointManager.Add with hook_OnEnable as the type argument, and
        /// the lookup matches only a parameterless instance OnEnable.
        /// </summary>
        public static event SpikestripDamageColors.hook_OnEnable OnEnable {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<SpikestripDamageColors.hook_OnEnable>(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
            remove {
                // Remove is given the same type argument and lookup as Add so it can find and
                // detach the matching hook.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<SpikestripDamageColors.hook_OnEnable>(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value );
            }
        }
        /// <summary>
        /// Same pattern as OnEnable, targeting the parameterless instance OnDisable.
        /// </summary>
        public static event SpikestripDamageColors.hook_OnDisable OnDisable {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<SpikestripDamageColors.hook_OnDisable>(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<SpikestripDamageColors.hook_OnDisable>(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value );
            }
        }
        /// <summary>
        /// Uses the Static flag and the exact parameter list (On.RoR2.DamageColor.orig_FindColor,
        /// DamageColorIndex) in that order; an instance method or a different parameter order would
        /// not be found.
        /// </summary>
        public static event SpikestripDamageColors.hook_DamageColor_FindColor DamageColor_FindColor {
            add {
                // The event's delegate type is hook_DamageColor_FindColor, so subscribers must
                // match its Color return and three-parameter shape.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<SpikestripDamageColors.hook_DamageColor_FindColor>(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("DamageColor_FindColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::On.RoR2.DamageColor.orig_FindColor), typeof(global::RoR2.DamageColorIndex)}, null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<SpikestripDamageColors.hook_DamageColor_FindColor>(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("DamageColor_FindColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::On.RoR2.DamageColor.orig_FindColor), typeof(global::RoR2.DamageColorIndex)}, null), value );
            }
        }
        /// <summary>
        /// Static lookup for a method taking exactly one UnityEngine.Color; the hook sees each
        /// colour passed in and decides which index is returned.
        /// </summary>
        public static event SpikestripDamageColors.hook_RegisterDamageColor RegisterDamageColor {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<SpikestripDamageColors.hook_RegisterDamageColor>(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("RegisterDamageColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::UnityEngine.Color)}, null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<SpikestripDamageColors.hook_RegisterDamageColor>(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("RegisterDamageColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::UnityEngine.Color)}, null), value );
            }
        }
        /// <summary>
        /// GetConstructor with no parameter types resolves the parameterless instance constructor,
        /// which hook_ctor wraps with self.
        /// </summary>
        public static event SpikestripDamageColors.hook_ctor ctor {
            add {
                // The hook applies to instances constructed after it is added; ones built earlier
                // are not affected.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<SpikestripDamageColors.hook_ctor>(typeof(global::DralaTo.SpikestripDamageColors).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<SpikestripDamageColors.hook_ctor>(typeof(global::DralaTo.SpikestripDamageColors).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value );
            }
        }
    }
}
namespace IL.DralaTo {
    /// <summary>
    /// Offers the same targets as the On class above, but each event takes an ILContext.Manipulator
    /// that edits the method body instead of a wrapper delegate.
    /// </summary>
    public static class SpikestripDamageColors {
        /// <summary>
        /// Matches only a parameterless instance OnEnable; the manipulator's changes hold until the
        /// same delegate is removed through Unmodify.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator OnEnable {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("OnEnable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
        }

        /// <summary>
        /// Same lookup as OnEnable, for the parameterless instance OnDisable.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator OnDisable {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("OnDisable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
        }

        /// <summary>
        /// The Static flag and the two parameter types must match the target exactly, in the same
        /// order used by the On event.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator DamageColor_FindColor {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("DamageColor_FindColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::On.RoR2.DamageColor.orig_FindColor), typeof(global::RoR2.DamageColorIndex)}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("DamageColor_FindColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::On.RoR2.DamageColor.orig_FindColor), typeof(global::RoR2.DamageColorIndex)}, null), value);
        }

        /// <summary>
        /// Resolves the static method with a single Color parameter, matching the On event's
        /// lookup.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator RegisterDamageColor {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("RegisterDamageColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::UnityEngine.Color)}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripDamageColors).GetMethod("RegisterDamageColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::UnityEngine.Color)}, null), value);
        }

        /// <summary>
        /// Resolves the parameterless instance constructor; the static constructor has no event
        /// here, so it cannot be edited through this class.
        /// </summary>
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripDamageColors).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripDamageColors).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
        }
    }
}

/*
 * Lets other code wrap or rewrite the Begin method and parameterless instance constructor of
 * TalneLin.Components.CreateCustomPickup at runtime with MonoMod. The On events pass hook_
 * handlers to HookEndpointManager.Add and Remove, and the IL events pass Manipulator callbacks to
 * Modify and Unmodify, each finding its target by reflection on every add and remove.
 */
namespace On.TalneLin.Components {
    public static class CreateCustomPickup {
        /// <summary>
        /// Matches the original Begin with the component as self; invoking it from a hook runs the
        /// unhooked body.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Begin(global::TalneLin.Components.CreateCustomPickup self);

        /// <summary>
        /// Begin handlers get the original first, so they decide whether and when the original
        /// runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Begin(orig_Begin orig, global::TalneLin.Components.CreateCustomPickup self);

        public static event hook_Begin Begin {
            add {
                // Public | NonPublic | Instance with an empty Type array finds a parameterless
                // Begin whatever its access level.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Begin>(typeof(global::TalneLin.Components.CreateCustomPickup).GetMethod("Begin", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                // Removal matches on the same delegate value that was added.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Begin>(typeof(global::TalneLin.Components.CreateCustomPickup).GetMethod("Begin", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Components.CreateCustomPickup self);

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Components.CreateCustomPickup self);

        public static event hook_ctor ctor {
            add {
                // Selects the parameterless instance constructor; the static initializer is not
                // covered by this lookup.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Components.CreateCustomPickup).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Components.CreateCustomPickup).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }
    }
}

namespace IL.TalneLin.Components {
    /// <summary>
    /// Manipulator counterparts of the On events above, editing instructions instead of wrapping
    /// calls.
    /// </summary>
    public static class CreateCustomPickup {
        public static event MonoMod.Cil.ILContext.Manipulator Begin {
            add {
                // Uses the hook_Begin type from the On class as the type argument and finds Begin
                // by the same lookup.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.CreateCustomPickup.hook_Begin>(typeof(global::TalneLin.Components.CreateCustomPickup).GetMethod("Begin", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.CreateCustomPickup.hook_Begin>(typeof(global::TalneLin.Components.CreateCustomPickup).GetMethod("Begin", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator ctor {
            add {
                // Edits the body of the parameterless instance constructor, found with
                // GetConstructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.CreateCustomPickup.hook_ctor>(typeof(global::TalneLin.Components.CreateCustomPickup).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.CreateCustomPickup.hook_ctor>(typeof(global::TalneLin.Components.CreateCustomPickup).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }
    }
}

/*
 * Lets other code wrap or rewrite the Start method and parameterless instance constructor of
 * TalneLin.Components.GameObjectInstantiater at runtime with MonoMod. The On events pass hook_
 * handlers to HookEndpointManager.Add and Remove, and the IL events pass Manipulator callbacks to
 * Modify and Unmodify, each finding its target by reflection on every add and remove.
 */
namespace On.TalneLin.Components {
    public static class GameObjectInstantiater {
        /// <summary>
        /// Matches the original Start with the component as self; invoking it from a hook runs the
        /// unhooked body.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Start(global::TalneLin.Components.GameObjectInstantiater self);

        /// <summary>
        /// Start handlers receive the original first and can run code before or after it, or leave
        /// it out.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Start(orig_Start orig, global::TalneLin.Components.GameObjectInstantiater self);

        public static event hook_Start Start {
            add {
                // An empty Type array with Public | NonPublic | Instance finds the parameterless
                // Start, including a private one.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Start>(typeof(global::TalneLin.Components.GameObjectInstantiater).GetMethod("Start", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                // Removal needs the same delegate value that was added.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Start>(typeof(global::TalneLin.Components.GameObjectInstantiater).GetMethod("Start", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Components.GameObjectInstantiater self);

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Components.GameObjectInstantiater self);

        public static event hook_ctor ctor {
            add {
                // GetConstructor with Instance binding targets the parameterless instance
                // constructor, not the static one.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Components.GameObjectInstantiater).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Components.GameObjectInstantiater).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }
    }
}

namespace IL.TalneLin.Components {
    /// <summary>
    /// Manipulator counterparts of the On events above; they change the instructions of the target
    /// rather than wrapping its call.
    /// </summary>
    public static class GameObjectInstantiater {
        public static event MonoMod.Cil.ILContext.Manipulator Start {
            add {
                // Uses the hook_Start type of this component as the type argument and finds Start
                // by the same lookup as the On event.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.GameObjectInstantiater.hook_Start>(typeof(global::TalneLin.Components.GameObjectInstantiater).GetMethod("Start", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.GameObjectInstantiater.hook_Start>(typeof(global::TalneLin.Components.GameObjectInstantiater).GetMethod("Start", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator ctor {
            add {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.GameObjectInstantiater.hook_ctor>(typeof(global::TalneLin.Components.GameObjectInstantiater).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                // Unmodify needs the same manipulator value that was passed to Modify.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.GameObjectInstantiater.hook_ctor>(typeof(global::TalneLin.Components.GameObjectInstantiater).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }
    }
}

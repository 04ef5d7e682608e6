/*
 * Lets other code wrap or rewrite the methods and parameterless instance constructor of
 * TalneLin.Components.ChokeMainZone at runtime through MonoMod. Each method has a pair of
 * delegates: an orig_ delegate with the original signature plus the instance, and a hook_ delegate
 * that takes that orig_ delegate first. The On-namespace events take hook_ handlers and pass them
 * to HookEndpointManager.Add or Remove. The IL-namespace events take ILContext.Manipulator
 * callbacks and pass them to Modify or Unmodify. In both cases the target method is found by
 * reflection on each add and remove, matching its name and exact parameter types.
 */
namespace On.TalneLin.Components {
    public static class ChokeMainZone {
        /// <summary>
        /// Matches the original Start, taking the component as self; a hook runs the original body
        /// by invoking this delegate with that instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Start(global::TalneLin.Components.ChokeMainZone self);

        /// <summary>
        /// Handler shape for Start hooks: the original is passed first so the handler can run code
        /// before or after it, or leave it out.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Start(orig_Start orig, global::TalneLin.Components.ChokeMainZone self);

        /// <summary>
        /// Adding a handler to this event installs it around Start; removing it takes it back off.
        /// </summary>
        public static event hook_Start Start {
            add {
                // Public | NonPublic | Instance lets a private Start be found, and the empty Type
                // array restricts the match to the parameterless overload.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Start>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("Start", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                // The lookup is repeated here rather than cached, and the handler passed must be
                // the same delegate value that was added, or it cannot be matched for removal.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Start>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("Start", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Matches the original FixedUpdate; invoking it with self runs the unhooked body.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_FixedUpdate(global::TalneLin.Components.ChokeMainZone self);

        /// <summary>
        /// FixedUpdate handlers receive the original and the instance and return nothing, so any
        /// effect has to come through the instance itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::TalneLin.Components.ChokeMainZone self);

        /// <summary>
        /// Registers or unregisters a FixedUpdate hook on the same pattern as Start.
        /// </summary>
        public static event hook_FixedUpdate FixedUpdate {
            add {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Matches the original FireTendrils; a hook invokes it with self to run the original body.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_FireTendrils(global::TalneLin.Components.ChokeMainZone self);

        /// <summary>
        /// Handler shape for FireTendrils, with the original delegate as the first argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_FireTendrils(orig_FireTendrils orig, global::TalneLin.Components.ChokeMainZone self);

        public static event hook_FireTendrils FireTendrils {
            add {
                // As with Start, an empty Type array selects the parameterless FireTendrils,
                // private or public.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FireTendrils>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FireTendrils", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FireTendrils>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FireTendrils", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        /// <summary>
        /// Unlike the void methods, this original returns a List of HurtBox built from the list
        /// passed in.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate System.Collections.Generic.List<global::RoR2.HurtBox> orig_SortHurtBoxByDistance(global::TalneLin.Components.ChokeMainZone self, System.Collections.Generic.List<global::RoR2.HurtBox> hurtBoxes);

        /// <summary>
        /// Whatever this handler returns becomes the result seen by callers of
        /// SortHurtBoxByDistance; for example, a handler that calls orig and then reverses the list
        /// it got back hands out the reversed list.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate System.Collections.Generic.List<global::RoR2.HurtBox> hook_SortHurtBoxByDistance(orig_SortHurtBoxByDistance orig, global::TalneLin.Components.ChokeMainZone self, System.Collections.Generic.List<global::RoR2.HurtBox> hurtBoxes);

        public static event hook_SortHurtBoxByDistance SortHurtBoxByDistance {
            add {
                // The one-element Type array means only an overload taking a single List of
                // HurtBox by value will match.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_SortHurtBoxByDistance>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("SortHurtBoxByDistance", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(System.Collections.Generic.List<global::RoR2.HurtBox>) }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_SortHurtBoxByDistance>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("SortHurtBoxByDistance", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(System.Collections.Generic.List<global::RoR2.HurtBox>) }, null), value);
            }
        }

        /// <summary>
        /// Both lists are ref parameters, so the original can swap either caller variable for a
        /// different list.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_FindBounceTarget(global::TalneLin.Components.ChokeMainZone self, ref System.Collections.Generic.List<global::RoR2.HurtBox> hurtBoxes, ref System.Collections.Generic.List<global::RoR2.HurtBox> currentOrbHurtBoxes);

        /// <summary>
        /// A handler gets the same ref access; assigning a new list to either parameter replaces
        /// the caller's variable, not just the local copy.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_FindBounceTarget(orig_FindBounceTarget orig, global::TalneLin.Components.ChokeMainZone self, ref System.Collections.Generic.List<global::RoR2.HurtBox> hurtBoxes, ref System.Collections.Generic.List<global::RoR2.HurtBox> currentOrbHurtBoxes);

        public static event hook_FindBounceTarget FindBounceTarget {
            add {
                // MakeByRefType is needed for each parameter: without it GetMethod would look for
                // by-value List parameters and would not match the ref signature.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FindBounceTarget>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FindBounceTarget", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(System.Collections.Generic.List<global::RoR2.HurtBox>).MakeByRefType(), typeof(System.Collections.Generic.List<global::RoR2.HurtBox>).MakeByRefType() }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FindBounceTarget>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FindBounceTarget", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(System.Collections.Generic.List<global::RoR2.HurtBox>).MakeByRefType(), typeof(System.Collections.Generic.List<global::RoR2.HurtBox>).MakeByRefType() }, null), value);
            }
        }

        /// <summary>
        /// Matches the instance constructor body, with the object being built passed as self.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::TalneLin.Components.ChokeMainZone self);

        /// <summary>
        /// Constructor hooks get the original constructor body as orig and the new instance.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::TalneLin.Components.ChokeMainZone self);

        public static event hook_ctor ctor {
            add {
                // GetConstructor with Instance and an empty Type array selects the parameterless
                // instance constructor, not the static initializer.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::TalneLin.Components.ChokeMainZone).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::TalneLin.Components.ChokeMainZone).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        /// <summary>
        /// The static initializer has no instance, so this delegate takes no arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_cctor();

        /// <summary>
        /// No event in this class takes this delegate type, so nothing here attaches a hook_cctor
        /// handler.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);
    }
}

namespace IL.TalneLin.Components {
    /// <summary>
    /// Mirrors the On class, but its events take Manipulator callbacks that edit the instructions
    /// of the target method instead of wrapping calls to it.
    /// </summary>
    public static class ChokeMainZone {
        public static event MonoMod.Cil.ILContext.Manipulator Start {
            add {
                // Modify uses the hook_Start delegate type from the On class as its type argument,
                // and finds Start by the same reflection lookup as the On event.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.ChokeMainZone.hook_Start>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("Start", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                // Unmodify needs the same manipulator delegate value that was passed to Modify.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.ChokeMainZone.hook_Start>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("Start", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator FixedUpdate {
            add {
                // Targets the parameterless FixedUpdate, found the same way as in the On event.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.ChokeMainZone.hook_FixedUpdate>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.ChokeMainZone.hook_FixedUpdate>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FixedUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator FireTendrils {
            add {
                // Targets the parameterless FireTendrils, private or public.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.ChokeMainZone.hook_FireTendrils>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FireTendrils", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.ChokeMainZone.hook_FireTendrils>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FireTendrils", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator SortHurtBoxByDistance {
            add {
                // The parameter type must match exactly: a single List of HurtBox passed by value.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.ChokeMainZone.hook_SortHurtBoxByDistance>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("SortHurtBoxByDistance", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(System.Collections.Generic.List<global::RoR2.HurtBox>) }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.ChokeMainZone.hook_SortHurtBoxByDistance>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("SortHurtBoxByDistance", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(System.Collections.Generic.List<global::RoR2.HurtBox>) }, null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator FindBounceTarget {
            add {
                // Both List parameters are built with MakeByRefType so the lookup matches the two
                // ref parameters of FindBounceTarget.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.ChokeMainZone.hook_FindBounceTarget>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FindBounceTarget", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(System.Collections.Generic.List<global::RoR2.HurtBox>).MakeByRefType(), typeof(System.Collections.Generic.List<global::RoR2.HurtBox>).MakeByRefType() }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.ChokeMainZone.hook_FindBounceTarget>(typeof(global::TalneLin.Components.ChokeMainZone).GetMethod("FindBounceTarget", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(System.Collections.Generic.List<global::RoR2.HurtBox>).MakeByRefType(), typeof(System.Collections.Generic.List<global::RoR2.HurtBox>).MakeByRefType() }, null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator ctor {
            add {
                // Uses GetConstructor rather than GetMethod; the empty Type array picks the
                // parameterless instance constructor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Components.ChokeMainZone.hook_ctor>(typeof(global::TalneLin.Components.ChokeMainZone).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
            remove {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Components.ChokeMainZone.hook_ctor>(typeof(global::TalneLin.Components.ChokeMainZone).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { }, null), value);
            }
        }
    }
}

/*
 * Exposes the constructors and instance methods of DralaTo.Content.DoubleItemsEquip and its nested
 * DoubledItemsInventoryServer type as static events, so other code can wrap them at run time
 * without editing that class. Each event's add accessor finds its target through reflection and
 * registers the subscribed handler with MonoMod's HookEndpointManager. Its remove accessor repeats
 * the same lookup and unregisters the handler. Each event comes with an orig_ delegate shaped like
 * the target, with the instance first, and a hook_ delegate that takes that orig_ delegate first.
 * The partial declarations spread over several namespace blocks merge into one static class.
 */
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// EditorBrowsable(Never) hides these delegate types from IDE completion lists while
        /// keeping them public, so handler signatures can still name them. Unlike the
        /// instance-method pairs below, this pair carries no self parameter.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        /// <summary>
        /// A handler of this shape gets orig as its only argument. Calling orig() runs the wrapped
        /// code, and leaving the call out means it does not run.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// self is the instance under construction. A handler can therefore act on the object
        /// before or after the original constructor body by placing its code around orig(self).
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.DoubleItemsEquip self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.DoubleItemsEquip self);
        /// <summary>
        /// Subscribe with += and unsubscribe with -=. The -= call must pass the same delegate
        /// instance that was added, so keep a reference to it; a freshly written lambda with
        /// identical code is a different delegate.
        /// </summary>
        public static event hook_ctor ctor {
            // This runs on every +=, and the constructor lookup is repeated each time rather than
            // cached.
            add {
                // An empty Type array with Instance|Public|NonPublic selects only the
                // zero-argument instance constructor, whatever its accessibility. A constructor
                // that takes parameters is not a match, and GetConstructor then yields null.
                HookEndpointManager.Add<hook_ctor>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetConstructor(
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { },
                        null
                    ),
                    value
                );
            }
            // Repeats exactly the lookup used in add, so the handler is detached from the same
            // constructor it was attached to. If the two lookups are edited apart, removal would
            // aim at a different member.
            remove {
                HookEndpointManager.Remove<hook_ctor>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetConstructor(
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { },
                        null
                    ),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;
    public static partial class DoubleItemsEquip {
        /// <summary>
        /// Mirrors the nested DoubledItemsInventoryServer type. Its hooks are reached as
        /// On.DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer.FixedUpdate and so on,
        /// separate from the outer type's events of the same kind, such as ctor.
        /// </summary>
        public static class DoubledItemsInventoryServer {
            /// <summary>
            /// self here is a DoubledItemsInventoryServer instance, not a DoubleItemsEquip.
            /// Handlers on these events receive the nested object.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer self);
            /// <summary>
            /// A handler can run code before orig(self), after it, or instead of it. Code placed
            /// after the call sees whatever state the original FixedUpdate left.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer self);
            /// <summary>
            /// Targets the FixedUpdate method declared on the nested type, matched by name and an
            /// empty parameter list.
            /// </summary>
            public static event hook_FixedUpdate FixedUpdate {
                add {
                    // Supplying a Type array makes GetMethod pick the overload with exactly that
                    // parameter list. A name-only lookup would throw AmbiguousMatchException if an
                    // overload were ever added. NonPublic lets a private FixedUpdate match as
                    // well.
                    HookEndpointManager.Add<hook_FixedUpdate>(
                        typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                        value
                    );
                }
                // Uses the same name, flags and empty Type array as add, so the handler leaves the
                // method it was attached to.
                remove {
                    HookEndpointManager.Remove<hook_FixedUpdate>(
                        typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                        value
                    );
                }
            }
            /// <summary>
            /// Same shape as the FixedUpdate pair. The instance passed as self is the nested object
            /// whose OnDestroy is being wrapped.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_OnDestroy(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer self);
            /// <summary>
            /// Calling orig(self) runs the original OnDestroy. A handler that omits the call skips
            /// that body for this instance.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_OnDestroy(orig_OnDestroy orig, global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer self);
            /// <summary>
            /// Registers handlers on the parameterless instance method OnDestroy of the nested
            /// type.
            /// </summary>
            public static event hook_OnDestroy OnDestroy {
                add {
                    // Instance in the binding flags means a static method named OnDestroy would
                    // not be found by this lookup.
                    HookEndpointManager.Add<hook_OnDestroy>(
                        typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                        value
                    );
                }
                // Mirrors the add lookup so removal finds the same method.
                remove {
                    HookEndpointManager.Remove<hook_OnDestroy>(
                        typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetMethod("OnDestroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                        value
                    );
                }
            }
            /// <summary>
            /// Wraps the nested type's parameterless constructor. It is distinct from the outer
            /// class's ctor event even though the names match, because it lives one type deeper.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer self);
            /// <summary>
            /// The handler gets the new nested instance as self. Field values that the constructor
            /// sets are only present after orig(self) returns.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer self);
            /// <summary>
            /// Subscribing here affects construction of DoubledItemsInventoryServer objects only,
            /// not DoubleItemsEquip objects.
            /// </summary>
            public static event hook_ctor ctor {
                add {
                    // GetConstructor with an empty Type array matches only a constructor without
                    // parameters.
                    HookEndpointManager.Add<hook_ctor>(
                        typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetConstructor(
                            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                            null,
                            new Type[] { },
                            null
                        ),
                        value
                    );
                }
                // Repeats the add lookup so -= detaches from the same constructor.
                remove {
                    HookEndpointManager.Remove<hook_ctor>(
                        typeof(global::DralaTo.Content.DoubleItemsEquip.DoubledItemsInventoryServer).GetConstructor(
                            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                            null,
                            new Type[] { },
                            null
                        ),
                        value
                    );
                }
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// Wraps the outer type's parameterless instance method FixCookie. self is the
        /// DoubleItemsEquip instance it is called on.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_FixCookie(global::DralaTo.Content.DoubleItemsEquip self);
        /// <summary>
        /// A handler can run its own code around orig(self) or skip the call entirely.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_FixCookie(orig_FixCookie orig, global::DralaTo.Content.DoubleItemsEquip self);
        /// <summary>
        /// The event name matches the method name, and the lookup below uses that same string.
        /// Renaming the method without updating the string breaks the lookup.
        /// </summary>
        public static event hook_FixCookie FixCookie {
            add {
                // Empty Type array: only a FixCookie overload with no parameters is selected.
                HookEndpointManager.Add<hook_FixCookie>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("FixCookie", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                    value
                );
            }
            // Repeats the add lookup so the handler is removed from the same method.
            remove {
                HookEndpointManager.Remove<hook_FixCookie>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("FixCookie", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// The target method's first declared parameter is
        /// On.RoR2.Inventory.orig_CopyItemsFrom_Inventory_Func2, which this delegate types as
        /// object and names orig. It is followed by the Inventory instance p2, the other Inventory
        /// and an ItemIndex filter.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Inventory_CopyItemsFrom_Inventory_Func2(global::DralaTo.Content.DoubleItemsEquip self, object orig, global::RoR2.Inventory p2, global::RoR2.Inventory other, Func<global::RoR2.ItemIndex, bool> filter);
        /// <summary>
        /// Because hook_ already uses orig for its own first parameter, the target's parameters
        /// shift by one name. p2 is the inner orig delegate as object, p3 is the first Inventory,
        /// then other and filter. A pass-through handler calls orig(self, p2, p3, other, filter)
        /// unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Inventory_CopyItemsFrom_Inventory_Func2(orig_Inventory_CopyItemsFrom_Inventory_Func2 orig, global::DralaTo.Content.DoubleItemsEquip self, object p2, global::RoR2.Inventory p3, global::RoR2.Inventory other, Func<global::RoR2.ItemIndex, bool> filter);
        /// <summary>
        /// Wraps the outer type's method Inventory_CopyItemsFrom_Inventory_Func2, matched by name
        /// and a four-entry parameter list.
        /// </summary>
        public static event hook_Inventory_CopyItemsFrom_Inventory_Func2 Inventory_CopyItemsFrom_Inventory_Func2 {
            add {
                // The four types must match the method's parameters exactly and in order. The two
                // Inventory entries are the same type, so swapping them changes nothing. Dropping
                // the Func<ItemIndex,bool> entry leaves a three-entry array that no overload fits,
                // and GetMethod returns null.
                HookEndpointManager.Add<hook_Inventory_CopyItemsFrom_Inventory_Func2>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "Inventory_CopyItemsFrom_Inventory_Func2",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(On.RoR2.Inventory.orig_CopyItemsFrom_Inventory_Func2), typeof(global::RoR2.Inventory), typeof(global::RoR2.Inventory), typeof(Func<global::RoR2.ItemIndex, bool>) },
                        null
                    ),
                    value
                );
            }
            // Uses the same four-entry Type array as add, so the handler is detached from the same
            // overload.
            remove {
                HookEndpointManager.Remove<hook_Inventory_CopyItemsFrom_Inventory_Func2>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "Inventory_CopyItemsFrom_Inventory_Func2",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(On.RoR2.Inventory.orig_CopyItemsFrom_Inventory_Func2), typeof(global::RoR2.Inventory), typeof(global::RoR2.Inventory), typeof(Func<global::RoR2.ItemIndex, bool>) },
                        null
                    ),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// The target's first declared parameter is On.RoR2.UI.ItemIcon.orig_SetItemIndex, carried
        /// here as object. It is followed by the ItemIcon instance, the item index and an int
        /// count.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ItemIcon_SetItemIndex(global::DralaTo.Content.DoubleItemsEquip self, object orig, global::RoR2.UI.ItemIcon p2, global::RoR2.ItemIndex newItemIndex, int newItemCount);
        /// <summary>
        /// A handler can change the arguments it forwards. For example, calling orig(self, p2, p3,
        /// newItemIndex, 3) when newItemCount was 5 makes the wrapped method see 3.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ItemIcon_SetItemIndex(orig_ItemIcon_SetItemIndex orig, global::DralaTo.Content.DoubleItemsEquip self, object p2, global::RoR2.UI.ItemIcon p3, global::RoR2.ItemIndex newItemIndex, int newItemCount);
        /// <summary>
        /// Wraps the outer type's ItemIcon_SetItemIndex, matched by name and a four-entry parameter
        /// list.
        /// </summary>
        public static event hook_ItemIcon_SetItemIndex ItemIcon_SetItemIndex {
            add {
                // The lookup keys on the inner orig_SetItemIndex type, not object. The object in
                // the delegate signatures does not take part in matching.
                HookEndpointManager.Add<hook_ItemIcon_SetItemIndex>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "ItemIcon_SetItemIndex",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(On.RoR2.UI.ItemIcon.orig_SetItemIndex), typeof(global::RoR2.UI.ItemIcon), typeof(global::RoR2.ItemIndex), typeof(int) },
                        null
                    ),
                    value
                );
            }
            // Same four types as add, so the same overload is unregistered.
            remove {
                HookEndpointManager.Remove<hook_ItemIcon_SetItemIndex>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "ItemIcon_SetItemIndex",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(On.RoR2.UI.ItemIcon.orig_SetItemIndex), typeof(global::RoR2.UI.ItemIcon), typeof(global::RoR2.ItemIndex), typeof(int) },
                        null
                    ),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// The target takes the inner On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float as
        /// object, then a CharacterBody, a BuffDef and a float duration.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_CharacterBody_AddTimedBuff_BuffDef_float(global::DralaTo.Content.DoubleItemsEquip self, object orig, global::RoR2.CharacterBody p2, global::RoR2.BuffDef buffDef, float duration);
        /// <summary>
        /// Parameters shift as elsewhere: p2 is the inner delegate and p3 the CharacterBody. A
        /// handler that forwards duration * 2 makes the wrapped method receive twice the value, so
        /// a duration of 1.5 arrives as 3.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_CharacterBody_AddTimedBuff_BuffDef_float(orig_CharacterBody_AddTimedBuff_BuffDef_float orig, global::DralaTo.Content.DoubleItemsEquip self, object p2, global::RoR2.CharacterBody p3, global::RoR2.BuffDef buffDef, float duration);
        /// <summary>
        /// Wraps the outer type's CharacterBody_AddTimedBuff_BuffDef_float method.
        /// </summary>
        public static event hook_CharacterBody_AddTimedBuff_BuffDef_float CharacterBody_AddTimedBuff_BuffDef_float {
            add {
                // typeof(float) must match the declared parameter exactly. If the method were
                // changed to take double, this array would no longer match, and GetMethod would
                // return null.
                HookEndpointManager.Add<hook_CharacterBody_AddTimedBuff_BuffDef_float>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "CharacterBody_AddTimedBuff_BuffDef_float",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float), typeof(global::RoR2.CharacterBody), typeof(global::RoR2.BuffDef), typeof(float) },
                        null
                    ),
                    value
                );
            }
            // Repeats the same name and Type array as add so that -= reaches the same overload.
            remove {
                HookEndpointManager.Remove<hook_CharacterBody_AddTimedBuff_BuffDef_float>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "CharacterBody_AddTimedBuff_BuffDef_float",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float), typeof(global::RoR2.CharacterBody), typeof(global::RoR2.BuffDef), typeof(float) },
                        null
                    ),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// The target takes the inner On.RoR2.CharacterBody.orig_RemoveBuff_BuffIndex as object,
        /// then a CharacterBody and a BuffIndex.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_CharacterBody_RemoveBuff_BuffIndex(global::DralaTo.Content.DoubleItemsEquip self, object orig, global::RoR2.CharacterBody p2, global::RoR2.BuffIndex buffType);
        /// <summary>
        /// p2 is the inner delegate as object, p3 the CharacterBody and buffType the BuffIndex. All
        /// three go back into orig unchanged unless the handler alters them.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_CharacterBody_RemoveBuff_BuffIndex(orig_CharacterBody_RemoveBuff_BuffIndex orig, global::DralaTo.Content.DoubleItemsEquip self, object p2, global::RoR2.CharacterBody p3, global::RoR2.BuffIndex buffType);
        /// <summary>
        /// Wraps the outer type's CharacterBody_RemoveBuff_BuffIndex, matched by a three-entry
        /// parameter list.
        /// </summary>
        public static event hook_CharacterBody_RemoveBuff_BuffIndex CharacterBody_RemoveBuff_BuffIndex {
            add {
                // The array has three entries, unlike the four-entry ones used for the
                // AddTimedBuff, CopyItemsFrom and SetItemIndex events. Its last entry, BuffIndex,
                // selects only the overload that takes a BuffIndex.
                HookEndpointManager.Add<hook_CharacterBody_RemoveBuff_BuffIndex>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "CharacterBody_RemoveBuff_BuffIndex",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(On.RoR2.CharacterBody.orig_RemoveBuff_BuffIndex), typeof(global::RoR2.CharacterBody), typeof(global::RoR2.BuffIndex) },
                        null
                    ),
                    value
                );
            }
            // Same three-entry lookup as add.
            remove {
                HookEndpointManager.Remove<hook_CharacterBody_RemoveBuff_BuffIndex>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "CharacterBody_RemoveBuff_BuffIndex",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(On.RoR2.CharacterBody.orig_RemoveBuff_BuffIndex), typeof(global::RoR2.CharacterBody), typeof(global::RoR2.BuffIndex) },
                        null
                    ),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// The wrapped method returns bool, so both delegates do as well. Whatever the outermost
        /// handler returns is what the caller of DoubledItemsFilter receives.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate bool orig_DoubledItemsFilter(global::DralaTo.Content.DoubleItemsEquip self, global::RoR2.ItemIndex itemIndex);
        /// <summary>
        /// Example: a handler returning orig(self, itemIndex) &amp;&amp; extraCheck turns a true
        /// from the original into false whenever extraCheck is false. A handler that never calls
        /// orig replaces the original result outright.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate bool hook_DoubledItemsFilter(orig_DoubledItemsFilter orig, global::DralaTo.Content.DoubleItemsEquip self, global::RoR2.ItemIndex itemIndex);
        /// <summary>
        /// Wraps the outer type's instance method DoubledItemsFilter, which takes one ItemIndex.
        /// </summary>
        public static event hook_DoubledItemsFilter DoubledItemsFilter {
            add {
                // A one-entry Type array matches only an overload whose single parameter is
                // ItemIndex. An overload taking int would not be chosen.
                HookEndpointManager.Add<hook_DoubledItemsFilter>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "DoubledItemsFilter",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(global::RoR2.ItemIndex) },
                        null
                    ),
                    value
                );
            }
            // Mirrors add so that the same bool-returning overload is unhooked.
            remove {
                HookEndpointManager.Remove<hook_DoubledItemsFilter>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "DoubledItemsFilter",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(global::RoR2.ItemIndex) },
                        null
                    ),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// The target returns bool and takes an EquipmentSlot. The handler's return value is what
        /// reaches the caller in place of the original's.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate bool orig_OnActivationServer(global::DralaTo.Content.DoubleItemsEquip self, global::RoR2.EquipmentSlot equipmentSlot);
        /// <summary>
        /// To keep the original behaviour and only observe it, a handler stores orig(self,
        /// equipmentSlot) in a variable, runs its own code, and returns that stored value.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate bool hook_OnActivationServer(orig_OnActivationServer orig, global::DralaTo.Content.DoubleItemsEquip self, global::RoR2.EquipmentSlot equipmentSlot);
        /// <summary>
        /// Wraps the outer type's OnActivationServer, matched by name and a single EquipmentSlot
        /// parameter.
        /// </summary>
        public static event hook_OnActivationServer OnActivationServer {
            add {
                // Instance and NonPublic in the flags allow a private instance method to match. A
                // static method of the same name would not.
                HookEndpointManager.Add<hook_OnActivationServer>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "OnActivationServer",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(global::RoR2.EquipmentSlot) },
                        null
                    ),
                    value
                );
            }
            // Repeats the add lookup.
            remove {
                HookEndpointManager.Remove<hook_OnActivationServer>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "OnActivationServer",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(global::RoR2.EquipmentSlot) },
                        null
                    ),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// Parameterless, void instance method on the outer type. self is the only argument the
        /// handler forwards.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_AssignEquipmentValues(global::DralaTo.Content.DoubleItemsEquip self);
        /// <summary>
        /// A handler that runs code after orig(self) sees any state the original
        /// AssignEquipmentValues left on self.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_AssignEquipmentValues(orig_AssignEquipmentValues orig, global::DralaTo.Content.DoubleItemsEquip self);
        /// <summary>
        /// Wraps the outer type's AssignEquipmentValues, matched by name and an empty parameter
        /// list.
        /// </summary>
        public static event hook_AssignEquipmentValues AssignEquipmentValues {
            add {
                // An empty Type array selects the zero-parameter overload only.
                HookEndpointManager.Add<hook_AssignEquipmentValues>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("AssignEquipmentValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                    value
                );
            }
            // Same lookup as add.
            remove {
                HookEndpointManager.Remove<hook_AssignEquipmentValues>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("AssignEquipmentValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// The delegates type the argument as object, while the lookup below matches a parameter of
        /// type R2API.ItemDisplayRuleDict. A handler must cast it to use its members, and should
        /// pass the same reference on to orig.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.DoubleItemsEquip self, object itemDisplayRuleDict);
        /// <summary>
        /// A handler receives orig, self and the display-rule dictionary as object. It calls
        /// orig(self, itemDisplayRuleDict) to let the original method run on it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::DralaTo.Content.DoubleItemsEquip self, object itemDisplayRuleDict);
        /// <summary>
        /// Wraps the outer type's PopulateItemDisplayRules, matched by a single
        /// R2API.ItemDisplayRuleDict parameter.
        /// </summary>
        public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules {
            add {
                // Matching uses the declared R2API.ItemDisplayRuleDict type, not object. Changing
                // the method's parameter type means this array must change too, or GetMethod
                // returns null.
                HookEndpointManager.Add<hook_PopulateItemDisplayRules>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "PopulateItemDisplayRules",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(global::R2API.ItemDisplayRuleDict) },
                        null
                    ),
                    value
                );
            }
            // Same one-entry lookup as add.
            remove {
                HookEndpointManager.Remove<hook_PopulateItemDisplayRules>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod(
                        "PopulateItemDisplayRules",
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(global::R2API.ItemDisplayRuleDict) },
                        null
                    ),
                    value
                );
            }
        }
    }
}
namespace On.DralaTo.Content {
    using global::System;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Reflection;
    using MonoMod.RuntimeDetour.HookGen;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using Mono.Cecil;
    using MonoMod.Cil;
    using MonoMod.RuntimeDetour;
    using global::MonoMod.Utils;

    public static partial class DoubleItemsEquip {
        /// <summary>
        /// Parameterless, void instance method on the outer type. self is the instance Init is
        /// called on.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.Content.DoubleItemsEquip self);
        /// <summary>
        /// Because handlers wrap the call, code a handler places after orig(self) runs only once
        /// the original Init has returned.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.DoubleItemsEquip self);
        /// <summary>
        /// Wraps the outer type's instance method Init, matched by name and an empty parameter
        /// list.
        /// </summary>
        public static event hook_Init Init {
            add {
                // Instance in the flags excludes any static Init. The empty array selects the
                // no-argument overload.
                HookEndpointManager.Add<hook_Init>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                    value
                );
            }
            // Repeats the add lookup so the handler is removed from the same Init.
            remove {
                HookEndpointManager.Remove<hook_Init>(
                    typeof(global::DralaTo.Content.DoubleItemsEquip).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null),
                    value
                );
            }
        }
    }
}

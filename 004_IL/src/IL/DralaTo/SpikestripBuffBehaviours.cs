/*
 * Lets other code attach IL manipulators to methods and constructors of
 * DralaTo.SpikestripBuffBehaviours and its nested SyncUpdateBuffBehaviour by subscribing to static
 * events. Each event's add accessor finds its target by reflection, using the name, the binding
 * flags and the exact parameter types. It then passes that method and the manipulator to
 * HookEndpointManager.Modify. The remove accessor repeats the same lookup and calls Unmodify.
 * Nothing is cached here, so every subscribe or unsubscribe does a fresh lookup, and adding and
 * removing must use the same delegate instance for the two calls to match up.
 */
using MonoMod.Cil;
using RoR2;
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace IL.DralaTo
{
    public static class SpikestripBuffBehaviours
    {
        /// <summary>
        /// Targets the parameterless static Init. The Static flag is required, because an
        /// Instance-only lookup does not see static methods and GetMethod would return null.
        /// </summary>
        public static event ILContext.Manipulator Init
        {
            add
            {
                // The global:: prefix is needed because this class has the same name inside
                // namespace IL.DralaTo. Without it, DralaTo would resolve to IL.DralaTo and the
                // lookup would reflect over this class instead of the target.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new Type[0], null), value);
            }

            // Unmodify receives a method found by the same lookup as Modify. A handler subscribed
            // as an inline lambda cannot be detached later unless that delegate was kept in a
            // variable.
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("Init", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new Type[0], null), value);
            }
        }

        /// <summary>
        /// OnEnable and OnDisable are instance methods of the target, so they are looked up with
        /// the Instance flag, unlike Init. A manipulator here changes the single method body shared
        /// by every instance.
        /// </summary>
        public static event ILContext.Manipulator OnEnable
        {
            add
            {
                // An empty Type array restricts the match to the overload with no parameters.
                // GetMethod with explicit types does not fall back to any other overload.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("OnEnable", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
            }

            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("OnEnable", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
            }
        }

        public static event ILContext.Manipulator OnDisable
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("OnDisable", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
            }

            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("OnDisable", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
            }
        }

        /// <summary>
        /// The overload is chosen by the three parameter types BuffDef, Type and bool, in that
        /// order. Reordering or changing any of them in the target makes this lookup miss.
        /// </summary>
        public static event ILContext.Manipulator RegisterBuffBehaviour
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("RegisterBuffBehaviour", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new Type[] { typeof(BuffDef), typeof(Type), typeof(bool) }, null), value);
            }

            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("RegisterBuffBehaviour", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new Type[] { typeof(BuffDef), typeof(Type), typeof(bool) }, null), value);
            }
        }

        /// <summary>
        /// The target takes an orig_SetBuffCount delegate as its first parameter, so it is itself
        /// an On hook handler for CharacterBody.SetBuffCount. A manipulator attached here rewrites
        /// that handler's IL, not SetBuffCount itself.
        /// </summary>
        public static event ILContext.Manipulator CharacterBody_SetBuffCount
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("CharacterBody_SetBuffCount", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new Type[] { typeof(global::On.RoR2.CharacterBody.orig_SetBuffCount), typeof(CharacterBody), typeof(BuffIndex), typeof(int) }, null), value);
            }

            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("CharacterBody_SetBuffCount", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new Type[] { typeof(global::On.RoR2.CharacterBody.orig_SetBuffCount), typeof(CharacterBody), typeof(BuffIndex), typeof(int) }, null), value);
            }
        }

        /// <summary>
        /// The second parameter is the target's nested BuffBehaviourPair type. It is named through
        /// the global-qualified path so it resolves against the target type and not this one.
        /// </summary>
        public static event ILContext.Manipulator UpdateBuffBehaviour
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("UpdateBuffBehaviour", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new Type[] { typeof(CharacterBody), typeof(global::DralaTo.SpikestripBuffBehaviours.BuffBehaviourPair), typeof(int) }, null), value);
            }

            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetMethod("UpdateBuffBehaviour", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new Type[] { typeof(CharacterBody), typeof(global::DralaTo.SpikestripBuffBehaviours.BuffBehaviourPair), typeof(int) }, null), value);
            }
        }

        /// <summary>
        /// GetConstructor with an empty Type array selects the parameterless instance constructor.
        /// Manipulating it affects every object created through that constructor.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
            }

            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
            }
        }

        /// <summary>
        /// Mirrors SyncUpdateBuffBehaviour, which is nested inside the target type. Its events
        /// resolve against that nested type, not the outer one.
        /// </summary>
        public static class SyncUpdateBuffBehaviour
        {
            public static event ILContext.Manipulator ctor
            {
                // Uses the same parameterless-constructor lookup as the outer ctor event, but
                // against the nested type.
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
                }

                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// The int_int_NetworkInstanceId suffix tells this constructor apart from the
            /// parameterless one. The lookup matches exactly two ints followed by a
            /// NetworkInstanceId.
            /// </summary>
            public static event ILContext.Manipulator ctor_int_int_NetworkInstanceId
            {
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(int), typeof(int), typeof(NetworkInstanceId) }, null), value);
                }

                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(int), typeof(int), typeof(NetworkInstanceId) }, null), value);
                }
            }

            /// <summary>
            /// Serialize takes a NetworkWriter and Deserialize takes a NetworkReader. A manipulator
            /// that changes what is written in one needs a matching change to what is read in the
            /// other, or the receiving side reads misaligned data.
            /// </summary>
            public static event ILContext.Manipulator Serialize
            {
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("Serialize", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(UnityEngine.Networking.NetworkWriter) }, null), value);
                }

                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("Serialize", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(UnityEngine.Networking.NetworkWriter) }, null), value);
                }
            }

            public static event ILContext.Manipulator Deserialize
            {
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("Deserialize", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(UnityEngine.Networking.NetworkReader) }, null), value);
                }

                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("Deserialize", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(UnityEngine.Networking.NetworkReader) }, null), value);
                }
            }

            /// <summary>
            /// OnReceived is a parameterless instance method. Both the empty Type array and the
            /// Instance flag must match for the lookup to succeed.
            /// </summary>
            public static event ILContext.Manipulator OnReceived
            {
                add
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("OnReceived", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
                }

                remove
                {
                    MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify(typeof(global::DralaTo.SpikestripBuffBehaviours.SyncUpdateBuffBehaviour).GetMethod("OnReceived", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[0], null), value);
                }
            }
        }
    }
}

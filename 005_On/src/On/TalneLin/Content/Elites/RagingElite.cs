using MonoMod.RuntimeDetour.HookGen;
using System;
using System.ComponentModel;
using System.Reflection;
using RoR2;
namespace On.TalneLin.Content.Elites {
    /// <summary>
    /// Detour hooks on the raging elite's nested types. A hook receives an orig delegate plus the
    /// instance, and the original body runs only if the hook calls orig.
    /// </summary>
    public static class RagingElite {
        /// <summary>
        /// The nested class mirrors the nested behaviour type; its lookups follow that nesting.
        /// </summary>
        public static class RageAffixBuffBehaviourServer {
            /// <summary>
            /// NonPublic lets private handlers resolve, while static members stay out of reach.
            /// </summary>
            private const BindingFlags InstanceFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

            /// <summary>
            /// Overloads are chosen by exact parameter types, so every array passed here must list the
            /// target's parameters in declared order.
            /// </summary>
            private static MethodBase Method(string name, params Type[] parameterTypes) {
                return typeof(global::TalneLin.Content.Elites.RagingElite.RageAffixBuffBehaviourServer).GetMethod(name, InstanceFlags, null, parameterTypes, null);
            }

            /// <summary>
            /// Runs when the elite dies on the server. Removal only works when the same delegate
            /// instance that was added is passed back.
            /// </summary>
            public static event hook_OnKilledServer OnKilledServer { add { HookEndpointManager.Add<hook_OnKilledServer>(Method("OnKilledServer", typeof(global::RoR2.DamageReport)), value); } remove { HookEndpointManager.Remove<hook_OnKilledServer>(Method("OnKilledServer", typeof(global::RoR2.DamageReport)), value); } }
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_OnKilledServer(global::TalneLin.Content.Elites.RagingElite.RageAffixBuffBehaviourServer self, global::RoR2.DamageReport damageReport);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_OnKilledServer(orig_OnKilledServer orig, global::TalneLin.Content.Elites.RagingElite.RageAffixBuffBehaviourServer self, global::RoR2.DamageReport damageReport);
        }
    }
}

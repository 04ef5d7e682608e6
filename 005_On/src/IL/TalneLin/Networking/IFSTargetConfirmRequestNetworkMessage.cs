/*
 * Exposes IL-manipulation events for the target confirm request message. Subscribing an
 * ILContext.Manipulator looks up the matching method or constructor by reflection and passes it to
 * HookEndpointManager.Modify. Unsubscribing passes the same method and delegate to Unmodify, so it
 * only undoes a manipulator that was added with that exact delegate instance.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using UnityEngine.Networking;
using Hooks = On.TalneLin.Networking.IFSACtivateEquipmentNetworkMessage;
using Target = TalneLin.Networking.IFSTargetConfirmRequestNetworkMessage;

namespace IL.TalneLin.Networking
{
    public static class IFSTargetConfirmRequestNetworkMessage
    {
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Looks up an instance method, public or not, whose parameter types match the given list
        /// exactly; static methods fall outside Flags, and with no parameters the empty params
        /// array selects the parameterless overload.
        /// </summary>
        private static MethodBase Method(string name, params Type[] parameters)
        {
            return typeof(Target).GetMethod(name, Flags, null, parameters, null);
        }

        private static MethodBase Constructor()
        {
            return typeof(Target).GetConstructor(Flags, null, new Type[0], null);
        }

        public static event ILContext.Manipulator Deserialize
        {
            // The reflection lookup runs again on each add and each remove; nothing is cached.
            add { HookEndpointManager.Modify<Hooks.hook_Deserialize>(Method("Deserialize", typeof(NetworkReader)), value); }
            remove { HookEndpointManager.Unmodify<Hooks.hook_Deserialize>(Method("Deserialize", typeof(NetworkReader)), value); }
        }

        public static event ILContext.Manipulator OnReceived
        {
            add { HookEndpointManager.Modify<Hooks.hook_OnReceived>(Method("OnReceived"), value); }
            remove { HookEndpointManager.Unmodify<Hooks.hook_OnReceived>(Method("OnReceived"), value); }
        }

        public static event ILContext.Manipulator Serialize
        {
            add { HookEndpointManager.Modify<Hooks.hook_Serialize>(Method("Serialize", typeof(NetworkWriter)), value); }
            remove { HookEndpointManager.Unmodify<Hooks.hook_Serialize>(Method("Serialize", typeof(NetworkWriter)), value); }
        }

        public static event ILContext.Manipulator ctor
        {
            add { HookEndpointManager.Modify<Hooks.hook_ctor>(Constructor(), value); }
            remove { HookEndpointManager.Unmodify<Hooks.hook_ctor>(Constructor(), value); }
        }
    }
}

/*
 * Generates the two hook surfaces for the equipment activation network message. The On class
 * exposes detour events whose hook_ delegates wrap the message's serialization, receive handling
 * and constructor, each receiving an orig_ delegate to call the original. The IL class exposes
 * events for the same members that register ILContext.Manipulator callbacks, which rewrite the
 * method bodies instead. Through the Hooks alias, the IL class reuses the On class's hook_
 * delegate types as the type arguments of Modify and Unmodify, so the two classes have to keep
 * matching member names.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;
using UnityEngine.Networking;
using Hooks = On.TalneLin.Networking.IFSACtivateEquipmentNetworkMessage;
using Target = TalneLin.Networking.IFSACtivateEquipmentNetworkMessage;

namespace On.TalneLin.Networking
{
    public static class IFSACtivateEquipmentNetworkMessage
    {
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static MethodBase Method(string name, params Type[] parameters)
        {
            return typeof(Target).GetMethod(name, Flags, null, parameters, null);
        }

        /// <summary>
        /// Finds only the parameterless instance constructor; a constructor with arguments cannot
        /// be reached through the ctor events.
        /// </summary>
        private static MethodBase Constructor()
        {
            return typeof(Target).GetConstructor(Flags, null, new Type[0], null);
        }

        /// <summary>
        /// The NetworkReader parameter type pins which Deserialize overload is taken; passing the
        /// reader on to orig lets the original read run.
        /// </summary>
        public static event hook_Deserialize Deserialize
        {
            add { HookEndpointManager.Add<hook_Deserialize>(Method("Deserialize", typeof(NetworkReader)), value); }
            remove { HookEndpointManager.Remove<hook_Deserialize>(Method("Deserialize", typeof(NetworkReader)), value); }
        }

        public static event hook_OnReceived OnReceived
        {
            add { HookEndpointManager.Add<hook_OnReceived>(Method("OnReceived"), value); }
            remove { HookEndpointManager.Remove<hook_OnReceived>(Method("OnReceived"), value); }
        }

        public static event hook_Serialize Serialize
        {
            add { HookEndpointManager.Add<hook_Serialize>(Method("Serialize", typeof(NetworkWriter)), value); }
            remove { HookEndpointManager.Remove<hook_Serialize>(Method("Serialize", typeof(NetworkWriter)), value); }
        }

        public static event hook_ctor ctor
        {
            add { HookEndpointManager.Add<hook_ctor>(Constructor(), value); }
            remove { HookEndpointManager.Remove<hook_ctor>(Constructor(), value); }
        }

        /// <summary>
        /// Each hook_ delegate takes the orig_ delegate first, then the instance, then the original
        /// arguments in order.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Deserialize(orig_Deserialize orig, Target self, NetworkReader reader);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnReceived(orig_OnReceived orig, Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Serialize(orig_Serialize orig, Target self, NetworkWriter writer);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, Target self);

        /// <summary>
        /// If orig is called with a different reader or writer than the hook received, the original
        /// runs against that stream instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Deserialize(Target self, NetworkReader reader);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnReceived(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Serialize(Target self, NetworkWriter writer);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(Target self);
    }
}

namespace IL.TalneLin.Networking
{
    /// <summary>
    /// Same-named IL counterpart of the On class above, kept in a separate namespace; Target here
    /// still refers to the message type from the file-level alias.
    /// </summary>
    public static class IFSACtivateEquipmentNetworkMessage
    {
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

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
            // Modify attaches the manipulator to the resolved Deserialize method; Unmodify has to
            // receive the same delegate instance to detach it.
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

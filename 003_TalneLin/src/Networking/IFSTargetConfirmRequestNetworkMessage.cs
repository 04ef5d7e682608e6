/*
 * Two messages keyed by the NetworkIdentity of an ImpulseFrostTargeter. The confirm message
 * carries the server's verdict to clients and sets targetIsValid there. The activate message goes
 * to the server, sets both validity flags and fires the equipment slot on the same object.
 */
using static TalneLin.Content.Equipment.ImpulseFrostShield;
using RoR2;
using R2API.Networking;
using R2API.Networking.Interfaces;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Networking
{
    public class IFSTargetConfirmRequestNetworkMessage : INetMessage, ISerializableObject
    {
        public NetworkIdentity targeterInstance;
        public bool isValid;
        public void Deserialize(NetworkReader reader)
        {
            // Boolean first, then identity, matching Serialize below.
            isValid = reader.ReadBoolean();
            targeterInstance = reader.ReadNetworkIdentity();
        }

        public void OnReceived()
        {
            // Runs only on clients. Since the reply is broadcast to every client, only an object
            // with an ImpulseFrostTargeter gets its flag set.
            if (!NetworkServer.active && targeterInstance != null && targeterInstance.GetComponent<ImpulseFrostTargeter>())
            {
                targeterInstance.GetComponent<ImpulseFrostTargeter>().targetIsValid = isValid;
            }
        }

        public void Serialize(NetworkWriter writer)
        {
            writer.Write(isValid);
            writer.Write(targeterInstance);
        }
    }

    /// <summary>
    /// Server-side counterpart. The client's isValid is applied to both flags before the equipment
    /// is triggered.
    /// </summary>
    public class IFSACtivateEquipmentNetworkMessage : INetMessage, ISerializableObject
    {
        public NetworkIdentity targeterInstance;
        public bool isValid;
        public void Deserialize(NetworkReader reader)
        {
            isValid = reader.ReadBoolean();
            targeterInstance = reader.ReadNetworkIdentity();
        }

        public void OnReceived()
        {
            // Acts only on the server, and only when the identity's object holds an
            // ImpulseFrostTargeter.
            if (NetworkServer.active && targeterInstance != null && targeterInstance.GetComponent<ImpulseFrostTargeter>())
            {
                ImpulseFrostTargeter targeter = targeterInstance.GetComponent<ImpulseFrostTargeter>();
                targeter.targetIsValid = isValid;
                targeter.forceTargetIsValid = isValid;
                // Assumes the same object also has an EquipmentSlot, and the flags are set above
                // first so the activation sees them.
                targeterInstance.GetComponent<EquipmentSlot>().ExecuteIfReady();
            }
        }

        public void Serialize(NetworkWriter writer)
        {
            // Write order must match Deserialize.
            writer.Write(isValid);
            writer.Write(targeterInstance);
        }
    }
}

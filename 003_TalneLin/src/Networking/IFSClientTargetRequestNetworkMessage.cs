/*
 * Client-to-server request asking whether a body currently counts as a valid Impulse Frost target.
 * The server answers every client with an IFSTargetConfirmRequestNetworkMessage carrying the same
 * targeter identity, so the sending client can match the reply.
 */
using static TalneLin.Content.Equipment.ImpulseFrostShield;
using RoR2;
using R2API.Networking;
using R2API.Networking.Interfaces;
using R2API.Utils;
using UnityEngine;
using UnityEngine.Networking;
using R2API;

namespace TalneLin.Networking
{
    public class IFSClientTargetRequestNetworkMessage : INetMessage, ISerializableObject
    {
        public NetworkIdentity targeterInstance;
        public GameObject bodyGameObject;
        public void Deserialize(NetworkReader reader)
        {
            // The read order (game object, then identity) must match the write order in Serialize.
            bodyGameObject = reader.ReadGameObject();
            targeterInstance = reader.ReadNetworkIdentity();
        }

        public void OnReceived()
        {
            // Only the server replies. A client receiving this message does nothing.
            if (NetworkServer.active)
            {
                if (bodyGameObject)
                {
                    new IFSTargetConfirmRequestNetworkMessage
                    {
                        // Reads CharacterBody's outOfCombatStopwatch by reflection. A value of 0.5
                        // gives true and 2.0 gives false, since the limit is 0.75.
                        targeterInstance = targeterInstance,
                        isValid = Reflection.GetFieldValue<float>(bodyGameObject.GetComponent<CharacterBody>(), "outOfCombatStopwatch") <= 0.75f
                    }.Send(NetworkDestination.Clients);
                    return;
                }
                // A missing body still gets a reply, with isValid false, so the client is not left
                // waiting.
                new IFSTargetConfirmRequestNetworkMessage
                {
                    targeterInstance = targeterInstance,
                    isValid = false
                }.Send(NetworkDestination.Clients);
                return;

            }
        }

        public void Serialize(NetworkWriter writer)
        {
            writer.Write(bodyGameObject);
            writer.Write(targeterInstance);
        }
    }
}

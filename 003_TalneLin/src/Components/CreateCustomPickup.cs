/*
 * Drops a pickup chosen by an enum when Begin is called. Only HiddenItem maps to a pickup,
 * CloakedShrine's hiddenPickup; any other value logs a warning and drops nothing.
 */
using TalneLin.Content.Interactibles;
using TalneLin.Core;
using RoR2;
using UnityEngine;

namespace TalneLin.Components
{
    public class CreateCustomPickup : MonoBehaviour
    {
        public enum PickupToDrop
        {
            None = 0,
            HiddenItem = 1,
        }
        public PickupToDrop pickupToDrop;

        /// <summary>
        /// A local-space launch velocity. TransformVector turns it into world space, so the default
        /// throws up 20 and 7 along the object's facing.
        /// </summary>
        public Vector3 dropForce = new Vector3(0f, 20f, 7f);

        public Transform dropPoint;

        public void Begin()
        {
            PickupIndex pickupIndex = PickupIndex.none;
            switch (pickupToDrop)
            {
                case PickupToDrop.HiddenItem:
                    pickupIndex = CloakedShrine.hiddenPickup.pickupIndex;
                    break;
                default:
                    break;
            }

            if (pickupIndex != PickupIndex.none)
            {
                PlasmaLog.Log("CreateCustomPickup - Creating pickup with index " + pickupIndex, true);
                // The droplet spawns at dropPoint if one is assigned, otherwise at this object.
                PickupDropletController.CreatePickupDroplet(pickupIndex, dropPoint ? dropPoint.position : transform.position, transform.TransformVector(dropForce));
            }
            else
            {
                PlasmaLog.LogWarn("CreateCustomPickup - Does not have valid pickup!");
            }
        }
    }
}

/*
 * This component has empty Start and Update methods, so attaching it adds no behaviour.
 */
using RoR2;
using RoR2.Projectile;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using TalneLin.Content;
using EntityStates;

namespace TalneLin.Components
{
    public class SyneRel : MonoBehaviour
    {
        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}

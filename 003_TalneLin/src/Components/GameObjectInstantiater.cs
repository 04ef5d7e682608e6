/*
 * On Start, loads an addressable prefab synchronously through WaitForCompletion and instantiates
 * one of its nested children as a child of this transform, chosen by toInstantiate. None or any
 * unlisted value spawns nothing.
 */
using RoR2;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.AddressableAssets;

namespace TalneLin.Components
{
    public class GameObjectInstantiater : MonoBehaviour
    {
        public enum GameObjectType
        {
            None = 0,
            DiabloExplosion = 1,
            DiabloGhostPoint = 2,
        }
        public GameObjectType toInstantiate;

        private void Start()
        {
            switch (toInstantiate)
            {
                case GameObjectType.DiabloExplosion:
                    // Only the selected child is cloned, not the whole prefab, and it is parented
                    // here so it follows this object.
                    Instantiate(Addressables.LoadAssetAsync<GameObject>("c5477c8a6fc239c45a7268052343737f").WaitForCompletion().transform.GetChild(0).gameObject, transform);
                    break;
                case GameObjectType.DiabloGhostPoint:
                    Instantiate(Addressables.LoadAssetAsync<GameObject>("e478bf9d9eb031246b7262dd8171c63e").WaitForCompletion().transform.GetChild(4).GetChild(0).GetChild(0).gameObject, transform);
                    break;
                default:
                    break;
            }
        }
    }
}

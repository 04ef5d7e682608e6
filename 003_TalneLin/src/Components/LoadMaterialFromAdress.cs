/*
 * On Awake, swaps in materials loaded by address on whichever of three optional targets are
 * assigned, then invokes the action event. The trail takes only the first address. The character
 * model's base renderer infos take addresses in order. The renderer receives all addresses in
 * reverse. The event fires after every load, so its listeners see the new materials.
 */
using System.Collections.Generic;
using DralaTo;
using RoR2;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

namespace TalneLin.Components
{
    public class LoadMaterialFromAdress : MonoBehaviour
    {
        private void Awake()
        {
            if (targetTrail)
            {
                targetTrail.trailMaterial = SpikestripContentBase.AddressablesLoad<Material>(matAddresses[0]);
            }

            if (targetCharacterModel)
            {
                // The loop stops at the shorter array. For example, 3 addresses and 2 renderer
                // infos set infos 0 and 1, and the third address is unused.
                for (int i = 0; i < matAddresses.Length && i < targetCharacterModel.baseRendererInfos.Length; i++)
                { 
                    targetCharacterModel.baseRendererInfos[i].defaultMaterial = SpikestripContentBase.AddressablesLoad<Material>(matAddresses[i]); 
                }
            }

            if (targetRenderer)
            {
                List<Material> mats = new List<Material>();
                // The list is built in reverse, so addresses A, B, C put C in slot 0, B in slot 1
                // and A in slot 2.
                for (int i = (matAddresses.Length - 1); i >= 0; i--)
                {
                    mats.Add(SpikestripContentBase.AddressablesLoad<Material>(matAddresses[i]));
                }
                RendererSetMaterialsExtension.SetMaterials(targetRenderer, mats);
            }

            action.Invoke();
        }

        public CharacterModel targetCharacterModel;
        public Renderer targetRenderer;
        /// <summary>
        /// Index 0 feeds the trail, so the array needs an entry whenever targetTrail is set.
        /// </summary>
        public string[] matAddresses;
        public UnityEvent action;
        public ParticleSystemRenderer targetTrail;
    }
}

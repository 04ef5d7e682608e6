using System.Collections.Generic;
using RoR2;
using UnityEngine;

namespace DralaTo
{
    /// <summary>
    /// Gives elite models the ramp texture that their elite registered here, while the run behaviour
    /// is enabled.
    /// </summary>
    public class SpikestripEliteRamps : SpikestripContentRunBehaviour
    {
        public static bool hookActive;

        public static List<(EliteDef eliteDef, Texture rampTexture)> eliteRamps = new List<(EliteDef eliteDef, Texture rampTexture)>();

        private static readonly int eliteRampProperty = Shader.PropertyToID("_EliteRamp");

        private void OnEnable()
        {
            if (SetHook(ref hookActive, eliteRamps.Count != 0))
            {
                On.RoR2.CharacterModel.UpdateMaterials += CharacterModel_UpdateMaterials;
            }
        }

        private void OnDisable()
        {
            if (UnsetHook(ref hookActive))
            {
                On.RoR2.CharacterModel.UpdateMaterials -= CharacterModel_UpdateMaterials;
            }
        }

        private static void CharacterModel_UpdateMaterials(On.RoR2.CharacterModel.orig_UpdateMaterials orig, CharacterModel self)
        {
            orig(self);
            var eliteDef = EliteCatalog.GetEliteDef(self.myEliteIndex);
            if (!eliteDef)
                return;
            foreach (var ramp in eliteRamps)
            {
                if (ramp.eliteDef == eliteDef)
                {
                    var block = new MaterialPropertyBlock();
                    foreach (var info in self.baseRendererInfos)
                    {
                        info.renderer.GetPropertyBlock(block);
                        block.SetTexture(eliteRampProperty, ramp.rampTexture);
                        info.renderer.SetPropertyBlock(block);
                    }
                    return;
                }
            }
        }
    }
}

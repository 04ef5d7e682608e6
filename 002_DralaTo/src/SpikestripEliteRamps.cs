/*
 * While this run behaviour is enabled, an IL hook on CharacterModel.UpdateMaterials sets the
 * _EliteRamp texture on every base renderer of a model whose elite is listed in eliteRamps, the
 * list that SpikestripEliteBase.Init fills. Enabling and disabling subscribe and unsubscribe the
 * hook through the shared hookActive flag.
 */
using System.Collections.Generic;
using Mono.Cecil.Cil;
using MonoMod.Cil;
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
            // This argument is false when no elite has registered a ramp.
            if (SetHook(ref hookActive, eliteRamps.Count != 0))
            {
                IL.RoR2.CharacterModel.UpdateMaterials += CopyMSU;
            }
        }

        private void OnDisable()
        {
            if (UnsetHook(ref hookActive))
            {
                IL.RoR2.CharacterModel.UpdateMaterials -= CopyMSU;
            }
        }

        private static void CopyMSU(ILContext il)
        {
            // AfterLabel places the call ahead of the method's last instruction and moves branches
            // onto it, so every path that reaches that instruction runs the delegate after the
            // game's own material work.
            var c = new ILCursor(il).Goto(il.Instrs.Count - 1, MoveType.AfterLabel);
            c.Emit(OpCodes.Ldarg_0);
            c.EmitDelegate<System.Action<CharacterModel>>(self =>
            {
                var eliteDef = EliteCatalog.GetEliteDef(self.myEliteIndex);
                // When nothing matches, Find returns a default tuple with a null EliteDef.
                var ramp = eliteRamps.Find(r => eliteDef && r.eliteDef == eliteDef);
                if (!ramp.eliteDef)
                    return;
                var block = new MaterialPropertyBlock();
                foreach (var info in self.baseRendererInfos)
                {
                    // Reading the renderer's block first keeps its other properties.
                    info.renderer.GetPropertyBlock(block);
                    block.SetTexture(eliteRampProperty, ramp.rampTexture);
                    info.renderer.SetPropertyBlock(block);
                }
            });
        }
    }
}

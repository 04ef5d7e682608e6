/*
 * Lets content register extra damage number colors by appending them to DamageColor.colors and,
 * while the run prefab is enabled, hooks FindColor to return those appended entries directly.
 */
using System.Collections.Generic;
using HG;
using RoR2;
using UnityEngine;

namespace DralaTo
{
    public class SpikestripDamageColors : SpikestripContentRunBehaviour
    {
        public static bool hookActive;
        public static List<DamageColorIndex> customColorIndices = new List<DamageColorIndex>();

        private void OnEnable()
        {
            if(SetHook(ref hookActive, customColorIndices.Count != 0))
            {
                On.RoR2.DamageColor.FindColor += DamageColor_FindColor;
            }
        }

        private void OnDisable()
        {
            if (UnsetHook(ref hookActive))
            {
                On.RoR2.DamageColor.FindColor -= DamageColor_FindColor;
            }
        }

        private static Color DamageColor_FindColor(On.RoR2.DamageColor.orig_FindColor orig, DamageColorIndex colorIndex)
        {
            // Registered indices are appended in increasing order, so the first and last entries
            // bound the custom range.
            if (colorIndex >= customColorIndices[0] && colorIndex <= customColorIndices[customColorIndices.Count-1])
            {
                return DamageColor.colors[(int)colorIndex];
            }
            return orig(colorIndex);
        }

        public static DamageColorIndex RegisterDamageColor(Color color)
        {
            ArrayUtils.ArrayAppend(ref DamageColor.colors, ref color);
            // The new color's index is the last position, e.g. 14 entries before appending gives
            // index 14.
            DamageColorIndex index = (DamageColorIndex)((byte)DamageColor.colors.Length - 1);
            Base.groovyLogger.LogInfo("Registered new damage color with index: " + index);
            customColorIndices.Add(index);
            return index;
        }
    }
}

// Stand-in for R2API's combat registries: custom damage over time (DotAPI), deployable slots (DeployableAPI)
// and the damage type module (DamageAPI). Each registration lands in the game stand-in's own tables.
using System;
using System.Linq;
using RoR2;

namespace R2API
{
    public static partial class DotAPI
    {
        public delegate void CustomDotBehaviour(DotController self, DotController.DotStack dotStack);
        public delegate void CustomDotVisual(DotController self);

        /// <summary>Appends the DoT to the game's table; its DotIndex is its position there.</summary>
        public static DotController.DotIndex RegisterDotDef(DotController.DotDef dotDef, CustomDotBehaviour customDotBehaviour = null, CustomDotVisual customDotVisual = null)
        {
            int index = DotController.dotDefs.Length;
            DotController.dotDefs = DotController.dotDefs.Append(dotDef).ToArray();
            Array.Resize(ref DotController.customDotBehaviours, index + 1);
            Array.Resize(ref DotController.customDotVisuals, index + 1);
            if (customDotBehaviour != null) DotController.customDotBehaviours[index] = (c, s) => customDotBehaviour(c, s);
            if (customDotVisual != null) DotController.customDotVisuals[index] = c => customDotVisual(c);
            return (DotController.DotIndex)index;
        }

        public static DotController.DotIndex RegisterDotDef(float interval, float damageCoefficient, DamageColorIndex colorIndex, BuffDef associatedBuff,
            CustomDotBehaviour customDotBehaviour = null, CustomDotVisual customDotVisual = null) =>
            RegisterDotDef(new DotController.DotDef { interval = interval, damageCoefficient = damageCoefficient, damageColorIndex = colorIndex, associatedBuff = associatedBuff },
                customDotBehaviour, customDotVisual);
    }

    public static partial class DeployableAPI
    {
        public delegate int GetDeployableSameSlotLimit(CharacterMaster self, int deployableCountMultiplier);

        /// <summary>A new slot after the game's own, whose same-slot limit the delegate gives.</summary>
        public static DeployableSlot RegisterDeployableSlot(GetDeployableSameSlotLimit getDeployableSameSlotLimit)
        {
            var slot = (DeployableSlot)((int)DeployableSlot.None + 1 + CharacterMaster.customDeployableSlotLimits.Count);
            CharacterMaster.customDeployableSlotLimits[slot] = (master, multiplier) => getDeployableSameSlotLimit(master, multiplier);
            return slot;
        }
    }

    /// <summary>R2API's damage type module; the mods name it but use none of its members.</summary>
    public static class DamageAPI { }
}

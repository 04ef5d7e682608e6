/*
 * Loads the game's seven built-in elite affix EquipmentDefs and seven display prefabs into public
 * static fields, so display rule code can use them without loading them again. All fourteen loads
 * run in field order as the type's static initializer, the first time any of its fields is read.
 */
using RoR2;
using UnityEngine;

namespace DralaTo
{
    /// <summary>
    /// The game's elite affixes and their display prefabs, for item display rule sets. These load
    /// when the type is first touched, so the game's legacy resources must be loadable by then.
    /// </summary>
    public static class CommonDisplayReferences
    {
        /// <summary>
        /// Each affix is looked up by its legacy resource path. The fields are public and not
        /// readonly, so a reassignment here is seen by every later reader.
        /// </summary>
        public static EquipmentDef AffixRed = LegacyResourcesAPI.Load<EquipmentDef>("EquipmentDefs/AffixRed");
        public static EquipmentDef AffixBlue = LegacyResourcesAPI.Load<EquipmentDef>("EquipmentDefs/AffixBlue");
        public static EquipmentDef AffixWhite = LegacyResourcesAPI.Load<EquipmentDef>("EquipmentDefs/AffixWhite");
        public static EquipmentDef AffixPoison = LegacyResourcesAPI.Load<EquipmentDef>("EquipmentDefs/AffixPoison");
        public static EquipmentDef AffixHaunted = LegacyResourcesAPI.Load<EquipmentDef>("EquipmentDefs/AffixHaunted");
        public static EquipmentDef AffixVoid = LegacyResourcesAPI.Load<EquipmentDef>("EquipmentDefs/AffixVoid");
        public static EquipmentDef AffixEarth = LegacyResourcesAPI.Load<EquipmentDef>("EquipmentDefs/AffixEarth");

        /// <summary>
        /// Each display prefab goes with the affix above that shares its name prefix: AffixRed with
        /// AffixRedHornDisplay, AffixEarth with AffixEarthAntlersDisplay, and so on.
        /// </summary>
        public static GameObject AffixRedHornDisplay = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/DisplayEliteHorn");
        public static GameObject AffixBlueHornDisplay = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/DisplayEliteRhinoHorn");
        public static GameObject AffixWhiteCrownDisplay = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/DisplayEliteIceCrown");
        public static GameObject AffixPoisonCrownDisplay = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/DisplayEliteUrchinCrown");
        public static GameObject AffixHauntedCrownDisplay = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/DisplayEliteStealthCrown");
        public static GameObject AffixVoidDisplay = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/DisplayAffixVoid");
        public static GameObject AffixEarthAntlersDisplay = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/DisplayEliteMendingAntlers");
    }
}

/*
 * Holds the authored data for one equipment: name, token, pickup and description texts, cooldown,
 * icon, pickup and display objects, and buffs. The plugin keys each loaded instance by EquipName,
 * so names must be unique.
 */
using RoR2;
using UnityEngine;

namespace TalneLin.Core
{
    [CreateAssetMenu(fileName = "ssebBlank", menuName = "SyneRel/SpikeStrip/EquipBase", order = 1)]
    public class SSEquipBaseSO : ScriptableObject
    {
        public string EquipName = "";
        public string EquipToken = "";
        [TextArea(0, 5)]
        public string EquipPickup = "";
        [TextArea(0, 5)]
        public string EquipDescription = "";
        public float Cooldown = 45f;
        public Sprite Icon;
        public GameObject pickupObject;
        public GameObject displayObject;
        public GameObject[] extraDisplayObjects;
        public BuffDef associatedBuff;
        public BuffDef[] buffs;
    }
}

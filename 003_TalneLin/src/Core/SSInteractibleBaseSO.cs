/*
 * Holds the authored settings for one interactable: spawn card, category, spawn distance,
 * selection weight, minimum stage completion and a UsesDirector flag. The plugin keys instances by
 * InteractableName.
 */
using RoR2;
using UnityEngine;

namespace TalneLin.Core
{
    [CreateAssetMenu(fileName = "ssibBlank", menuName = "SyneRel/SpikeStrip/InterableBase", order = 2)]
    public class SSInteractibleBaseSO : ScriptableObject
    {
        public string InteractableName = "";
        public bool UsesDirector = true;
        public string interactableCategory = "";
        public InteractableSpawnCard InteractableSpawnCard;
        public DirectorCore.MonsterSpawnDistance spawnDistance;
        public int SelectionWeight = 1;
        public int MinimumStageCompletion;
    }
}

/*
 * Holds the authored data for one artifact: texts, enabled and disabled icons, artifact code,
 * pickup model, unlockable and buffs. The plugin loads each instance from its bundle and keys it
 * by Name.
 */
using RoR2;
using UnityEngine;
using R2API.ScriptableObjects;

namespace TalneLin.Core
{
    [CreateAssetMenu(fileName = "ssabBlank", menuName = "SyneRel/SpikeStrip/ArtifactBase", order = 1)]
    public class SSArtifactBaseSO : ScriptableObject
    {
        public string Name = "";
        public string OverrideFullName = "";
        public string Description = "";
        public Sprite EnabledIcon;
        public Sprite DisabledIcon;
        public ArtifactCode artifactCode;
        public GameObject pickupModel;
        public UnlockableDef unlockableDef;
        public BuffDef[] associatedBuffs;
    }
}

using JetBrains.Annotations;
using RoR2;
using System;
using UnityEngine;
using static RoR2.RunArtifactManager;

namespace DralaTo
{
    /// <summary>
    /// artifact class
    /// </summary>
    public abstract class SpikestripArtifactBase<T> : SpikestripContentBase<T> where T : SpikestripArtifactBase<T>
    {
        /// <summary>
        /// not spaced version of the artifact name. example: Artifact of Triforce would be Triforce
        /// </summary>
        public abstract String Name { get; }

        /// <summary>
        /// description of the artifact
        /// </summary>
        public abstract String Description { get; }

        /// <summary>
        /// texture file for the sprite when the artifact is enabled. make sure its the bigger one with no extensions
        /// </summary>
        public abstract Sprite EnabledIcon { get; }

        /// <summary>
        /// texture file for the sprite when the artifact is disabled. make sure its the bigger one with no extensions
        /// </summary>
        public abstract Sprite DisabledIcon { get; }

        /// <summary>
        /// overridable full name for the artifact in case it gets a special name based on character. example: Artifact of Triforce as a voodoo folk would be Artifact of the Hyrule Triforce
        /// </summary>
        public virtual String OverrideFullName { get; } = null;

        /// <summary>
        /// set up the hooks for what the artifact is supposed to actually do
        /// </summary>
        public abstract void SetHooks();

        /// <summary>
        /// unset the hooks above
        /// </summary>
        public abstract void UnsetHooks();

        /// <summary>
        /// Config entries are keyed by the full display name, so changing OverrideFullName moves
        /// the setting.
        /// </summary>
        public override String ConfigSection => "Artifacts";
        public override String ConfigName => GetFullName();

        public ArtifactDef artifactDef;

        public override void Init()
        {
            base.Init();

            // The enable and disable events are global, so each artifact checks that the event is
            // for its own def before changing hooks.
            RunArtifactManager.onArtifactEnabledGlobal += RunArtifactManager_onArtifactEnabledGlobal;
            RunArtifactManager.onArtifactDisabledGlobal += RunArtifactManager_onArtifactDisabledGlobal;

            artifactDef = ScriptableObject.CreateInstance<ArtifactDef>();
            // Name also builds the tokens, so it must be unique and have no spaces; "Triforce"
            // gives SPIKESTRIPARTIFACT_TRIFORCE_NAME.
            artifactDef.cachedName = Name;
            artifactDef.nameToken = "SPIKESTRIPARTIFACT_" + Name.ToUpper() + "_NAME";
            artifactDef.descriptionToken = "SPIKESTRIPARTIFACT_" + Name.ToUpper() + "_DESCRIPTION";
            artifactDef.smallIconSelectedSprite = EnabledIcon;
            artifactDef.smallIconDeselectedSprite = DisabledIcon;
            // The artifact is unavailable when its required expansion is not enabled.
            artifactDef.requiredExpansion = RequiredExpansionHolder;

            artifactDefContent.Add(artifactDef);

            R2API.LanguageAPI.Add(artifactDef.nameToken, GetFullName());
            R2API.LanguageAPI.Add(artifactDef.descriptionToken, Description);
        }

        /// <summary>
        /// when an artifact is enabled
        /// </summary>
        private void RunArtifactManager_onArtifactEnabledGlobal(
            [NotNull] RunArtifactManager runArtifactManager,
            [NotNull] ArtifactDef theArtifactDef)
        {
            // SetHooks is called on every enable event, so a second enable without a disable in
            // between would add the hooks again.
            if (theArtifactDef == artifactDef)
            {
                SetHooks();
            }
        }

        /// <summary>
        /// when an artifact is disabled
        /// </summary>
        private void RunArtifactManager_onArtifactDisabledGlobal(
            [NotNull] RunArtifactManager runArtifactManager,
            [NotNull] ArtifactDef theArtifactDef)
        {
            if (theArtifactDef == artifactDef)
            {
                UnsetHooks();
            }
        }

        /// <summary>
        /// False outside a run, when no RunArtifactManager exists.
        /// </summary>
        public Boolean ArtifactActive()
        {
            return RunArtifactManager.instance && RunArtifactManager.instance.IsArtifactEnabled(artifactDef);
        }

        public String GetFullName()
        {
            // An empty override counts as unset and falls back to "Artifact of " + Name.
            if (!String.IsNullOrEmpty(OverrideFullName))
            {
                return OverrideFullName;
            }

            return "Artifact of " + Name;
        }
    }
}

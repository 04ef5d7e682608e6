/*
 * Base for interactable modules. Init first runs the shared registration, then has the subclass
 * install its hooks and build its prefab, then registers that prefab for networking if one exists.
 * When UsesDirector is true, it creates a spawn card and a director card and hands each one to a
 * virtual method for subclasses to fill in. AddInteractable passes the finished director card to
 * the expansion director helper.
 */
using BepInEx.Configuration;
using RoR2;
using RoR2.Navigation;
using R2API;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.AddressableAssets;
using Object = UnityEngine.Object;
using RoR2.ExpansionManagement;

namespace DralaTo
{
    public abstract class SpikestripInteractableBase<T> : SpikestripContentBase<T> where T : SpikestripInteractableBase<T>
    {
        public GameObject InteractablePrefab;

        public InteractableSpawnCard InteractableSpawnCard;
        public DirectorCard DirectorCard;

        public override string ConfigSection => "Interactables";

        public abstract string InteractableName { get; }

        public override string ConfigName => InteractableName;

        public override void Init()
        {
            base.Init();
            SetHooks();
            // AssignPrefab must run before the check below and before ModifySpawnCard, because
            // both read InteractablePrefab.
            AssignPrefab();

            if (InteractablePrefab)
            {
                networkedObjectContent.Add(InteractablePrefab);
                PrefabAPI.RegisterNetworkPrefab(InteractablePrefab);
            }
            if (UsesDirector)
            {
                InteractableSpawnCard = ScriptableObject.CreateInstance<InteractableSpawnCard>();
                ModifySpawnCard();
                
                DirectorCard = new DirectorCard();
                ModifyDirectorCardAndAddInteractable();
            }
        }

        public virtual void ModifySpawnCard()
        {
            // Spaces are removed from the name, so "Old Shrine" gives "iscOldShrine".
            InteractableSpawnCard.name = "isc" + InteractableName.Replace(" ", "");
            InteractableSpawnCard.prefab = InteractablePrefab;
            InteractableSpawnCard.sendOverNetwork = true;
            InteractableSpawnCard.nodeGraphType = MapNodeGroup.GraphType.Ground;
        }

        /// <summary>
        /// The base version only links the spawn card to the director card. Registration with the
        /// director happens through AddInteractable, which this method does not call.
        /// </summary>
        public virtual void ModifyDirectorCardAndAddInteractable()
        {
            DirectorCard.spawnCard = InteractableSpawnCard;
        }

        public void AddInteractable(string categoryName, string stageName = null) => SpikestripExpansionDirectorHelper.RegisterSpikestripInteractable(DirectorCard, categoryName, stageName);

        public abstract void AssignPrefab();

        public abstract void SetHooks();

        public virtual bool UsesDirector { get; } = true;

    }
}

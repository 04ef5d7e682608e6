using System.Collections.Generic;
using DralaTo;
using TalneLin.Core;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

namespace TalneLin.Content.Interactibles
{
    public class CloakedShrine : SpikestripInteractableBase<CloakedShrine>
    {
        public static SSInteractibleBaseSO scriptableObject;

        /// <summary>The pickup the shrine drops (CreateCustomPickup, PickupToDrop.HiddenItem).</summary>
        public static PickupDef hiddenPickup;

        public override string InteractableName => "Cloaked Shrine";

        public override bool UsesDirector => scriptableObject.UsesDirector;

        public override void Init()
        {
            // The asset is looked up by InteractableName; without it the overrides below dereference null.
            SyneRelPlugin.interactibleBaseScriptableObjects.TryGetValue(InteractableName, out scriptableObject);

            if (scriptableObject)
            {
                PlasmaLog.Log("Found associated ScriptableObject for InteractableBase " + InteractableName);
            }
            else
            {
                PlasmaLog.LogWarn("Missing associated ScriptableObject for InteractableBase " + InteractableName);
            }

            hiddenPickup = new PickupDef
            {
                internalName = "CloakedShrine.HiddenPickup"
            };
            base.Init();
        }

        public override void SetHooks()
        {
            // The pickup is numbered with the game's own when the pickup catalog is built.
            PickupCatalog.modifyPickups += ModifyPickups;
            On.RoR2.GenericPickupController.AttemptGrant += GenericPickupController_AttemptGrant;
        }

        /// <summary>The hidden pickup stays hidden until taken: then it becomes one of the run's tier-1 items, granted as any other.</summary>
        private void GenericPickupController_AttemptGrant(On.RoR2.GenericPickupController.orig_AttemptGrant orig, GenericPickupController self, CharacterBody body)
        {
            if (self.pickupIndex == hiddenPickup.pickupIndex && !self.consumed && NetworkServer.active && body && body.inventory)
            {
                self.pickupIndex = Run.instance.treasureRng.NextElementUniform(Run.instance.availableTier1DropList);
            }
            orig(self, body);
        }

        public void ModifyPickups(List<PickupDef> pickupDefs)
        {
            pickupDefs.Add(hiddenPickup);
        }

        public override void AssignPrefab()
        {
            InteractablePrefab = scriptableObject.InteractableSpawnCard.prefab;
        }

        /// <summary>The asset's spawn card is used as it is: prefab, cost and spawn limit come with it.</summary>
        public override void ModifySpawnCard()
        {
            InteractableSpawnCard = scriptableObject.InteractableSpawnCard;
        }

        public override void ModifyDirectorCardAndAddInteractable()
        {
            base.ModifyDirectorCardAndAddInteractable();
            DirectorCard.selectionWeight = scriptableObject.SelectionWeight;
            DirectorCard.minimumStageCompletions = scriptableObject.MinimumStageCompletion;
            DirectorCard.spawnDistance = scriptableObject.spawnDistance;
            AddInteractable(scriptableObject.interactableCategory);
        }
    }
}

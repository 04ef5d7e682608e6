/*
 * Adds extra director cards to stage spawn selections while a run behaviour is enabled, and takes
 * them out again when it is disabled. The register methods fill static tables keyed by stage base
 * name and category name. Requests with no stage go to all-stages lists, which Init expands into
 * every non-menu, non-cutscene scene once SceneCatalog is ready. While the hook is on,
 * ClassicStageInfo.RebuildCards appends the matching cards to the current stage's interactable and
 * monster selections before the game rebuilds them, and logs each append for undo. Family event
 * cards are appended or removed in the same enable and disable calls.
 */
using System;
using System.Collections.Generic;
using BepInEx;
using HG;
using MonoMod.Cil;
using UnityEngine;
using UnityEngine.SceneManagement;
using RoR2;
using System.Linq;
using static MonoMod.Cil.ILCursor;

namespace DralaTo
{
    public class SpikestripExpansionDirectorHelper : SpikestripContentRunBehaviour
    {
        /// <summary>
        /// Static, so it is shared by every instance; it is passed by ref to SetHook and UnsetHook,
        /// whose return values decide whether RebuildCards is subscribed or unsubscribed.
        /// </summary>
        public static bool hookActive = false;

        /// <summary>
        /// The SceneCatalog dependency makes this run once the scene list exists, so allSceneDefs
        /// can be read; all-stages requests added after it has run are not expanded.
        /// </summary>
        [SystemInitializer(typeof(SceneCatalog))]
        public static void Init()
        {
            for (int i = 0; i < SceneCatalog.sceneDefCount; i++)
            {
                var sceneDef = SceneCatalog.allSceneDefs[i];
                // Every scene except menus and cutscenes receives each all-stages request under
                // its baseSceneName, so a base name shared by two scenes lists the card twice, and
                // HandleDccs then skips the second copy as already present.
                if(sceneDef.sceneType == SceneType.Menu || sceneDef.sceneType == SceneType.Cutscene)
                {
                    continue;
                }
                
                for (int j = 0; j < allStagesInteractableCards.Count; j++)
                {
                    var request = allStagesInteractableCards[j];
                    RegisterSpikestripInteractable(request.directorCard, request.categoryName, sceneDef.baseSceneName);
                }

                for (int j = 0; j < allStagesMonsterCards.Count; j++)
                {
                    var request = allStagesMonsterCards[j];
                    RegisterSpikestripMonster(request.directorCard, request.categoryName, sceneDef.baseSceneName);
                }
            }
        }

        public SpikestripExpansionDirectorHelper() { }

        /// <summary>
        /// Per-stage requests: the outer key is a scene base name, the inner key a DCCS category
        /// name, and the value the cards to append to that category; registering a card for
        /// golemplains under category X stores it at [golemplains][X].
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<DirectorCard>>> interactableRequestDictionary = new();
        public static Dictionary<string, Dictionary<string, List<DirectorCard>>> monsterRequestDictionary = new();

        public struct AllStagesCardRequest
        {
            public DirectorCard directorCard;
            public string categoryName;
        }
        public static List<AllStagesCardRequest> allStagesInteractableCards = new();
        public static List<AllStagesCardRequest> allStagesMonsterCards = new();

        public struct ResetDccs
        {
            public DirectorCardCategorySelection targetDccs;
            public DirectorCard directorCardToRemove;
            public string categoryName;
        }

        /// <summary>
        /// Undo log for this instance, with one entry for every card HandleDccs appended; OnDisable
        /// consumes it.
        /// </summary>
        public List<ResetDccs> resetDccsOnDisabled = new();

        private void OnEnable()
        {
            // The second argument is true only when some per-stage request exists; the hook is
            // added only when SetHook returns true.
            if (SetHook(ref hookActive, interactableRequestDictionary.Count != 0 || monsterRequestDictionary.Count != 0))
            {
                On.RoR2.ClassicStageInfo.RebuildCards += ClassicStageInfo_RebuildCards;
            }
            // Family event cards are added on every enable, regardless of the hook decision above.
            UpdateFamilyEventAdditions(true);
        }

        private void OnDisable()
        {
            if (UnsetHook(ref hookActive))
            {
                On.RoR2.ClassicStageInfo.RebuildCards -= ClassicStageInfo_RebuildCards;
            }
            UpdateFamilyEventAdditions(false);

            if (resetDccsOnDisabled.Count != 0)
            {
                // Walks the log from the end so that RemoveAt on the last element leaves the
                // indices still to visit unchanged; afterwards the log is empty, so a later enable
                // starts fresh.
                for (int i = resetDccsOnDisabled.Count - 1; i >= 0; i--)
                {
                    HandleResetDccs(resetDccsOnDisabled[i]);
                    resetDccsOnDisabled.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes the logged card from its category by reference identity, first match only; if
        /// the category name is absent or the card is already gone, nothing changes.
        /// </summary>
        private void HandleResetDccs(ResetDccs resetDccs)
        {
            int categoryIndex;


            if (FindDccsCategoryFromName(resetDccs.targetDccs, resetDccs.categoryName, out categoryIndex))
            {
                // Takes a ref to the array element so that resizing category.cards writes back
                // into the DCCS asset, not into a copy of the struct.
                ref var category = ref resetDccs.targetDccs.categories[categoryIndex];
                for (int i = 0; i < category.cards.Length; i++)
                {
                    if (object.ReferenceEquals(category.cards[i], resetDccs.directorCardToRemove))
                    {
                        ArrayUtils.ArrayRemoveAtAndResize(ref category.cards, i, 1);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the original RebuildCards so the original sees the appended cards; if there
        /// is no current scene def, or its base name has no requests, the call passes straight
        /// through.
        /// </summary>
        private void ClassicStageInfo_RebuildCards(On.RoR2.ClassicStageInfo.orig_RebuildCards orig, ClassicStageInfo self)
        {
            var sceneDef = SceneCatalog.mostRecentSceneDef;
            if (sceneDef)
            {
                if (interactableRequestDictionary.TryGetValue(sceneDef.baseSceneName, out var categoryToCard))
                {
                    if (self.interactableDccsPool)
                        HandleDccsPool(self.interactableDccsPool, categoryToCard);
                    if (self.interactableCategories)
                        HandleDccs(self.interactableCategories, categoryToCard);
                }

                if (monsterRequestDictionary.TryGetValue(sceneDef.baseSceneName, out var monsterCategoryToCard))
                {
                    // Monster pools are limited to the pool category named Standard, while
                    // interactable pools have every pool category handled.
                    if (self.monsterDccsPool)
                        HandleDccsPool(self.monsterDccsPool, monsterCategoryToCard, new string[] { "Standard" });
                    if (self.monsterCategories)
                        HandleDccs(self.monsterCategories, monsterCategoryToCard);
                }
            }

            orig(self);
        }

        private void HandleDccsPool(DccsPool dccsPool, Dictionary<string, List<DirectorCard>> categoryToCard, string[] specificNames = null)
        {
            var poolCategories = dccsPool.poolCategories; for (int i = 0; i < poolCategories.Length; i++)
            {
                var poolCategory = poolCategories[i];
                if (specificNames == null || specificNames.Contains(poolCategory.name))
                {
                    // All three entry arrays of a chosen pool category are processed, whether or
                    // not their conditions would apply in this run.
                    HandleDccsPoolEntries(poolCategory.alwaysIncluded, categoryToCard);
                    HandleDccsPoolEntries(poolCategory.includedIfConditionsMet, categoryToCard);
                    HandleDccsPoolEntries(poolCategory.includedIfNoConditionsMet, categoryToCard);
                }
            }
        }

        private void HandleDccsPoolEntries(DccsPool.PoolEntry[] entries, Dictionary<string, List<DirectorCard>> categoryToCard)
        {
            for (int i = 0; i < entries.Length; i++)
            {
                var entry = entries[i];
                HandleDccs(entry.dccs, categoryToCard);
            }
        }

        /// <summary>
        /// Appends each requested card to the category of the same name, skipping cards already in
        /// the array so repeated rebuilds or duplicate requests do not stack; every append is
        /// logged for undo.
        /// </summary>
        private void HandleDccs(DirectorCardCategorySelection dccs, Dictionary<string, List<DirectorCard>> categoryToCard)
        {
            var dccsCategories = dccs.categories; for (int i = 0; i < dccsCategories.Length; i++)
            {
                ref DirectorCardCategorySelection.Category category = ref dccsCategories[i];
                if (categoryToCard.TryGetValue(category.name, out var cardsList))
                {
                    ref var cards = ref category.cards;

                    for (int j = 0; j < cardsList.Count; j++)
                    {
                        var card = cardsList[j];

                        if (!cards.Contains(card))
                        {
                            ArrayUtils.ArrayAppend(ref cards, ref card);
                            resetDccsOnDisabled.Add(new ResetDccs
                            {
                                targetDccs = dccs,
                                directorCardToRemove = card,
                                categoryName = category.name
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null or empty stageName queues the card for every stage through Init; otherwise the
        /// card is stored in interactableRequestDictionary, creating the stage and category entries
        /// on first use. Registering the same card twice stores it twice.
        /// </summary>
        public static void RegisterSpikestripInteractable(DirectorCard directorCard, string categoryName, string stageName = null)
        {
            if (string.IsNullOrEmpty(stageName))
            {
                allStagesInteractableCards.Add(new AllStagesCardRequest
                {
                    directorCard = directorCard,
                    categoryName = categoryName
                });
                return;
            }

            if (!interactableRequestDictionary.TryGetValue(stageName, out var categoryToCard))
            {
                categoryToCard = new();
                interactableRequestDictionary.Add(stageName, categoryToCard);
            }

            if (!categoryToCard.TryGetValue(categoryName, out var cards))
            {
                cards = new();
                categoryToCard.Add(categoryName, cards);
            }

            cards.Add(directorCard);
        }

        /// <summary>
        /// Works like the interactable version but fills the monster tables; stageName has no
        /// default, yet null or empty still means all stages.
        /// </summary>
        public static void RegisterSpikestripMonster(DirectorCard directorCard, string categoryName, string stageName)
        {
            if (string.IsNullOrEmpty(stageName))
            {
                allStagesMonsterCards.Add(new AllStagesCardRequest
                {
                    directorCard = directorCard,
                    categoryName = categoryName
                });
                return;
            }

            if (!monsterRequestDictionary.TryGetValue(stageName, out var categoryToCard))
            {
                categoryToCard = new();
                monsterRequestDictionary.Add(stageName, categoryToCard);
            }

            if (!categoryToCard.TryGetValue(categoryName, out var cards))
            {
                cards = new();
                categoryToCard.Add(categoryName, cards);
            }

            cards.Add(directorCard);
        }
        public struct FamilyEventAddition
        {
            public DirectorCard directorCard;
            public DirectorCardCategorySelection eventDccs;
            public string categoryName;
        }
        public static List<FamilyEventAddition> familyEventAdditions = new List<FamilyEventAddition>();
        /// <summary>
        /// Appends each family card to its named category when active and removes it when not;
        /// additions whose category name is not found are skipped.
        /// </summary>
        public void UpdateFamilyEventAdditions(bool active)
        {
            if (familyEventAdditions.Count == 0)
            {
                return;
            }
            for (int i = 0; i < familyEventAdditions.Count; i++)
            {
                var addition = familyEventAdditions[i];
                var dccs = addition.eventDccs;
                if (FindDccsCategoryFromName(dccs, addition.categoryName, out int categoryIndex))
                {
                    ref var category = ref dccs.categories[categoryIndex];
                    if (active)
                        HG.ArrayUtils.ArrayAppend(ref category.cards, ref addition.directorCard);
                    else
                        SpikestripContentBase.RemoveFromArray(ref category.cards, in addition.directorCard);
                }
            }

        }
        /// <summary>
        /// Only records the request; the card is inserted into the event DCCS the next time a
        /// helper is enabled.
        /// </summary>
        public static void RegisterSpikestripFamilyAddition(DirectorCard directorCard, DirectorCardCategorySelection eventDccs, string categoryName)
        {
            familyEventAdditions.Add(new FamilyEventAddition
            {
                directorCard = directorCard,
                eventDccs = eventDccs,
                categoryName = categoryName
            });
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name that returns the first match; on a miss the
        /// index is -1 and the result is false.
        /// </summary>
        public static bool FindDccsCategoryFromName(DirectorCardCategorySelection dccs, string idealName, out int foundCategoryIndex)
        {
            for (int i = 0; i < dccs.categories.Length; i++)
            {
                DirectorCardCategorySelection.Category category = dccs.categories[i];
                if (category.name == idealName)
                {
                    foundCategoryIndex = i;
                    return true;
                }
            }
            foundCategoryIndex = -1;
            return false;
        }
    }
}

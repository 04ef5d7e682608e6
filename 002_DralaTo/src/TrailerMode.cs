/*
 * A utility module for recording footage. Its IsEnabled returns false. Init registers console
 * commands and four handlers: one that zeroes the scene director's interactable credit unless
 * toggled on, one that swallows pickup notifications, one that renames each player's network user
 * to their body's display name, and one that destroys combat health bar viewers. The
 * toggle_interactables command flips the static flag that the scene hook reads.
 */
using R2API;
using RoR2;
using RoR2.ContentManagement;
using R2API.Utils;
using RoR2.ConVar;
using UnityEngine;

namespace DralaTo
{
    public class TrailerMode : SpikestripContentBase<TrailerMode>
    {
        public override string ConfigName => "Trailer Mode";
        public override string ConfigSection => "Utils";

        /// <summary>
        /// Static, so the console command and the scene hook share a single value; it starts false,
        /// so stages spawn no interactables until the command is used.
        /// </summary>
        public static bool ShouldGenerateInteractables = false;

        public override bool IsEnabled => false;
        public override void Init()
        {
            base.Init();
            // Registers the ConCommand methods in this assembly, including CCToggleInteractables
            // below.
            CommandHelper.AddToConsoleWhenReady();
            RoR2.SceneDirector.onPrePopulateSceneServer += SceneDirector_onPrePopulateSceneServer;
            On.RoR2.CharacterMasterNotificationQueue.PushPickupNotification += CharacterMasterNotificationQueue_PushPickupNotification;
            RoR2.CharacterBody.onBodyStartGlobal += CharacterBody_onBodyStartGlobal;
            On.RoR2.UI.CombatHealthBarViewer.Awake += CombatHealthBarViewer_Awake;
        }

        /// <summary>
        /// ExecuteOnServer runs the command on the server, where onPrePopulateSceneServer reads the
        /// flag.
        /// </summary>
        [ConCommand(commandName = "toggle_interactables", flags = ConVarFlags.ExecuteOnServer, helpText = "Toggle spawning of interactables on stages")]
        public static void CCToggleInteractables(ConCommandArgs args)
        {
            ShouldGenerateInteractables = !ShouldGenerateInteractables;
            Log($"(TRAILER MODE) Spawn interactables set to: {ShouldGenerateInteractables}");
        }

        private void SceneDirector_onPrePopulateSceneServer(RoR2.SceneDirector sceneDirector)
        {
            if (!ShouldGenerateInteractables)
            {
                Log($"{sceneDirector}: placing no interactables! (TRAILER MODE)");
                // With zero credit, the director has nothing to spend on interactables for this
                // stage.
                sceneDirector.interactableCredit = 0;
            }
        }

        /// <summary>
        /// The body is empty and orig is never invoked, so pickup notifications are never pushed.
        /// </summary>
        private void CharacterMasterNotificationQueue_PushPickupNotification(On.RoR2.CharacterMasterNotificationQueue.orig_PushPickupNotification orig, RoR2.CharacterMaster characterMaster, PickupIndex pickupIndex)
        {
        }
        private void CharacterBody_onBodyStartGlobal(RoR2.CharacterBody body)
        {
            RoR2.CharacterMaster characterMaster = body.master;
            if (characterMaster)
            {
                PlayerCharacterMasterController playerCharacterMasterController = characterMaster.GetComponent<PlayerCharacterMasterController>();
                if (playerCharacterMasterController)
                {
                    NetworkUser networkUser = playerCharacterMasterController.networkUser;
                    if (networkUser)
                    {
                        // The user name is replaced by the body's display name, such as the
                        // survivor's name.
                        networkUser.userName = body.GetDisplayName();
                    }
                }
            }
        }
        private void CombatHealthBarViewer_Awake(On.RoR2.UI.CombatHealthBarViewer.orig_Awake orig, RoR2.UI.CombatHealthBarViewer self)
        {
            // The component is destroyed before the original Awake runs, since orig is never
            // invoked, so combat health bars do not appear.
            DestroyImmediate(self);
        }
    }
}

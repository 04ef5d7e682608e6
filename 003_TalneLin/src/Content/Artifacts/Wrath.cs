/*
 * Sets up the Wrath artifact and, while it is enabled, adds a WrathMeteorController to the scene
 * director after the server populates each scene. Init finds this artifact's ScriptableObject by
 * Name and copies its pickup model, unlock and artifact code onto artifactDef. SetHooks and
 * UnsetHooks add and remove the same handler, so the controller is only added while the hook is
 * set.
 */
using DralaTo;
using TalneLin.Components;
using TalneLin.Core;
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace TalneLin.Content.Artifacts
{
    public class Wrath : SpikestripArtifactBase<Wrath>
    {

        public static SSArtifactBaseSO scriptableObject;

        public override string Name
        {
            get
            {
                return "Wrath";
            }
        }

        public override string Description
        {
            get
            {
                return scriptableObject.Description;
            }
        }

        public override Sprite EnabledIcon
        {
            get
            {
                return scriptableObject.EnabledIcon;
            }
        }

        public override Sprite DisabledIcon
        {
            get
            {
                return scriptableObject.DisabledIcon;
            }
        }

        public override void Init()
        {
            // TryGetValue leaves scriptableObject null when no entry matches Name, and that null
            // selects the warning branch below.
            SyneRelPlugin.artifactBaseScriptableObjects.TryGetValue(Name, out scriptableObject);

            // Unity's bool conversion also treats a destroyed object as missing.
            if (scriptableObject)
            {
                PlasmaLog.Log("Found associated ScriptableObject for ArtifactBase " + Name, false);
                // base.Init runs before any artifactDef field below is assigned.
                base.Init();
                artifactDef.pickupModelPrefab = scriptableObject.pickupModel;
                // WaitForCompletion blocks until the addressable prefab has loaded. Its first
                // child MeshRenderer's material then replaces the material on the pickup model's
                // first MeshRenderer.
                artifactDef.pickupModelPrefab.GetComponentInChildren<MeshRenderer>().material = Addressables.LoadAssetAsync<GameObject>("30a7682adf74fd843af4b8f5d5cdea3c").WaitForCompletion().GetComponentInChildren<MeshRenderer>().material;
                artifactDef.unlockableDef = scriptableObject.unlockableDef;
                ArtifactCodeAPI.AddCode(artifactDef, scriptableObject.artifactCode);
            }
            else
            {
                PlasmaLog.LogWarn("Missing associated ScriptableObject for ArtifactBase " + Name, false);
                base.Init();
            }
        }
        public override void SetHooks()
        {
            SceneDirector.onPostPopulateSceneServer += SceneDirector_onPostPopulateSceneServer;
        }
        /// <summary>
        /// Removes exactly the delegate SetHooks added.
        /// </summary>
        public override void UnsetHooks()
        {
            SceneDirector.onPostPopulateSceneServer -= SceneDirector_onPostPopulateSceneServer;
        }
        public void SceneDirector_onPostPopulateSceneServer(SceneDirector sceneDirector)
        {
            // One controller is added per populated scene, on the director's own GameObject.
            sceneDirector.gameObject.AddComponent<WrathMeteorController>();
        }
    }
}

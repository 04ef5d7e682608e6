/*
 * Sets up the mod when BepInEx loads the plugin. Awake registers network message types, loads the
 * asset bundle beside the dll, adds effects and a projectile to the content lists, copies a
 * material from a game prefab onto two bundle prefabs, swaps stub shaders for game shaders, and
 * files every authored ScriptableObject into static dictionaries keyed by name. Those dictionaries
 * and the static prefab fields hold the state that outlives Awake. Two private methods fit On hook
 * signatures; they log AI skill driver checks and state machine changes and pass each call through
 * to orig.
 */
using BepInEx;
using DralaTo;
using HG;
using TalneLin.Misc;
using TalneLin.Networking;
using R2API.Networking;
using R2API.Utils;
using RoR2;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace TalneLin.Core
{
    /// <summary>
    /// Lists the R2API submodules the plugin depends on, including NetworkingAPI, which Awake calls
    /// directly.
    /// </summary>
    [R2APISubmoduleDependency(new string[]
    {
        "ContentAddition",
        "ArtifactCodeAPI",
        "NetworkingAPI",
        "RecalculateStatsAPI"
    })]
    [BepInPlugin("com.synerel.TalneLin", "TalneLin", "1.1.5")]
    public class SyneRelPlugin : BaseUnityPlugin
    {

        // Set once in Awake and null before it; every later asset lookup in Awake reads from it.
        public static AssetBundle bundle;

        // Runs once when Unity wakes the plugin. The bundle load has to precede every asset step
        // below, since each one reads from it.
        public void Awake()
        {
            // Registers four custom message types with NetworkingAPI during startup.
            NetworkingAPI.RegisterMessageType<IFSClientTargetRequestNetworkMessage>();
            NetworkingAPI.RegisterMessageType<IFSTargetConfirmRequestNetworkMessage>();
            NetworkingAPI.RegisterMessageType<IFSACtivateEquipmentNetworkMessage>();
            NetworkingAPI.RegisterMessageType<ApplyWeaveDebuffNetworkMessage>();

            // Passing true means this warning is written only while PlasmaLog.debugAll is set.
            PlasmaLog.LogWarn("Uh oh! Someone forgot to turn off debug mode before publishing to ThunderStore!", true);

            // The bundle path comes from this assembly's own path. The bundle must sit beside the
            // dll, and the dll must be named exactly TalneLin.dll. Otherwise Replace changes
            // nothing, the load fails, and the next LoadAsset throws.
            bundle = AssetBundle.LoadFromFile(Assembly.GetExecutingAssembly().Location.Replace("TalneLin.dll", "talnelinpack.bundle"));

            // The freeze effect is kept in a static field and also wrapped as an EffectDef in the
            // shared effect content list.
            freezeEffectIFS = bundle.LoadAsset<GameObject>("FreezeEffect");
            SpikestripContentBase.effectDefContent.Add(new EffectDef(freezeEffectIFS));
            // Awake only stores the two indicator prefabs in static fields and adds them to no
            // content list.
            crosshairIFSActive = bundle.LoadAsset<GameObject>("IFSIndicatorActive");
            crosshairIFSInactive = bundle.LoadAsset<GameObject>("IFSIndicatorInactive");
            skyShardProjectile = bundle.LoadAsset<GameObject>("SkyShardProjectile");
            // Registered with ClientScene before joining the projectile list. If the prefab has no
            // valid asset id, RegisterNetworkPrefab hashes its name with the method that called
            // Awake, since Awake is directly above it.
            PlasmaUtils.RegisterNetworkPrefab(skyShardProjectile);
            SpikestripContentBase.projectilePrefabContent.Add(skyShardProjectile);

            // Loads a game prefab through Addressables and blocks on WaitForCompletion, because
            // the next line needs the loaded object at once.
            AsyncOperationHandle<GameObject> minefield = Addressables.LoadAssetAsync<GameObject>("e478bf9d9eb031246b7262dd8171c63e");
            // The material is reached through fixed child indices, so any change to that prefab's
            // hierarchy makes GetChild throw or return a different object.
            Material cloudMaterial = minefield.WaitForCompletion().transform.GetChild(4).GetChild(0).GetChild(2).GetChild(0).GetComponent<MeshRenderer>().materials[0];
            // The same material goes onto a renderer in both the impact effect and the warning
            // ghost prefabs, each also found by fixed child indices.
            bundle.LoadAsset<GameObject>("SkyShardImpactEffect").transform.GetChild(1).GetChild(1).GetComponent<MeshRenderer>().material = cloudMaterial;
            bundle.LoadAsset<GameObject>("SkyShardWarningGhost").transform.GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<MeshRenderer>().material = cloudMaterial;

            // The impact effect is added as an EffectDef after its material has been set above.
            SpikestripContentBase.effectDefContent.Add(new EffectDef(bundle.LoadAsset<GameObject>("SkyShardImpactEffect")));

            // Every material in the bundle gets its stub shader replaced before the
            // ScriptableObjects are read.
            StubShaders(bundle.LoadAllAssets<Material>());
            PlasmaLog.Log("Getting all ItemBaseSOs", true);
            // Each loop below reads every asset of one ScriptableObject type and files it under
            // its name field. Dictionary.Add throws on a duplicate key, so two assets of one type
            // sharing a name stop Awake there and skip every later loop.
            foreach (SSItemBaseSO itemBase in bundle.LoadAllAssets<SSItemBaseSO>())
            {
                PlasmaLog.Log("Adding ItemBaseSO with name " + itemBase.ItemName, true);

                itemBaseScriptableObjects.Add(itemBase.ItemName, itemBase);
            }
            PlasmaLog.Log("Getting all EquipBaseSOs", true);
            foreach (SSEquipBaseSO equipBase in bundle.LoadAllAssets<SSEquipBaseSO>())
            {
                PlasmaLog.Log("Adding EquipBaseSO with name " + equipBase.EquipName, true);

                equipBaseScriptableObjects.Add(equipBase.EquipName, equipBase);
            }
            PlasmaLog.Log("Getting all ArtifactBaseSOs", true);
            foreach (SSArtifactBaseSO artifactBase in bundle.LoadAllAssets<SSArtifactBaseSO>())
            {
                PlasmaLog.Log("Adding ArtifactBaseSO with name " + artifactBase.Name, true);

                artifactBaseScriptableObjects.Add(artifactBase.Name, artifactBase);
            }
            PlasmaLog.Log("Getting all InteractibleBaseSOs", true);
            foreach (SSInteractibleBaseSO interactibleBase in bundle.LoadAllAssets<SSInteractibleBaseSO>())
            {
                PlasmaLog.Log("Adding InteractibleBaseSO with name " + interactibleBase.InteractableName, true);

                interactibleBaseScriptableObjects.Add(interactibleBase.InteractableName, interactibleBase);
            }

            PlasmaLog.Log("Getting all SkillBaseSOs", true);
            // Skill, enemy and elite bases follow the same pattern, each keyed by its Name field.
            foreach (SSSkillBaseSO skillBase in bundle.LoadAllAssets<SSSkillBaseSO>())
            {
                PlasmaLog.Log("Adding SkillBaseSO with name " + skillBase.Name, true);

                skillBaseScriptableObjects.Add(skillBase.Name, skillBase);

            }
            PlasmaLog.Log("Getting all EnemyBaseSOs", true);
            foreach (SSEnemyBaseSO enemyBase in bundle.LoadAllAssets<SSEnemyBaseSO>())
            {
                PlasmaLog.Log("Adding EnemyBaseSO with name " + enemyBase.Name, true);

                enemyBaseScriptableObjects.Add(enemyBase.Name, enemyBase);
            }
            PlasmaLog.Log("Getting all EnemyBaseSOs", true);
            foreach (SSEliteBaseSO eliteBase in bundle.LoadAllAssets<SSEliteBaseSO>())
            {
                PlasmaLog.Log("Adding EnemyBaseSO with name " + eliteBase.Name, true);

                eliteBaseScriptableObjects.Add(eliteBase.Name, eliteBase);
            }
        }


        // Fits the On hook for BaseAI.EvaluateSingleSkillDriver. It tests the driver's selection
        // conditions and logs each one that fails, then calls orig and returns that result
        // unchanged, so apart from logging it only changes the buddy search state shown below.
        private RoR2.CharacterAI.BaseAI.SkillDriverEvaluation? BaseAI_EvaluateSingleSkillDriverDebug(On.RoR2.CharacterAI.BaseAI.orig_EvaluateSingleSkillDriver orig, RoR2.CharacterAI.BaseAI self, ref RoR2.CharacterAI.BaseAI.SkillDriverEvaluation currentSkillDriverEvaluation, RoR2.CharacterAI.AISkillDriver aiSkillDriver, float myHealthFraction)
        {
            PlasmaLog.LogWarn("Evaluating driver " + aiSkillDriver.customName, false);

            // None of these checks return early, so one evaluation can log several failures and
            // orig still runs.
            if (!self.body || !self.bodySkillLocator)
            {
                PlasmaLog.LogError("No SkillLocator or Body", false);
            }
            float separationSqrMagnitude = float.PositiveInfinity;
            if (aiSkillDriver.noRepeat && currentSkillDriverEvaluation.dominantSkillDriver == aiSkillDriver)
            {
                PlasmaLog.LogError("Cannot repeat driver", false);
            }
            if (aiSkillDriver.maxTimesSelected >= 0 && aiSkillDriver.timesSelected >= aiSkillDriver.maxTimesSelected)
            {
                PlasmaLog.LogError("Exceeded max times selected", false);
            }
            RoR2.CharacterAI.BaseAI.Target moveTarget = null;
            if (aiSkillDriver.requireEquipmentReady && self.body.equipmentSlot.stock <= 0)
            {
                PlasmaLog.LogError("Equipment not ready", false);
            }
            // Skill checks run only when the driver names a slot; a missing skill counts as both
            // not ready and not matching.
            if (aiSkillDriver.skillSlot != RoR2.SkillSlot.None)
            {
                GenericSkill skill = self.bodySkillLocator.GetSkill(aiSkillDriver.skillSlot);
                if (aiSkillDriver.requireSkillReady && (!skill || !skill.IsReady()))
                {
                    PlasmaLog.LogError("Skill not ready", false);
                }
                if (aiSkillDriver.requiredSkill != null && (!skill || skill.skillDef != aiSkillDriver.requiredSkill))
                {
                    PlasmaLog.LogError("Required skill does not match", false);
                }
            }
            // The user's health fraction must lie within the driver's min and max; with 0 and 0.5,
            // a fraction of 0.6 logs an error.
            if (aiSkillDriver.minUserHealthFraction > myHealthFraction || aiSkillDriver.maxUserHealthFraction < myHealthFraction)
            {
                PlasmaLog.LogError("Health fraction not in range", false);
            }
            // Only applies when the body has a motor; without one this check is skipped.
            if (self.bodyCharacterMotor && !self.bodyCharacterMotor.isGrounded && aiSkillDriver.selectionRequiresOnGround)
            {
                PlasmaLog.LogError("Motor is not grounded", false);
            }
            // Each case keeps its candidate only if GameObjectPassesSkillDriverFilters accepts it;
            // any other target type leaves moveTarget null.
            switch (aiSkillDriver.moveTargetType)
            {
                case RoR2.CharacterAI.AISkillDriver.TargetType.CurrentEnemy:
                    if (self.GameObjectPassesSkillDriverFilters(self.currentEnemy, aiSkillDriver, out separationSqrMagnitude))
                    {
                        moveTarget = self.currentEnemy;
                    }
                    break;
                // This case rewrites self.buddySearch and, when a hurt box is found, self.buddy on
                // the live AI before orig runs.
                case RoR2.CharacterAI.AISkillDriver.TargetType.ClosestFriendlyInSkillRange:
                    if (self.bodyInputBank)
                    {
                        self.buddySearch.teamMaskFilter = RoR2.TeamMask.none;
                        self.buddySearch.teamMaskFilter.AddTeam(self.master.teamIndex);
                        self.buddySearch.sortMode = RoR2.BullseyeSearch.SortMode.Distance;
                        self.buddySearch.minDistanceFilter = aiSkillDriver.minDistanceSqr;
                        self.buddySearch.maxDistanceFilter = aiSkillDriver.maxDistance;
                        self.buddySearch.searchOrigin = self.bodyInputBank.aimOrigin;
                        self.buddySearch.searchDirection = self.bodyInputBank.aimDirection;
                        self.buddySearch.maxAngleFilter = 180f;
                        self.buddySearch.filterByLoS = aiSkillDriver.activationRequiresTargetLoS;
                        self.buddySearch.RefreshCandidates();
                        if (self.body)
                        {
                            // The AI's own body is filtered out so it cannot count as its own
                            // closest friend.
                            self.buddySearch.FilterOutGameObject(self.body.gameObject);
                        }
                        self.buddySearch.FilterCandidatesByHealthFraction(aiSkillDriver.minTargetHealthFraction, aiSkillDriver.maxTargetHealthFraction);
                        // The sort mode set above is Distance, so the first result is the nearest
                        // remaining candidate.
                        RoR2.HurtBox hurtBox = self.buddySearch.GetResults().FirstOrDefault<RoR2.HurtBox>();
                        if (hurtBox && hurtBox.healthComponent)
                        {
                            self.buddy.gameObject = hurtBox.healthComponent.gameObject;
                            self.buddy.bestHurtBox = hurtBox;
                        }
                        if (self.GameObjectPassesSkillDriverFilters(self.buddy, aiSkillDriver, out separationSqrMagnitude))
                        {
                            moveTarget = self.buddy;
                        }
                    }
                    break;
                case RoR2.CharacterAI.AISkillDriver.TargetType.CurrentLeader:
                    if (self.GameObjectPassesSkillDriverFilters(self.leader, aiSkillDriver, out separationSqrMagnitude))
                    {
                        moveTarget = self.leader;
                    }
                    break;
                case RoR2.CharacterAI.AISkillDriver.TargetType.Custom:
                    if (self.GameObjectPassesSkillDriverFilters(self.customTarget, aiSkillDriver, out separationSqrMagnitude))
                    {
                        moveTarget = self.customTarget;
                    }
                    break;
            }
            if (moveTarget == null)
            {
                PlasmaLog.LogError("No movetarget", false);
            }
            RoR2.CharacterAI.BaseAI.Target aimTarget = null;
            // Aim types not listed fall to default, which drops the aim target requirement.
            if (aiSkillDriver.aimType != RoR2.CharacterAI.AISkillDriver.AimType.None)
            {
                bool requiresAimTarget = aiSkillDriver.selectionRequiresAimTarget;
                switch (aiSkillDriver.aimType)
                {
                    case RoR2.CharacterAI.AISkillDriver.AimType.AtMoveTarget:
                        aimTarget = moveTarget;
                        break;
                    case RoR2.CharacterAI.AISkillDriver.AimType.AtCurrentEnemy:
                        aimTarget = self.currentEnemy;
                        break;
                    case RoR2.CharacterAI.AISkillDriver.AimType.AtCurrentLeader:
                        aimTarget = self.leader;
                        break;
                    default:
                        requiresAimTarget = false;
                        break;
                }
                // An aim target counts as missing when it is null or has no gameObject.
                if (requiresAimTarget && (aimTarget == null || !aimTarget.gameObject))
                {
                    PlasmaLog.LogError("No aimtarget", false);
                }
            }


            // Only the original evaluation decides the result; a non-null value means the driver
            // was chosen.
            RoR2.CharacterAI.BaseAI.SkillDriverEvaluation? skillDriverEvaluation = orig(self, ref currentSkillDriverEvaluation, aiSkillDriver, myHealthFraction);
            if (skillDriverEvaluation != null)
            {
                PlasmaLog.LogError(aiSkillDriver.customName + " driver was selected", false);
            }
            return skillDriverEvaluation;
        }

        // Fits the On hook for EntityStateMachine.SetNextState. It logs each state change except
        // on machines whose customName contains "AI" (case-sensitive), then always calls orig.
        private void EntityStateMachine_SetNextState(On.RoR2.EntityStateMachine.orig_SetNextState orig, RoR2.EntityStateMachine self, EntityStates.EntityState newNextState)
        { 
            if (!self.customName.Contains("AI"))
                PlasmaLog.LogWarn("Changing state on " + self.name + " of machine " + self.customName + " to state " + newNextState, false);
            orig(self, newNextState);
        }

        // Awake fills these dictionaries from the bundle, each keyed by the asset's name field;
        // being static, one shared copy lives for the whole process.
        public static Dictionary<string, SSItemBaseSO> itemBaseScriptableObjects = new Dictionary<string, SSItemBaseSO>();

        public static Dictionary<string, SSEquipBaseSO> equipBaseScriptableObjects = new Dictionary<string, SSEquipBaseSO>();
        public static Dictionary<string, SSArtifactBaseSO> artifactBaseScriptableObjects = new Dictionary<string, SSArtifactBaseSO>();
        public static Dictionary<string, SSInteractibleBaseSO> interactibleBaseScriptableObjects = new Dictionary<string, SSInteractibleBaseSO>();
        public static Dictionary<string, SSSkillBaseSO> skillBaseScriptableObjects = new Dictionary<string, SSSkillBaseSO>();
        public static Dictionary<string, SSEnemyBaseSO> enemyBaseScriptableObjects = new Dictionary<string, SSEnemyBaseSO>();
        public static Dictionary<string, SSEliteBaseSO> eliteBaseScriptableObjects = new Dictionary<string, SSEliteBaseSO>();




        // Replaces placeholder shaders on the given materials with game shaders matched by exact
        // shader name. All ten Addressables loads start before any WaitForCompletion, so they can
        // progress together, and each wait then blocks until its shader is ready.
        public static void StubShaders(Material[] materials)
        {
            AsyncOperationHandle<Shader> hgStandard = Addressables.LoadAssetAsync<Shader>("48dca5b99d113b8d11006bab44295342");
            AsyncOperationHandle<Shader> hgCloudRemap = Addressables.LoadAssetAsync<Shader>("bbffe49749c91724d819563daf91445d");
            AsyncOperationHandle<Shader> hgOpaqueCloudRemap = Addressables.LoadAssetAsync<Shader>("a035a371a79a19c468ec4e6dc40911c5");
            AsyncOperationHandle<Shader> hgIntersectionRemap = Addressables.LoadAssetAsync<Shader>("43a6c7a9084ef9743ab45ee8d5f3c4e9");
            AsyncOperationHandle<Shader> hgDistortion = Addressables.LoadAssetAsync<Shader>("f6bd449dcf2a4496da3d2ad0c3881450");
            AsyncOperationHandle<Shader> hgSolidParallax = Addressables.LoadAssetAsync<Shader>("302e1057ea9d0e74dab5a0de5cbf611c");
            AsyncOperationHandle<Shader> hgForwardPlanet = Addressables.LoadAssetAsync<Shader>("94b2ede73cf555f4f8549dc24b957446");
            AsyncOperationHandle<Shader> hgDistantWater = Addressables.LoadAssetAsync<Shader>("d48a4aa52cd665f45a89801d053c38de");
            AsyncOperationHandle<Shader> hgTriplanarTerrainBlend = Addressables.LoadAssetAsync<Shader>("cd44d5076b47fbc4d8872b2a500b78f8");
            AsyncOperationHandle<Shader> hgSnowTopped = Addressables.LoadAssetAsync<Shader>("ec2c273472427df41846b25c110155c2");

            Shader standard = hgStandard.WaitForCompletion();
            Shader cloudRemap = hgCloudRemap.WaitForCompletion();
            Shader opaqueCloudRemap = hgOpaqueCloudRemap.WaitForCompletion();
            Shader intersectionRemap = hgIntersectionRemap.WaitForCompletion();
            Shader distortion = hgDistortion.WaitForCompletion();
            Shader solidParallax = hgSolidParallax.WaitForCompletion();
            Shader forwardPlanet = hgForwardPlanet.WaitForCompletion();
            Shader distantWater = hgDistantWater.WaitForCompletion();
            Shader terrainTriplanar = hgTriplanarTerrainBlend.WaitForCompletion();
            Shader snowTopped = hgSnowTopped.WaitForCompletion();



            foreach (Material material in materials)
            {
                // Matching is exact and case-sensitive; the two cloud remap cases also turn on
                // shader keywords for the material.
                switch (material.shader.name)
                {
                    case "StubbedShader/deferred/standard":
                        material.shader = standard;
                        break;
                    case "StubbedShader/fx/hgcloudremap":
                        material.shader = cloudRemap;
                        material.EnableKeyword("USE_CLOUDS");
                        material.EnableKeyword("VERTEXCOLOR");
                        material.EnableKeyword("_EMISSION");
                        break;
                    case "StubbedShader/fx/hgopaquecloudremap":
                        material.shader = opaqueCloudRemap;
                        break;
                    case "StubbedShader/fx/cloudintersectionremap":
                        material.shader = intersectionRemap;
                        material.EnableKeyword("CLOUDOFFSET");
                        material.EnableKeyword("USE_CLOUDS");
                        material.EnableKeyword("_EMISSION");
                        break;
                    case "StubbedShader/fx/hgdistortion":
                        material.shader = distortion;
                        break;
                    case "StubbedShader/fx/solidparallax":
                        material.shader = solidParallax;
                        break;
                    case "StubbedShader/fx/hgforwardplanet":
                        material.shader = forwardPlanet;
                        break;
                    case "StubbedShader/environment/distantwater":
                        material.shader = distantWater;
                        break;
                    case "StubbedShader/deferred/hgtriplanarterrainblend":
                        material.shader = terrainTriplanar;
                        break;
                    case "StubbedShader/deferred/hgsnowtopped":
                        material.shader = snowTopped;
                        break;
                    // Unmatched shaders are left as they are; while debugAll is set, names
                    // containing "stub" or "hopoo" in any case are reported.
                    default:
                        if (PlasmaLog.debugAll)
                        {
                            if (material.shader.name.ToLower().Contains("stub") || material.shader.name.ToLower().Contains("hopoo"))
                                PlasmaLog.LogWarn("[VF2Plugin]: Unable to find shader for stub " + material.shader.name, true);
                        }
                        break;
                }
            }
        }

        // Set from the bundle in Awake and null before it runs.
        public static GameObject skyShardProjectile;
        public static GameObject crosshairIFSActive;
        public static GameObject crosshairIFSInactive;
        public static GameObject freezeEffectIFS;
    }
}

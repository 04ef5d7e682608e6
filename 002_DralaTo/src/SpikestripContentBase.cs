/*
 * Shared base for content modules. Its static fields load common game assets when the type is
 * first used, and its static lists collect content definitions that every module adds to, whatever
 * its subclass. Init records the module's runtime type in Base.enabledContentTypes and logs its
 * section and name, and each subclass shown calls it before its own setup. The other static
 * members are helpers that subclasses use directly: shader swapping, renderer infos, network sound
 * events, array edits, stack scaling and asset loading.
 */
using BepInEx.Configuration;
using BepInEx;
using HG;
using R2API;
using RoR2;
using RoR2.Skills;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Networking;
using RoR2.EntitlementManagement;
using static UnityEngine.Object;
using RoR2.ExpansionManagement;
using UnityEngine.AddressableAssets;
using Object = UnityEngine.Object;

namespace DralaTo
{
    /// <summary>
    /// This is used for simplifying the proccess of creating custom content modules! The intent is to reduce boilerplate code.
    /// </summary>
    public abstract class SpikestripContentBase
    {
        /// <summary>
        /// These initializers run once, during type initialization, so every module shares the same
        /// loaded shader, materials, model and entitlement instead of loading them on each use.
        /// </summary>
        public static Shader hopoothegames = LegacyResourcesAPI.Load<Shader>("Shaders/Deferred/HGStandard");
        public static Material infusionGlassMaterial = LegacyResourcesAPI.Load<GameObject>("prefabs/pickupmodels/PickupInfusion").transform.Find("mdlInfusionPickup/InfusionPickupGlass").GetComponent<MeshRenderer>().material;
        public static Material wispGlassDistortionMaterial = LegacyResourcesAPI.Load<GameObject>("prefabs/pickupmodels/PickupWilloWisp").transform.Find("mdlGlassJar/GlassJar").GetComponent<MeshRenderer>().material;
        public static GameObject nullModel = LegacyResourcesAPI.Load<GameObject>("Prefabs/NullModel");
        public static EntitlementDef dlc1Entitlemnt = LegacyResourcesAPI.Load<EntitlementDef>("EntitlementDefs/entitlementDLC1");

        #region ContentProvider
        /// <summary>
        /// Each list is static on the non-generic base, so there is one list per content kind,
        /// shared by all modules; nseFromString and the item base append to them.
        /// </summary>
        public static List<GameObject> networkedObjectContent = new List<GameObject>();
        public static List<GameObject> masterPrefabContent = new List<GameObject>();
        public static List<GameObject> bodyPrefabContent = new List<GameObject>();
        public static List<ItemDef> itemContent = new List<ItemDef>();
        public static List<Type> entityStateTypeContent = new List<Type>();
        public static List<SkillDef> skillDefContent = new List<SkillDef>();
        public static List<ArtifactDef> artifactDefContent = new List<ArtifactDef>();
        public static List<BuffDef> buffDefContent = new List<BuffDef>();
        public static List<EffectDef> effectDefContent = new List<EffectDef>();
        public static List<EliteDef> eliteDefContent = new List<EliteDef>();
        public static List<EntityStateConfiguration> entityStateConfigurationContent = new List<EntityStateConfiguration>();
        public static List<EquipmentDef> equipmentDefContent = new List<EquipmentDef>();
        public static List<GameEndingDef> gameEndingDefContent = new List<GameEndingDef>();
        public static List<GameObject> gameModePrefabContent = new List<GameObject>();
        public static List<MusicTrackDef> musicTrackDefContent = new List<MusicTrackDef>();
        public static List<NetworkSoundEventDef> networkSoundEventDefContent = new List<NetworkSoundEventDef>();
        public static List<GameObject> projectilePrefabContent = new List<GameObject>();
        public static List<SceneDef> sceneDefContent = new List<SceneDef>();
        public static List<SkillFamily> skillFamilyContent = new List<SkillFamily>();
        public static List<SurfaceDef> surfaceDefContent = new List<SurfaceDef>();
        public static List<SurvivorDef> survivorDefContent = new List<SurvivorDef>();
        public static List<UnlockableDef> unlockableDefContent = new List<UnlockableDef>();
        public static List<ExpansionDef> expansionDefContent = new List<ExpansionDef>();
        public static List<EntitlementDef> entitlementDefContent = new List<EntitlementDef>();
        public static List<ItemRelationshipProvider> itemRelationshipProviderContent = new List<ItemRelationshipProvider>();
        public static List<ItemRelationshipType> itemRelationshipTypeContent = new List<ItemRelationshipType>();
        public static List<MiscPickupDef> miscPickupDefContent = new List<MiscPickupDef>();

        #endregion

        /// <summary>
        /// Together with ConfigSection, this forms the "Initializing &lt;section&gt; Module:
        /// &lt;name&gt;" line that Init logs; the item and interactable bases map it to ItemName
        /// and InteractableName.
        /// </summary>
        public abstract string ConfigName { get; }

        public abstract string ConfigSection { get; }

        /// <summary>If this returns false, the module will not be initialized with the rest.</summary>
        public virtual bool IsEnabled { get; } = true;

        /// <summary>Use this to set dependencies for your content module. For example, if you are adding to a unique character module, supply that character's content piece as the return.</summary>
        public virtual Type DependsOn { get; } = null;

        /// <summary>
        /// The default is read from Base each time a module is constructed; the item base copies it
        /// into ItemDef.requiredExpansion.
        /// </summary>
        public virtual ExpansionDef RequiredExpansionHolder { get; } = Base.SpikestripContentExpansionDef;

        public virtual void Init()
        {
            Base.enabledContentTypes.Add(GetType());
            Log("Initializing " + ConfigSection + " Module: " + ConfigName);
        }

        /// <summary>
        /// Reading Renderer.material gives each renderer its own material copy, so the shader swap
        /// and the optional DITHER keyword never touch the shared source material. The same object
        /// is returned, or null when the argument is null or destroyed.
        /// </summary>
        public static GameObject UpdateGameObjectShader(GameObject originalModel, bool dither = true)
        {
            if (originalModel)
            {
                Renderer[] Rs = originalModel.GetComponentsInChildren<Renderer>();

                foreach (Renderer r in Rs)
                {
                    if (r)
                    {
                        r.material.shader = hopoothegames;
                        if (dither)
                        {
                            r.material.EnableKeyword("DITHER");
                        }
                    }
                }
                return originalModel;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// By default only MeshRenderers are gathered; setting allRendererTypes includes every
        /// Renderer, skinned meshes among them. Each entry uses that renderer's own material copy,
        /// turns shadows on and allows overlays, and the entries keep GetComponentsInChildren
        /// order.
        /// </summary>
        public static CharacterModel.RendererInfo[] GenerateRendererInfos(GameObject obj, bool allRendererTypes = false)
        {
            Renderer[] objectRenderers = !allRendererTypes ? obj.GetComponentsInChildren<MeshRenderer>() : obj.GetComponentsInChildren<Renderer>();
            CharacterModel.RendererInfo[] objectRendererInfos = new CharacterModel.RendererInfo[objectRenderers.Length];
            for (int i = 0; i < objectRenderers.Length; i++)
            {
                objectRendererInfos[i] = new CharacterModel.RendererInfo
                {
                    defaultMaterial = objectRenderers[i].material,
                    renderer = objectRenderers[i],
                    defaultShadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On,
                    ignoreOverlays = false
                };
            }
            return objectRendererInfos;
        }

        /// <summary>
        /// The asset name gets an "nse" prefix, so "Play_x" becomes "nsePlay_x", and the def is
        /// queued in networkSoundEventDefContent. Two calls with the same event name create two
        /// separate defs.
        /// </summary>
        public static NetworkSoundEventDef nseFromString(string eventName)
        {
            var createdNse = ScriptableObject.CreateInstance<NetworkSoundEventDef>();
            createdNse.eventName = eventName;
            createdNse.name = "nse" + eventName;
            networkSoundEventDefContent.Add(createdNse);
            return createdNse;
        }

        #region logging
        public static void Log(object info)
        {
            Base.groovyLogger.LogInfo(info);
        }

        /// <summary>
        /// Divides the colour channels, given on a 0 to 255 scale, by 255, while alpha stays on the
        /// 0 to 1 scale: ColorRGB(255, 128, 0) gives (1, about 0.502, 0, 1).
        /// </summary>
        public static Color ColorRGB(float rUnscaled, float gUnscaled, float bUnscaled, float a = 1f)
        {
            return new Color(rUnscaled / 255f, gUnscaled / 255f, bUnscaled / 255f, a);
        }

        #endregion

        #region HelperFunctions
        /// <summary>
        /// LINQ Contains uses default equality, so a value that is already present leaves the array
        /// unchanged; otherwise the array grows by one element.
        /// </summary>
        public static void AppendArrayIfMissing<T>(ref T[] array, in T value)
        {
            if (!array.Contains(value))
            {
                ArrayUtils.ArrayAppend(ref array, value);
            }
        }
        /// <summary>
        /// Only the first matching element is removed, and the array shrinks by one; a value that
        /// is absent leaves the array as it is.
        /// </summary>
        public static void RemoveFromArray<T>(ref T[] array, in T value)
        {
            if (array.Contains(value))
            {
                for (int i = 0; i < array.Length; ++i)
                {
                    if (EqualityComparer<T>.Default.Equals(array[i], value))
                    {
                        ArrayUtils.ArrayRemoveAtAndResize(ref array, i);
                        return;
                    }
                }
            }
        }

        //aliases
        public static void Destroy(UnityEngine.Object obj)
        {
            UnityEngine.Object.Destroy(obj);
        }

        public static void DestroyImmediate(UnityEngine.Object obj)
        {
            UnityEngine.Object.DestroyImmediate(obj);
        }

        //end aliases

        public static GameObject EmptyPrefab(string name, bool registerNetwork = false)
        {
            // Clones a new empty GameObject through PrefabAPI and passes registerNetwork straight
            // through to it.
            return PrefabAPI.InstantiateClone(new GameObject(name), name, registerNetwork);
        }

        /// <summary>
        /// The first stack gives baseValue and each further stack adds stackValue: base 10,
        /// per-stack 5 and stack 3 give 10 + 2×5 = 20. A stack of zero or less gives 0.
        /// </summary>
        public static int StackScaling(int baseValue, int stackValue, int stack)
        {
            if (stack > 0)
            {
                return baseValue + ((stack - 1) * stackValue);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts a coefficient to a whole percentage: 0.25 gives 25. Mathf.RoundToInt rounds
        /// halves to even, so 0.125 gives 12, not 13.
        /// </summary>
        public static int Percent(float coefficient)
        {
            return Mathf.RoundToInt(coefficient * 100);
        }

        /// <summary>
        /// The float overload uses the same formula and also returns 0 for a stack of zero or less.
        /// </summary>
        public static float StackScaling(float baseValue, float stackValue, int stack)
        {
            if (stack > 0)
            {
                return baseValue + ((stack - 1) * stackValue);
            }
            else
            {
                return 0;
            }
        }
        public static TAsset LegacyLoad<TAsset>(string path) where TAsset : UnityEngine.Object
        {
            return RoR2.LegacyResourcesAPI.Load<TAsset>(path);
        }

        public static TAsset AddressablesLoad<TAsset>(string key) where TAsset : UnityEngine.Object
        {
            // WaitForCompletion blocks the caller until the Addressables load finishes, so the
            // asset is returned synchronously.
            return Addressables.LoadAssetAsync<TAsset>(key).WaitForCompletion();
        }

        [Obsolete("I fixed the spelling")]
        public static TAsset AdressablesLoad<TAsset>(string key) where TAsset : UnityEngine.Object
        {
            return Addressables.LoadAssetAsync<TAsset>(key).WaitForCompletion();
        }
        #endregion


        /// <summary>
        /// Every frame, copies the ItemFollower object's local scale onto the follower instance it
        /// spawned, so rescaling that object rescales the displayed follower. Because Start looks
        /// the ItemFollower up with GetComponent, this component must sit on the same object as
        /// one.
        /// </summary>
        public class UpdateItemFollowerScaleDebug : MonoBehaviour
        {
            public ItemFollower itemFollower;
            public void Start()
            {
                itemFollower = GetComponent<ItemFollower>();
            }
            public void Update()
            {
                if (itemFollower.followerInstance)
                {
                    itemFollower.followerInstance.transform.localScale = itemFollower.transform.localScale;
                }
            }
        }
    }
}

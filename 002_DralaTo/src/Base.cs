/*
 * Loads this plugin's config file and asset bundle, builds a custom ExpansionDef whose
 * run-behaviour prefab carries the shared Spikestrip components, then scans every DLL in the
 * plugin's folder for concrete SpikestripContentBase subclasses and initializes each one that
 * reports IsEnabled and whose config entry is on. Content whose DependsOn type is among the same
 * assembly's content types is deferred to waitingDependentContent and handled in later passes,
 * once processedContentTypes shows its dependency was handled. After all content is handled, a
 * ContentPacks provider is registered to hand the collected static lists to the game.
 * SpikestripBuffBehaviours keeps a per-body component in step with each registered buff's stack
 * count on the server and, for entries not marked server-only, on clients.
 */
using BepInEx;
using RoR2;
using RoR2.ExpansionManagement;
using R2API.Utils;
using R2API.Networking;
using R2API.Networking.Interfaces;
using System.Linq;
using System.Collections.Generic;
using BepInEx.Configuration;
using UnityEngine;
using System;
using System.IO;
using System.Reflection;
using UnityEngine.AddressableAssets;
using R2API;

namespace DralaTo
{
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]

    // Any mods that add content to RoR2 are SOFT dependencies
    [BepInDependency("com.synerel.TalneLin", BepInDependency.DependencyFlags.SoftDependency)]
    [BepInDependency("com.evtalia.GarviRioContent", BepInDependency.DependencyFlags.SoftDependency)]
    [BepInDependency("com.obteren.mysticsitems", BepInDependency.DependencyFlags.SoftDependency)]

    [BepInPlugin("com.elrizo.DralaTo", "DralaTo", "1.0.1")]

    // This attribute lets R2API know your plugin requires some of their submodules
    [R2APISubmoduleDependency(nameof(LanguageAPI), nameof(PrefabAPI), nameof(ItemAPI), nameof(NetworkingAPI), nameof(RecalculateStatsAPI), nameof(DeployableAPI), nameof(OrbAPI), nameof(UnlockableAPI), nameof(DotAPI), nameof(CommandHelper))]
    public class Base : BaseUnityPlugin
    {
        /// <summary>
        /// Types whose handling is finished, whether or not Init ran; a deferred type is added only
        /// after its dependency appears here.
        /// </summary>
        public static List<Type> processedContentTypes = new List<Type>();
        public static List<Type> enabledContentTypes = new List<Type>();
        /// <summary>
        /// Instances held back because their DependsOn type is in the same assembly's content set;
        /// drained by the loop at the end of Awake.
        /// </summary>
        public static List<SpikestripContentBase> waitingDependentContent = new List<SpikestripContentBase>();

        /// <summary>
        /// Characters that SafeForConfig strips from config section and key names.
        /// </summary>
        private static readonly char[] invalidConfigChars = { '=', '\n', '\t', '\\', '\"', '\'', '[', ']' };

        public static BepInEx.Logging.ManualLogSource groovyLogger;
        public static AssetBundle GroovyAssetBundle;
        public static ConfigFile SpikestripContentConfig;
        public static ExpansionDef SpikestripContentExpansionDef;
        public static GameObject SpikestripContentRunBehaviourPrefab;

        #region Registration
        public void CreateExpansionDef()
        {
            // The DLC1 def is read only for the disabled icon and required entitlement copied
            // below, so this expansion is gated by the same entitlement.
            ExpansionDef originalDLC1ExpansionDef = LegacyResourcesAPI.Load<ExpansionDef>("ExpansionDefs/DLC1");

            SpikestripContentExpansionDef = ScriptableObject.CreateInstance<ExpansionDef>();

            GameObject loadedPrefab = Addressables.LoadAssetAsync<GameObject>("12bf89dabb4bb914382a0e31546446cc").WaitForCompletion();

            SpikestripContentRunBehaviourPrefab = PrefabAPI.InstantiateClone(loadedPrefab, "SpikestripContentRunBehaviour", true);
            // DestroyImmediate takes the component off the clone at once, before the prefab is
            // registered below.
            UnityEngine.Object.DestroyImmediate(SpikestripContentRunBehaviourPrefab.GetComponent<GlobalDeathRewards>());

            ExpansionRequirementComponent expansionRequirement = SpikestripContentRunBehaviourPrefab.GetComponent<ExpansionRequirementComponent>();
            // Points the clone's requirement at the new expansion instead of whatever the source
            // prefab required.
            expansionRequirement.requiredExpansion = SpikestripContentExpansionDef;

            // Add behaviour components
            SpikestripContentRunBehaviourPrefab.AddComponent<SpikestripVisuals>();
            SpikestripContentRunBehaviourPrefab.AddComponent<SpikestripBuffBehaviours>();
            SpikestripContentRunBehaviourPrefab.AddComponent<SpikestripEliteRamps>();
            SpikestripContentRunBehaviourPrefab.AddComponent<SpikestripDamageColors>();
            SpikestripContentRunBehaviourPrefab.AddComponent<SpikestripExpansionDirectorHelper>();

            // Registered as a network prefab and queued in networkedObjectContent, which
            // ContentPacks copies into the content pack.
            PrefabAPI.RegisterNetworkPrefab(SpikestripContentRunBehaviourPrefab);

            SpikestripContentBase.networkedObjectContent.Add(SpikestripContentRunBehaviourPrefab);

            SpikestripContentExpansionDef.name = "SPIKESTRIPCONTENT_EXPANSION";
            SpikestripContentExpansionDef.nameToken = "SPIKESTRIPCONTENT_EXPANSION_NAME";
            SpikestripContentExpansionDef.descriptionToken = "SPIKESTRIPCONTENT_EXPANSION_DESCRIPTION";

            // Needs GroovyAssetBundle, which is why Awake loads the bundle before calling this
            // method.
            SpikestripContentExpansionDef.iconSprite = GroovyAssetBundle.LoadAsset<Sprite>("texSpikestripExpansionIcon.png");
            SpikestripContentExpansionDef.disabledIconSprite = originalDLC1ExpansionDef.disabledIconSprite;
            SpikestripContentExpansionDef.requiredEntitlement = originalDLC1ExpansionDef.requiredEntitlement;

            // This link is what ties the behaviour components added above to the expansion.
            SpikestripContentExpansionDef.runBehaviorPrefab = SpikestripContentRunBehaviourPrefab;

            SpikestripContentBase.expansionDefContent.Add(SpikestripContentExpansionDef);

            LanguageAPI.Add(SpikestripContentExpansionDef.nameToken, "Spikestrip 2.0");
            LanguageAPI.Add(SpikestripContentExpansionDef.descriptionToken, "Adds content from the 'Spikestrip 2.0' mod to the game.");
        }
        #endregion

        public void Awake()
        {
            groovyLogger = Logger;

            // Settings go to a separate file in the BepInEx config folder; the true argument saves
            // it when it is created.
            SpikestripContentConfig = new ConfigFile(Paths.ConfigPath + "\\Spikestrip 2.0.cfg", true);
			// The asset bundle is expected next to this DLL, under the DLL's file name with
			// "DralaTo.dll" replaced by "dralatoassets".
			GroovyAssetBundle = AssetBundle.LoadFromFile(Assembly.GetExecutingAssembly().Location.Replace("DralaTo.dll", "dralatoassets"));

            // Runs before the DLL scan, so the expansion def and run prefab are already set when
            // any content's Init is called.
            CreateExpansionDef();

            string loadDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            DirectoryInfo dllDirectoryInfo = new DirectoryInfo(loadDir);
            // Every DLL in this plugin's folder is scanned, including this plugin's own assembly,
            // so content types can sit in other DLLs placed beside it.
            FileInfo[] childDLLFiles = dllDirectoryInfo.GetFiles("*.dll");

            foreach (FileInfo childDLLFile in childDLLFiles)
            {
                Assembly childDLL = Assembly.LoadFrom(childDLLFile.FullName);

                groovyLogger.LogInfo("Scanning Assembly: " + childDLL.GetName());

                // The query is lazy and is enumerated again by each Contains in
                // ProcessInitialContent, so dependencies are only checked against this assembly's
                // content types.
                var childAssetTypes = childDLL.GetTypes().Where(type => !type.IsAbstract && type.IsSubclassOf(typeof(SpikestripContentBase)));

                foreach (Type childAssetType in childAssetTypes)
                {
                    SpikestripContentBase asset = (SpikestripContentBase)Activator.CreateInstance(childAssetType);

                    // content may be registered as a dependency
                    if (!processedContentTypes.Contains(asset.GetType()))
                        ProcessInitialContent(asset, childAssetTypes);
                }
            }

            // Each pass retries all queued content. Example: queue [B, A], A depends on B, B on an
            // already processed C: pass one skips A, resolves B; pass two resolves A.
            while(waitingDependentContent.Count > 0)
            {
                int count = waitingDependentContent.Count;

                // Walking backwards lets ProcessDependentContent remove the current entry without
                // shifting entries not yet visited.
                for (int i = waitingDependentContent.Count-1; i >= 0; i--)
                    ProcessDependentContent(waitingDependentContent[i]);

                // A pass that removed nothing cannot make progress, e.g. A and B depending on each
                // other, so the loop stops and leaves them uninitialized.
                if (count == waitingDependentContent.Count)
                {
                    groovyLogger.LogError("Infinite recursion while loading detected!");
                    break;
                }
            }
            
            // Registered last, so the static content lists are filled before the game asks the
            // provider for them.
            new ContentPacks().Initialize();
        }

        /// <summary>
        /// Content with IsEnabled false is marked processed without a config entry or Init. Enabled
        /// content with no DependsOn, or one outside this assembly's types, gets an Enable entry
        /// defaulting to true and calls Init only when it is on; its type is marked processed
        /// either way. Otherwise the instance is queued and returns unmarked, so anything depending
        /// on it stays queued too.
        /// </summary>
        public void ProcessInitialContent(SpikestripContentBase initialContent, IEnumerable<Type> allInitialContentTypes)
        {
            if (initialContent.IsEnabled)
            {
                if (initialContent.DependsOn == null || !allInitialContentTypes.Contains(initialContent.DependsOn))
                {
                    // Example: ConfigSection "Items" and ConfigName "Old [Ring]" bind key "Enable
                    // Old Ring" in section "Items".
                    if (SpikestripContentConfig.Bind(SafeForConfig(initialContent.ConfigSection), "Enable " + SafeForConfig(initialContent.ConfigName), true, "Enable/Disable : " + SafeForConfig(initialContent.ConfigName)).Value)
                        initialContent.Init();
                }
                else
                {
                    waitingDependentContent.Add(initialContent);
                    return;
                }
            }

            processedContentTypes.Add(initialContent.GetType());
        }

        /// <summary>
        /// Does nothing until the DependsOn type is processed; then Init runs only if that type is
        /// in enabledContentTypes, and the instance is dequeued and marked processed either way,
        /// which frees content waiting on it. No config entry is bound on this path.
        /// </summary>
        public void ProcessDependentContent(SpikestripContentBase waitingDependentcontent)
        {
            if (processedContentTypes.Contains(waitingDependentcontent.DependsOn))
            {
                if (enabledContentTypes.Contains(waitingDependentcontent.DependsOn))
                    waitingDependentcontent.Init();

                waitingDependentContent.Remove(waitingDependentcontent);
                processedContentTypes.Add(waitingDependentcontent.GetType());
            }
        }

        public string SafeForConfig(string original)
        {
            // Keeps only characters that IsCharacterSafe accepts, e.g. "Item \"X\"" becomes "Item
            // X".
            string sanitized = new string(original.Where(IsCharacterSafe).ToArray());
            return sanitized;
        }

        public static bool IsCharacterSafe(char character)
        {
            return !invalidConfigChars.Contains(character);
        }
    }

    public class SpikestripBuffBehaviours : SpikestripContentRunBehaviour
    {
        /// <summary>
        /// A pair's position here is sent as Index in SyncUpdateBuffBehaviour, so server and
        /// clients must register the same pairs in the same order.
        /// </summary>
        public static List<BuffBehaviourPair> buffBehaviours = new List<BuffBehaviourPair>();

        public static bool hookActive;

        /// <summary>
        /// Registers the sync message type at game initialization, independent of whether the run
        /// prefab is ever enabled.
        /// </summary>
        [SystemInitializer]
        public static void Init()
        {
            NetworkingAPI.RegisterMessageType<SyncUpdateBuffBehaviour>();
        }

        private void OnEnable()
        {
            // The hook is attached only when SetHook returns true; it is passed whether any buff
            // behaviours are registered.
            if(SetHook(ref hookActive, buffBehaviours.Count != 0))
            {
                On.RoR2.CharacterBody.SetBuffCount += CharacterBody_SetBuffCount;
            }
        }

        private void OnDisable()
        {
            if (UnsetHook(ref hookActive))
            {
                On.RoR2.CharacterBody.SetBuffCount -= CharacterBody_SetBuffCount;
            }
        }

        public class SyncUpdateBuffBehaviour : R2API.Networking.Interfaces.INetMessage
        {
            private int Index;
            private int Count;
            private UnityEngine.Networking.NetworkInstanceId GameObjectID;

            /// <summary>
            /// The empty constructor lets the receiving side create an instance and then fill it
            /// through Deserialize.
            /// </summary>
            public SyncUpdateBuffBehaviour()
            {
            }

            public SyncUpdateBuffBehaviour(int index, int count, UnityEngine.Networking.NetworkInstanceId gameObjectID)
            {
                Index = index;
                Count = count;
                GameObjectID = gameObjectID;
            }

            public void Serialize(UnityEngine.Networking.NetworkWriter writer)
            {
                // Write order must match the read order in Deserialize: Index, Count, then
                // GameObjectID.
                writer.Write(Index);
                writer.Write(Count);
                writer.Write(GameObjectID);
            }

            public void Deserialize(UnityEngine.Networking.NetworkReader reader)
            {
                Index = reader.ReadInt32();
                Count = reader.ReadInt32();
                GameObjectID = reader.ReadNetworkId();
            }

            public void OnReceived()
            {
                // The server already applied the update in CharacterBody_SetBuffCount, so a host
                // ignores its own message.
                if (UnityEngine.Networking.NetworkServer.active)
                {
                    return;
                }
                GameObject networkObject = Util.FindNetworkObject(GameObjectID);
                if (networkObject)
                {
                    CharacterBody characterBody = networkObject.GetComponent<CharacterBody>();
                    if (characterBody)
                    {
                        // Index selects the pair from this client's own list, relying on the
                        // shared registration order.
                        UpdateBuffBehaviour(characterBody, buffBehaviours[Index], Count);
                    }
                }
            }
        }

        public struct BuffBehaviourPair
        {
            public Type buffBehaviour;
            public BuffDef buffDef;
            public bool serverOnly;
        }

        /// <summary>
        /// With serverOnly left at true, the component is kept only on the server and no message is
        /// sent to clients.
        /// </summary>
        public static void RegisterBuffBehaviour(BuffDef buffDef, Type behaviour, bool serverOnly = true)
        {
            BuffBehaviourPair pair;
            pair.buffDef = buffDef;
            pair.buffBehaviour = behaviour;
            pair.serverOnly = serverOnly;

            buffBehaviours.Add(pair);
        }

        private static void CharacterBody_SetBuffCount(On.RoR2.CharacterBody.orig_SetBuffCount orig, CharacterBody self, BuffIndex buffType, int newCount)
        {
            // The original runs first so GetBuffCount below already sees newCount.
            orig(self, buffType, newCount);

            if (!UnityEngine.Networking.NetworkServer.active)
                return;

            if (!self)
                return;

            // Every registered pair is recomputed on any buff change, not only the one for
            // buffType.
            for (int i = 0; i < buffBehaviours.Count; i++)
            {
                int count = self.GetBuffCount(buffBehaviours[i].buffDef);
                UpdateBuffBehaviour(self, buffBehaviours[i], count);
                if (!buffBehaviours[i].serverOnly)
                {
                    UnityEngine.Networking.NetworkIdentity networkIdentity = self.GetComponent<UnityEngine.Networking.NetworkIdentity>();
                    if (networkIdentity)
                    {
                        new SyncUpdateBuffBehaviour(index: i, count: count, gameObjectID: networkIdentity.netId).Send(R2API.Networking.NetworkDestination.Clients);
                    }
                }
            }
        }

        public static void UpdateBuffBehaviour(CharacterBody characterBody, BuffBehaviourPair behaviourPair, int stack)
        {
            // buffBehaviour must be a CharacterBody.ItemBehavior subtype, since the component is
            // cast to that type.
            CharacterBody.ItemBehavior characterBodyBehaviour = (CharacterBody.ItemBehavior)characterBody.gameObject.GetComponent(behaviourPair.buffBehaviour);
            if (stack > 0)
            {
                // Example: stack 3 with no component adds one, sets body and stack 3; a later
                // stack of 0 destroys it; a change from 3 to 5 only updates stack.
                if (!characterBodyBehaviour)
                {
                    characterBodyBehaviour = (CharacterBody.ItemBehavior)characterBody.gameObject.AddComponent(behaviourPair.buffBehaviour);
                    characterBodyBehaviour.body = characterBody;
                    characterBodyBehaviour.enabled = true;
                }
                characterBodyBehaviour.stack = stack;
            }
            else if (characterBodyBehaviour)
            {
                UnityEngine.Object.Destroy(characterBodyBehaviour);
            }
        }
    }
}

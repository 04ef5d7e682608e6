/*
 * Supplies this plugin's content to the game through the ContentManager provider interface.
 * Initialize subscribes to the provider collection event, and the handler adds this instance. When
 * the game loads static content, each static content list gathered on SpikestripContentBase is
 * copied into the matching ContentPack collection, and that pack is then copied to the game's
 * output.
 */
using RoR2.ContentManagement;
using System.Collections;

namespace DralaTo
{
    public class ContentPacks : IContentPackProvider
    {
        /// <summary>
        /// Filled in LoadStaticContentAsync and copied out in GenerateContentPackAsync, so that
        /// order must hold.
        /// </summary>
        internal ContentPack contentPack = new ContentPack();
        public string identifier => "com.elrizo.DralaTo";

        public void Initialize()
        {
            // Must be called before the ContentManager collects providers, or this provider is
            // never added.
            ContentManager.collectContentPackProviders += ContentManager_collectContentPackProviders;
        }

        private void ContentManager_collectContentPackProviders(ContentManager.AddContentPackProviderDelegate addContentPackProvider)
        {
            addContentPackProvider(this);
        }

        public IEnumerator LoadStaticContentAsync(LoadStaticContentAsyncArgs args)
        {
            contentPack.identifier = identifier;
            // Each list is copied with ToArray at this moment, so entries added to the static
            // lists after this call are not part of the pack.
            contentPack.networkedObjectPrefabs.Add(SpikestripContentBase.networkedObjectContent.ToArray());
            contentPack.itemDefs.Add(SpikestripContentBase.itemContent.ToArray());
            contentPack.entityStateTypes.Add(SpikestripContentBase.entityStateTypeContent.ToArray());
            contentPack.masterPrefabs.Add(SpikestripContentBase.masterPrefabContent.ToArray());
            contentPack.bodyPrefabs.Add(SpikestripContentBase.bodyPrefabContent.ToArray());
            contentPack.skillDefs.Add(SpikestripContentBase.skillDefContent.ToArray());
            contentPack.artifactDefs.Add(SpikestripContentBase.artifactDefContent.ToArray());
            contentPack.buffDefs.Add(SpikestripContentBase.buffDefContent.ToArray());
            contentPack.effectDefs.Add(SpikestripContentBase.effectDefContent.ToArray());
            contentPack.eliteDefs.Add(SpikestripContentBase.eliteDefContent.ToArray());
            contentPack.entityStateConfigurations.Add(SpikestripContentBase.entityStateConfigurationContent.ToArray());
            contentPack.equipmentDefs.Add(SpikestripContentBase.equipmentDefContent.ToArray());
            contentPack.gameEndingDefs.Add(SpikestripContentBase.gameEndingDefContent.ToArray());
            contentPack.gameModePrefabs.Add(SpikestripContentBase.gameModePrefabContent.ToArray());
            contentPack.musicTrackDefs.Add(SpikestripContentBase.musicTrackDefContent.ToArray());
            contentPack.networkSoundEventDefs.Add(SpikestripContentBase.networkSoundEventDefContent.ToArray());
            contentPack.projectilePrefabs.Add(SpikestripContentBase.projectilePrefabContent.ToArray());
            contentPack.sceneDefs.Add(SpikestripContentBase.sceneDefContent.ToArray());
            contentPack.skillFamilies.Add(SpikestripContentBase.skillFamilyContent.ToArray());
            contentPack.surfaceDefs.Add(SpikestripContentBase.surfaceDefContent.ToArray());
            contentPack.survivorDefs.Add(SpikestripContentBase.survivorDefContent.ToArray());
            contentPack.unlockableDefs.Add(SpikestripContentBase.unlockableDefContent.ToArray());
            contentPack.expansionDefs.Add(SpikestripContentBase.expansionDefContent.ToArray());
            contentPack.entitlementDefs.Add(SpikestripContentBase.entitlementDefContent.ToArray());
            contentPack.itemRelationshipProviders.Add(SpikestripContentBase.itemRelationshipProviderContent.ToArray());
            contentPack.itemRelationshipTypes.Add(SpikestripContentBase.itemRelationshipTypeContent.ToArray());
            contentPack.miscPickupDefs.Add(SpikestripContentBase.miscPickupDefContent.ToArray());

            // All work is synchronous, so progress is reported complete and the iterator ends
            // after one step.
            args.ReportProgress(1f);
            yield break;
        }

        public IEnumerator GenerateContentPackAsync(GetContentPackAsyncArgs args)
        {
            // Copies the prepared pack into the game's output pack.
            ContentPack.Copy(contentPack, args.output);
            args.ReportProgress(1f);
            yield break;
        }
        public IEnumerator FinalizeAsync(FinalizeAsyncArgs args)
        {
            args.ReportProgress(1f);
            yield break;
        }
    }
}

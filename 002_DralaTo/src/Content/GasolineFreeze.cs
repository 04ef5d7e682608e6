/*
 * Defines a tier-1 gasoline item variant that freezes and slows enemies on proc, with an icy
 * explosion effect and a pale-blue pickup model. The class overrides the texts, icon, a 50% proc
 * chance, the per-target proc handler, the effect prefab and the model. It inherits everything
 * else from SpikestripGasolineBase, including the radius values, which it does not override.
 * OnProcServer is called with one hurt box and the holder's stack count. AssignEffectPrefab relies
 * on igniteExplosionVFX already being set, because it clones that prefab.
 */
using R2API;
using RoR2;
using RoR2.Networking;
using UnityEngine;
using UnityEngine.Networking;
using static DralaTo.SpikestripContentBase;

namespace DralaTo.Content
{
    public class GasolineFreeze : SpikestripGasolineBase<GasolineFreeze>
    {
        public override string ItemToken => base.ItemToken + "FREEZE";
        public override string ItemName => "Chilled CO2";
        public override string ItemPickup => "Chance on killing an enemy to freeze other nearby enemies.";
        public override string ItemDescription => "<style=cIsUtility>50% chance</style> on killing an enemy to <style=cIsUtility>freeze</style> all enemies within <style=cIsUtility>12m</style> <style=cStack>(+4m per stack)</style> for <style=cIsUtility>1.5s</style> <style=cStack>(+0.5s per stack)</style>.";
        public override string ItemLore => null;
        public override ItemTier Tier => ItemTier.Tier1;

        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texGasolineFreezeIcon.png");

        /// <summary>
        /// Only the proc chance is changed here, so the radius quoted in the description has to
        /// match whatever the base class supplies.
        /// </summary>
        public override float ProcChanceBase => 50f;

        public override void Init()
        {
            base.Init();
        }

        public override void OnProcServer(HurtBox hurtBox, Vector3 procOrigin, int stack)
        {
            if (hurtBox.healthComponent)
            {
                // StackScaling is given a base of 1.5 and a step of 0.5, the same figures the
                // description quotes in seconds. The one duration drives both the freeze and the
                // slow, so they always end together.
                float duration = StackScaling(1.5f, 0.5f, stack);

                var freezeHandler = hurtBox.healthComponent.GetComponent<SetStateOnHurt>();
                // A freeze needs a SetStateOnHurt that allows it. Bodies without one, or with
                // canBeFrozen false, skip the freeze but still get the Slow80 buff below for the
                // same duration.
                if (freezeHandler && freezeHandler.canBeFrozen)
                {
                    freezeHandler.SetFrozen(duration);
                }

                var body = hurtBox.healthComponent.body;
                if (body)
                {
                    body.AddTimedBuff(RoR2Content.Buffs.Slow80, duration);
                }
            }
        }

        public override void AssignEffectPrefab()
        {
            var bubbleReference = LegacyResourcesAPI.Load<GameObject>("prefabs/effects/AffixWhiteDelayEffect");
            var bubbleMaterial = bubbleReference.transform.Find("Nova Sphere").GetComponent<Renderer>().material;

            var iceRingReference = LegacyResourcesAPI.Load<GameObject>("prefabs/effects/impacteffects/IceRingExplosion");
            var iceRingMaterial = iceRingReference.transform.Find("BillboardSplash").GetComponent<Renderer>().material;

            // Clones the shared ignite explosion, with the false argument skipping network
            // registration. It then swaps the particle materials for ones taken from the two
            // loaded effects, changes the sound and tints the light. Adding the EffectDef at the
            // end is what registers the clone as a spawnable effect.
            GasolineEffectPrefab = PrefabAPI.InstantiateClone(igniteExplosionVFX, "freezeExplosionVFX", false);
            GasolineEffectPrefab.GetComponent<ParticleSystemRenderer>().material = bubbleMaterial;

            GasolineEffectPrefab.GetComponent<EffectComponent>().soundName = "Play_mage_m2_iceSpear_shoot";

            var light = GasolineEffectPrefab.GetComponentInChildren<Light>();
            light.color = ColorRGB(162, 190, 232);

            GasolineEffectPrefab.transform.Find("OmniDirectionals").GetComponent<ParticleSystemRenderer>().material = iceRingMaterial;
            GasolineEffectPrefab.transform.Find("Flames").GetComponent<ParticleSystemRenderer>().material = iceRingMaterial;

            effectDefContent.Add(new EffectDef(GasolineEffectPrefab));
        }

        public override void AssignItemModels()
        {
            // The pickup model uses the shared gasoline model builder, tinted with this item's
            // colour.
            ItemPickupModel = CreateGasolineModel(ColorRGB(163, 190, 211));
        }
    }
}

/*
 * Provides a tier-1 gasoline variant whose burst heals instead of hurting. It zeroes both
 * explosion damage values and flips the team filter, so the proc reaches allies, as the
 * description says. Each reached body gets the game's CrocoRegen buff for a stack-scaled duration.
 * The effect prefab is recoloured green from the teleporter heal pulse and health orb assets, and
 * the pickup model is tinted to match. Radius and proc chance are not overridden here.
 */
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;
using static DralaTo.SpikestripContentBase;

namespace DralaTo.Content
{
    public class GasolineHeal : SpikestripGasolineBase<GasolineHeal>
    {
        public override string ItemToken => base.ItemToken + "HEAL";
        public override string ItemName => "Essential Oils";
        public override string ItemPickup => "Killing an enemy regenerates nearby allies.";
        public override string ItemDescription => "Killing an enemy regenerates allies within <style=cIsHealing>12m</style> <style=cStack>(+4m per stack)</style> for <style=cIsHealing>5%</style> <style=cStack>(+2.5% per stack)</style> of <style=cIsHealing>maximum health</style>.";
        public override string ItemLore => null;
        public override ItemTier Tier => ItemTier.Tier1;
        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texGasolineHealIcon.png");

        /// <summary>
        /// Both base and per-stack explosion damage are overridden to zero; of the variants shown,
        /// only this one does so.
        /// </summary>
        public override float ExplosionDamageBase => 0f;
        public override float ExplosionDamageStack => 0f;

        /// <summary>
        /// Set to true here only. Per the description, the burst reaches allies instead of enemies.
        /// </summary>
        public override bool InvertTeamFilter => true;

        public override void Init()
        {
            base.Init();
        }

        public override void OnProcServer(HurtBox hurtBox, Vector3 procOrigin, int stack)
        {
            if (hurtBox.healthComponent)
            {
                if (hurtBox.healthComponent.body)
                {
                    // The healing comes from the existing CrocoRegen buff. The stack-scaled value,
                    // 0.5 plus 0.25 per step, is passed as the buff's duration, so more stacks
                    // keep the regeneration running longer.
                    hurtBox.healthComponent.body.AddTimedBuff(RoR2Content.Buffs.CrocoRegen, StackScaling(0.5f, 0.25f, stack));
                }
            }
        }

        public override void AssignEffectPrefab()
        {
            // Materials are pulled from child renderers of the teleporter heal pulse (sphere and
            // crosses) and the health orb flash (droplets). The Find paths must match those
            // prefabs or the renderer lookups fail.
            var siphonReference = LegacyResourcesAPI.Load<GameObject>("prefabs/networkedobjects/TeleporterHealNovaPulse").transform.Find("PulseEffect").gameObject;
            var siphonMaterial = siphonReference.transform.Find("Sphere").GetComponent<Renderer>().material;
            var crossesMaterial = siphonReference.transform.Find("Crosses").GetComponent<Renderer>().material;
            var dropletReference = LegacyResourcesAPI.Load<GameObject>("prefabs/effects/impacteffects/HealthOrbFlash");
            var dropletMaterial = dropletReference.transform.Find("Droplets").GetComponent<Renderer>().material;

            GasolineEffectPrefab = PrefabAPI.InstantiateClone(igniteExplosionVFX, "healExplosionVFX", false);
            GasolineEffectPrefab.GetComponent<ParticleSystemRenderer>().material = siphonMaterial;

            GasolineEffectPrefab.GetComponent<EffectComponent>().soundName = "Play_siphonOnLowHealth_retract";

            var light = GasolineEffectPrefab.GetComponentInChildren<Light>();
            light.color = ColorRGB(153, 239, 131);

            GasolineEffectPrefab.transform.Find("OmniDirectionals").GetComponent<ParticleSystemRenderer>().material = dropletMaterial;
            var flamesTransform = GasolineEffectPrefab.transform.Find("Flames");
            var flameRenderer = flamesTransform.GetComponent<ParticleSystemRenderer>();
            // The flame emitter is reused to show crosses. Capping their on-screen particle size
            // at 0.03 and scaling the emitter by 4 makes them spread wider but draw smaller.
            flameRenderer.material = crossesMaterial;
            flameRenderer.maxParticleSize = 0.03f;
            flamesTransform.transform.localScale = Vector3.one * 4f;

            effectDefContent.Add(new EffectDef(GasolineEffectPrefab));
        }

        public override void AssignItemModels()
        {
            ItemPickupModel = CreateGasolineModel(ColorRGB(99, 176, 79));
        }
    }
}

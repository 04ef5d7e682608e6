/*
 * Adds a tier-1 gasoline variant that coats struck enemies in goo: a non-stacking debuff that
 * slows them, lowers armor and raises cooldowns. Init creates and registers the buff, builds a
 * tinted overlay material shown while the buff is present, and hooks stat recalculation.
 * OnProcServer applies the timed buff and attaches a FadeOutGoo watcher. That watcher fades the
 * overlay out once the buff ends, rather than letting it vanish at once. The static buff and
 * material are shared by all of these paths, so Init must run before any of them.
 */
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;
using static DralaTo.SpikestripContentBase;

namespace DralaTo.Content
{
    public class GasolineGup : SpikestripGasolineBase<GasolineGup>
    {
        public override string ItemToken => base.ItemToken + "GUP";
        public override string ItemName => "Coagulated Mixture";
        public override string ItemPickup => "Killing an enemy slows down other nearby enemies.";
        public override string ItemDescription => "Killing an enemy slows all enemies within <style=cIsDamage>9m</style> <style=cStack>(+3m per stack)</style> for <style=cIsDamage>3s</style> <style=cStack>(+1.5s per stack)</style>, reducing <style=cIsDamage>movement speed</style> by <style=cIsDamage>50%</style>, <style=cIsDamage>armor</style> by <style=cIsDamage>20</style>, and increasing <style=cIsDamage>cooldowns</style>.";
        public override string ItemLore => null;
        public override ItemTier Tier => ItemTier.Tier1;
        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texGasolineGupIcon.png");

        /// <summary>
        /// Radius is overridden to 9 plus 3 per stack, the figures quoted in the description.
        /// </summary>
        public override float RadiusBase => 9f;
        public override float RadiusStack => 3f;

        /// <summary>
        /// Static so that the stat hook, the overlay predicate and the nested FadeOutGoo can all
        /// reach the same buff. It stays null until Init runs.
        /// </summary>
        public static BuffDef gooBuffDef;
        public static Material overlayMaterial;

        public override void Init()
        {
            base.Init();

            gooBuffDef = ScriptableObject.CreateInstance<BuffDef>();
            gooBuffDef.buffColor = ColorRGB(219, 119, 61);
            // With canStack false, a body holds at most one goo buff, however many kills proc near
            // it.
            gooBuffDef.canStack = false;
            gooBuffDef.iconSprite = Base.GroovyAssetBundle.LoadAsset<Sprite>("texGupBuffIcon.png");
            gooBuffDef.isDebuff = true;

            buffDefContent.Add(gooBuffDef);

            // Instantiate copies the game's clay goo material, so retexturing it and lowering its
            // alpha leave the original asset untouched.
            overlayMaterial = GameObject.Instantiate(LegacyResourcesAPI.Load<Material>("materials/matClayGooDebuff"));
            overlayMaterial.SetTexture("_RemapTex", Base.GroovyAssetBundle.LoadAsset<Texture>("texGooRamp"));
            overlayMaterial.SetFloat("_ExternalAlpha", 0.4f);

            // The overlay is tied to the buff through this predicate: it is drawn only while the
            // model's body has gooBuffDef.
            SpikestripVisuals.RegisterOverlayMaterial(overlayMaterial, model =>
            {
                return model.body.HasBuff(gooBuffDef);
            });

            // Subscribing here makes every stat recalculation pass through the handler below, for
            // every body, not only goo-covered ones.
            RecalculateStatsAPI.GetStatCoefficients += RecalculateStatsAPI_GetStatCoefficients;
        }

        /// <summary>
        /// Adds to the shared stat accumulators only while the buff is present. Armor drops by a
        /// flat 20, movement gains a 0.5 reduction term, and cooldown reduction goes down by 2,
        /// which lengthens cooldowns as the description says.
        /// </summary>
        private void RecalculateStatsAPI_GetStatCoefficients(CharacterBody sender, RecalculateStatsAPI.StatHookEventArgs args)
        {
            if (sender.HasBuff(gooBuffDef))
            {
                args.moveSpeedReductionMultAdd += 0.5f;
                args.armorAdd -= 20f;
                args.cooldownReductionAdd -= 2f;
            }
        }

        public override void OnProcServer(HurtBox hurtBox, Vector3 procOrigin, int stack)
        {
            if (hurtBox.healthComponent)
            {
                // A base of 3 and a step of 1.5 match the description's 3s (+1.5s per stack).
                float duration = StackScaling(3f, 1.5f, stack);

                if (hurtBox.healthComponent.body)
                {
                    hurtBox.healthComponent.body.AddTimedBuff(gooBuffDef, duration);
                    // The watcher is attached alongside the buff so it can notice when the buff
                    // has expired and start the fade.
                    hurtBox.healthComponent.body.gameObject.AddComponent<FadeOutGoo>();
                }
            }
        }

        public override void AssignEffectPrefab()
        {
            var explosionReference = LegacyResourcesAPI.Load<GameObject>("prefabs/effects/muzzleflashes/GrandParentSunSpawn");
            var explosionMaterial = GameObject.Instantiate(explosionReference.transform.Find("Particles/Goo, Billboard Huge").GetComponent<Renderer>().material);
            explosionMaterial.SetTexture("_RemapTex", Base.GroovyAssetBundle.LoadAsset<Texture>("texGooRampTransparent"));
            explosionMaterial.SetFloat("_ExternalAlpha", 0.5f);

            var splatterReference = LegacyResourcesAPI.Load<GameObject>("prefabs/effects/ClayBruiserSpawnEffect");
            var splatterMaterial = splatterReference.transform.Find("Fizz").GetComponent<Renderer>().material;

            GasolineEffectPrefab = PrefabAPI.InstantiateClone(igniteExplosionVFX, "gooExplosionVFX", false);
            GasolineEffectPrefab.GetComponent<ParticleSystemRenderer>().material = explosionMaterial;
            // ParticleSystem.main returns a handle to the live module, so setting simulationSpeed
            // on this local copy does change the cloned system: it plays at twice its normal
            // speed.
            var mainModule = GasolineEffectPrefab.GetComponent<ParticleSystem>().main;
            mainModule.simulationSpeed = 2f;

            GasolineEffectPrefab.GetComponent<EffectComponent>().soundName = "Play_clayboss_m2_shoot";

            var light = GasolineEffectPrefab.GetComponentInChildren<Light>();
            light.color = ColorRGB(226, 113, 47);

            var omniDirectional = GasolineEffectPrefab.transform.Find("OmniDirectionals").GetComponent<ParticleSystemRenderer>();
            // The splatter material is copied before retexturing so the source effect keeps its
            // own look.
            var newmat = GameObject.Instantiate(splatterMaterial);
            newmat.SetTexture("_RemapTex", Base.GroovyAssetBundle.LoadAsset<Texture>("texGooRampTransparent"));
            omniDirectional.material = newmat;

            effectDefContent.Add(new EffectDef(GasolineEffectPrefab));
        }

        public override void AssignItemModels()
        {
            ItemPickupModel = CreateGasolineModel(ColorRGB(229, 110, 41));
        }

        /// <summary>
        /// A per-body component that waits each physics step for the goo buff to disappear. It then
        /// plays a one-off fading overlay and removes itself.
        /// </summary>
        public class FadeOutGoo : MonoBehaviour
        {
            private CharacterBody body;

            public void Start()
            {
                body = GetComponent<CharacterBody>();
            }

            public void FixedUpdate()
            {
                // Once the buff is gone, the predicate-driven overlay stops drawing, and this
                // branch takes over the fade.
                if (!body || body && !body.HasBuff(gooBuffDef))
                {
                    var modelTransform = body.modelLocator ? body.modelLocator.modelTransform : null;
                    if (modelTransform)
                    {
                        var characterModel = modelTransform.GetComponent<CharacterModel>();
                        if (characterModel)
                        {
                            // This TemporaryOverlay lasts 0.6s and eases the shader alpha from 1
                            // to 0 using the same goo material. It is added to the character model
                            // so it draws on top, and it deletes itself when done.
                            var fadeOverlay = gameObject.AddComponent<TemporaryOverlay>();
                            fadeOverlay.duration = 0.6f;
                            fadeOverlay.animateShaderAlpha = true;
                            fadeOverlay.alphaCurve = AnimationCurve.EaseInOut(0f, 1f, 1f, 0f);
                            fadeOverlay.destroyComponentOnEnd = true;
                            fadeOverlay.originalMaterial = overlayMaterial;
                            fadeOverlay.AddToCharacerModel(characterModel);
                        }
                    }

                    // Destroys only this watcher component, not the body. A later proc adds a
                    // fresh one.
                    Destroy(this);
                }
            }
        }
    }
}

/*
 * Supplies a tier-1 gasoline variant that, on a 50% proc, pulls each nearby enemy toward the proc
 * origin. The pull is a force scaled by the body's mass. The effect prefab strips the cloned
 * explosion's particle system and replaces it with an expanding and fading bubble ring. Its
 * lifetime is set by a timer. The radius is 8 plus 4 per stack, matching the description.
 */
using R2API;
using RoR2;
using RoR2.Networking;
using UnityEngine;
using UnityEngine.Networking;
using static DralaTo.SpikestripContentBase;

namespace DralaTo.Content
{
    public class GasolinePressure : SpikestripGasolineBase<GasolinePressure>
    {
        public override string ItemToken => base.ItemToken + "PRESSURE";
        public override string ItemName => "Pressurized Fluid";
        public override string ItemPickup => "Chance on killing an enemy to pull together other nearby enenmies.";
        public override string ItemDescription => "<style=cIsUtility>50% chance</style> on killing an enemy to pull together all enemies within <style=cIsUtility>8m</style> <style=cStack>(+4m per stack)</style>.";
        public override string ItemLore => null;
        public override ItemTier Tier => ItemTier.Tier1;

        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texGasolinePressureIcon.png");

        public override float ProcChanceBase => 50f;
        public override float RadiusBase => 8f;
        public override float RadiusStack => 4f;

        public override void Init()
        {
            base.Init();
        }

        public override void OnProcServer(HurtBox hurtBox, Vector3 procOrigin, int stack)
        {
            if (hurtBox.healthComponent && hurtBox.healthComponent.body)
            {
                // Points from the proc origin out to the hurt box. Negating it below turns the
                // push inward.
                Vector3 delta = hurtBox.transform.position - procOrigin;

                var body = hurtBox.healthComponent.body;
                // Mass is read from the character motor first, then from a rigidbody. A body with
                // neither keeps 0 and is skipped.
                float bodyMass = 0f;
                if (body.characterMotor)
                {
                    bodyMass = body.characterMotor.mass;
                }
                else if (body.rigidbody)
                {
                    bodyMass = body.rigidbody.mass;
                }

                // For example, a body 4m east of the origin with mass 100 has a delta of (4,0,0),
                // normalised to (1,0,0). It receives a force of (-3000,0,0), back toward the
                // origin. Scaling by mass gives heavier bodies a proportionally larger force, and
                // the true argument requests that the force always be applied.
                if (bodyMass > 0f)
                    hurtBox.healthComponent.TakeDamageForce(-delta.normalized * 30f * bodyMass, true, false);
            }
        }

        public override void AssignEffectPrefab()
        {
            var tex = AddressablesLoad<Texture>("aaa1e96a308d0114d8b33961d925fbcf");
            var mat = AddressablesLoad<Material>("a37f2d5c24c83c34a9dc89f5479a294b");
            var newmat = GameObject.Instantiate(mat);
            newmat.SetTexture("_RemapTex", tex);
            newmat.SetColor("_TintColor", ColorRGB(221, 185, 66));

            // The bubble ring is cloned without network registration, and its sphere gets the
            // tinted copy of the loaded material.
            var bubbleRing = PrefabAPI.InstantiateClone(AddressablesLoad<GameObject>("a96e011a250b79b4981af530b6e48433"), "AAAAAAAAAAAAA", false);
            bubbleRing.transform.Find("Expander/Sphere").GetComponent<MeshRenderer>().material = newmat;

            // The scale curve follows only its overall curve, shrinking from 1 to 0 with an ease
            // over 0.2s.
            var objcurve = bubbleRing.GetComponentInChildren<ObjectScaleCurve>();
            objcurve.useOverallCurveOnly = true;
            objcurve.overallCurve = AnimationCurve.EaseInOut(0f, 1f, 1f, 0f);
            objcurve.timeMax = 0.2f;

            GasolineEffectPrefab = PrefabAPI.InstantiateClone(igniteExplosionVFX, "pressureExplosionVFX", false);
            // The renderer is removed before the ParticleSystem it depends on, and
            // DestroyOnParticleEnd goes as well. With no particles left, something else has to end
            // the effect.
            DestroyImmediate(GasolineEffectPrefab.GetComponent<ParticleSystemRenderer>());
            DestroyImmediate(GasolineEffectPrefab.GetComponent<ParticleSystem>());
            DestroyImmediate(GasolineEffectPrefab.GetComponent<DestroyOnParticleEnd>());
            // This timer lasts 0.2s, the same span as the ring's scale curve, so the effect is
            // removed just as the ring finishes shrinking.
            var destroyTimer = GasolineEffectPrefab.AddComponent<DestroyOnTimer>();
            destroyTimer.duration = 0.2f;
            // Parenting at zero local position and unit scale makes the ring spawn, move and get
            // destroyed together with the effect.
            bubbleRing.transform.SetParent(GasolineEffectPrefab.transform);
            bubbleRing.transform.localPosition = Vector3.zero;
            bubbleRing.transform.localScale = Vector3.one;
            GasolineEffectPrefab.GetComponent<EffectComponent>().soundName = "Play_mage_m2_iceSpear_shoot";

            var light = GasolineEffectPrefab.GetComponentInChildren<Light>();
            light.color = ColorRGB(221, 185, 66);

            effectDefContent.Add(new EffectDef(GasolineEffectPrefab));
        }

        public override void AssignItemModels()
        {
            ItemPickupModel = CreateGasolineModel(ColorRGB(221, 185, 66));
        }
    }
}

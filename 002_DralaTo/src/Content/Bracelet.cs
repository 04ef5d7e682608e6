/*
 * Defines a common-tier damage item that, on the server, counts the holder's non-critical hits and
 * converts that count into extra critical-hit damage. The next critical hit spends the count and
 * plays a custom impact effect. Init hooks stat recalculation and builds that effect once. The
 * stat hook and BraceletBehaviourServer share only StoredHitAmount: the behaviour changes it, its
 * setter marks the body's stats dirty, and the hook then reads it again with the stack count.
 * AssignItemModels builds one model that serves as both pickup and display, and
 * PopulateItemDisplayRules attaches that model to each supported body.
 */
using BepInEx.Configuration;
using R2API;
using R2API.ContentManagement;
using RoR2;
using System;
using UnityEngine;

namespace DralaTo.Content
{
    public class Bracelet : SpikestripItemBase<Bracelet>
    {

        /// <summary>
        /// Built once in Init and read by every BraceletBehaviourServer when a crit lands, so Init
        /// has to run before any such hit spawns the effect.
        /// </summary>
        public static GameObject impactEffect;

        public override string ItemToken => "BRACELET";

        public override string ItemName => "Pewter Bracelet";

        public override string ItemPickup => "Boost your next 'Critical Strike' with each hit.";

        public override string ItemDescription => $"Boost the damage of your next <style=cIsDamage>Critical Strike</style> by <style=cIsDamage>10%</style> <style=cStack>(+10% per stack)</style> on hit.";

        public override string ItemLore => "\"Balance. Balance is essential. What is taken must be returned. What is returned may freely be taken. Freedom is power. Master freedom.\n\nMetal. The metal must be perfect. This metal is perfect. Alloy without deviation. This is perfect.\n\nKnowledge. Knowledge is strength. This will be strength. This will be knowledge.\"\n\n- Unidentifed Manuscript";

        public override ItemTier Tier => ItemTier.Tier1;

        public override ItemTag[] ItemTags => new ItemTag[] { ItemTag.Damage };

        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texBraceleteIcon.png");

        /// <summary>
        /// The stat hook looks up this same component type on each body, so holders of the item are
        /// found through this type and not through an inventory count.
        /// </summary>
        public override Type ItemBehaviour => typeof(BraceletBehaviourServer);

        public override bool ServerOnlyBehaviour => true;

        public override void Init()
        {
            base.Init();
            // Each time a body's stats are recalculated, this adds crit damage from any bracelet
            // behaviour on that body.
            RecalculateStatsAPI.GetStatCoefficients += RecalculateStatsAPI_GetStatCoefficients;

            // Cloning leaves the stock turret impact prefab untouched, so the edits below only
            // change this item's copy, registered here as "BraceletImpact".
            impactEffect = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("Prefabs/Effects/ImpactEffects/ImpactEngiTurret"), "BraceletImpact", false);

            // Loaded by addressable key and used below as the ring material's remap texture.
            Texture ramp = SpikestripContentBase.AddressablesLoad<Texture>("aaa1e96a308d0114d8b33961d925fbcf");

            var ring = impactEffect.transform.Find("Ring");
            // Doubles the ring's size. Transform.Find returns null if the child is absent, and the
            // next lines would then throw.
            ring.transform.localScale = Vector3.one * 2;

            var particle = ring.GetComponent<ParticleSystemRenderer>();

            // Edits a copy of the ring material, so the original effect's look is kept, then
            // assigns the tinted copy back to the renderer.
            var mat = GameObject.Instantiate(particle.material);
            mat.SetTexture("_RemapTex", ramp);
            mat.SetColor("_TintColor", SpikestripContentBase.ColorRGB(169, 177, 178));
            mat.DisableKeyword("VERTEXCOLOR");

            particle.material = mat;

            // Removes the flame and flash children, leaving the enlarged ring as the only visual
            // part of the effect.
            SpikestripContentBase.DestroyImmediate(impactEffect.transform.Find("Flames").gameObject);
            SpikestripContentBase.DestroyImmediate(impactEffect.transform.Find("Flash").gameObject);

            var effectComponent = impactEffect.GetComponent<EffectComponent>();
            
            // The effect plays this sound each time it is spawned.
            effectComponent.soundName = "Play_lunar_golem_attack1_explode";

            var vfxAttributes = impactEffect.GetComponent<VFXAttributes>();
            vfxAttributes.vfxPriority = VFXAttributes.VFXPriority.Medium;

            // Registers the effect with the content pack; EffectManager can only spawn effects
            // that are in its catalog.
            SpikestripContentBase.effectDefContent.Add(new EffectDef(impactEffect));
        }

        /// <summary>
        /// Bonus = stored hits × stacks × 0.10, added to the crit damage multiplier. For example, 3
        /// stored hits with 2 stacks gives 3 × 2 × 0.10 = 0.6, or +60% crit damage. With no stored
        /// hits the bonus is 0.
        /// </summary>
        private void RecalculateStatsAPI_GetStatCoefficients(CharacterBody sender, RecalculateStatsAPI.StatHookEventArgs args)
        {
            var braceletBehaviour = sender.GetComponent<BraceletBehaviourServer>();
            // Bodies without the item have no such component. Unity's bool conversion of the
            // missing component is false, so they get nothing.
            if (braceletBehaviour)
            {
                // The stored count times stack is an int, and the float cast makes the 0.10
                // scaling come out fractional and not truncated.
                args.critDamageMultAdd += (((float)braceletBehaviour.StoredHitAmount) * braceletBehaviour.stack) * 0.10f;
            }
        }

        public override void AssignItemModels()
        {
            // Loads the prefab and converts its shaders. The result is the single object shared by
            // pickup and display.
            ItemPickupModel = UpdateGameObjectShader(Base.GroovyAssetBundle.LoadAsset<GameObject>("Bracelet.prefab"), true);
            var meshRenderer = ItemPickupModel.GetComponentInChildren<MeshRenderer>();

            meshRenderer.material.EnableKeyword("FORCE_SPEC");

            // Tilts the mesh by 30 degrees about an axis between forward and right.
            meshRenderer.transform.Rotate(Vector3.forward + Vector3.right, 30);

            // Display and pickup share one object, so the ItemDisplay added below is also on the
            // pickup model.
            ItemDisplayModel = ItemPickupModel;

            var itemDisplay = ItemDisplayModel.AddComponent<ItemDisplay>();
            // Renderer infos are built from the model's own renderers. Without them the
            // ItemDisplay would have nothing to drive.
            itemDisplay.rendererInfos = GenerateRendererInfos(ItemDisplayModel, false);
        }

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            // Each key is a body model name, and childName is a bone or child transform on that
            // model. Every rule's negative x scale mirrors the bracelet.
            itemDisplayRuleDict.Add("mdlCommandoDualies",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(-0.01296f, 0.24017f, 0.00526f),
                    localAngles = new Vector3(296.3238f, 318.3338f, 118.7911f),
                    localScale = new Vector3(-0.06544f, 0.06544f, 0.06544f)
                }
            });
            itemDisplayRuleDict.Add("mdlHuntress",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(0.00115f, 0.18716f, 0.01183f),
                    localAngles = new Vector3(295.7848f, 303.1091f, 117.5068f),
                    localScale = new Vector3(-0.04198f, 0.04198f, 0.04198f)
                }
            });
            itemDisplayRuleDict.Add("mdlToolbot",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(-0.05534f, 2.73487f, -0.02675f),
                    localAngles = new Vector3(60.15063f, 241.5285f, 322.095f),
                    localScale = new Vector3(-0.48151f, 0.48151f, 0.48151f)
                }
            });
            itemDisplayRuleDict.Add("mdlEngi",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(-0.00512f, 0.17752f, 0.00714f),
                    localAngles = new Vector3(61.34073f, 38.02362f, 311.2928f),
                    localScale = new Vector3(-0.08298f, 0.08298f, 0.08298f)
                }
            });
            itemDisplayRuleDict.Add("mdlMage",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(0.01251f, 0.12581f, -0.00238f),
                    localAngles = new Vector3(301.2477f, 110.9512f, 125.8598f),
                    localScale = new Vector3(-0.10286f, 0.10286f, 0.10286f)
                }
            });
            itemDisplayRuleDict.Add("mdlMerc",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(-0.00369f, 0.17648f, -0.04642f),
                    localAngles = new Vector3(301.4718f, 339.5358f, 128.8567f),
                    localScale = new Vector3(-0.07139f, 0.07139f, 0.07139f)
                }
            });
            itemDisplayRuleDict.Add("mdlTreebot",new[]{
                new ItemDisplayRule
                {
                    // This body has no lower arm entry here, so the bracelet hangs off its flower
                    // base.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "FlowerBase",
                    localPos = new Vector3(0.87026f, -0.22491f, -0.68869f),
                    localAngles = new Vector3(49.40244f, 52.55454f, 20.06599f),
                    localScale = new Vector3(-0.12984f, 0.12984f, 0.12984f)
                }
            });
            itemDisplayRuleDict.Add("mdlLoader",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(-0.00548f, 0.21343f, 0.00553f),
                    localAngles = new Vector3(292.8608f, 268.1949f, 131.9294f),
                    localScale = new Vector3(-0.05568f, 0.05568f, 0.05568f)
                }
            });
            itemDisplayRuleDict.Add("mdlCroco",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(0.1771f, 2.02554f, -0.13919f),
                    localAngles = new Vector3(302.9836f, 196.5584f, 126.9992f),
                    localScale = new Vector3(-0.70847f, 0.70847f, 0.70847f)
                }
            });
            // Unlike the other rules, the y scale differs slightly from x and z, which stretches
            // the model along y.
            itemDisplayRuleDict.Add("mdlCaptain",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(-0.00668f, 0.25148f, -0.00859f),
                    localAngles = new Vector3(294.4885f, 318.7417f, 117.3321f),
                    localScale = new Vector3(-0.06895f, 0.0721f, 0.06895f)
                }
            });
            itemDisplayRuleDict.Add("mdlBandit2",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(0.00795f, 0.14443f, -0.00136f),
                    localAngles = new Vector3(301.3001f, 191.1591f, 160.5972f),
                    localScale = new Vector3(-0.06286f, 0.06286f, 0.06286f)
                }
            });
            itemDisplayRuleDict.Add("mdlRailGunner",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmR",
                    localPos = new Vector3(-0.00676f, 0.12313f, -0.00958f),
                    localAngles = new Vector3(302.8572f, 298.891f, 140.0498f),
                    localScale = new Vector3(-0.03564f, 0.03564f, 0.03564f)
                }
            });
            // This body and the scavenger below use the left forearm or arm, while the other
            // survivors use the right one.
            itemDisplayRuleDict.Add("mdlVoidSurvivor",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "ForeArmL",
                    localPos = new Vector3(-0.00505f, 0.22645f, 0.00544f),
                    localAngles = new Vector3(295.0421f, 257.7892f, 126.0312f),
                    localScale = new Vector3(-0.06972f, 0.06972f, 0.06972f)
                }
            });
            itemDisplayRuleDict.Add("mdlScav",new[]{
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "LowerArmL",
                    localPos = new Vector3(0.11453f, 2.38999f, 0.02713f),
                    localAngles = new Vector3(303.8772f, 102.5493f, 149.8182f),
                    localScale = new Vector3(-0.74277f, 0.74277f, 0.74277f)
                }
            });
            itemDisplayRuleDict.Add("mdlEngiTurret",new[]{
                new ItemDisplayRule
                {
                    // The turret is parented at its neck with a large scale because it has no
                    // arms.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Neck",
                    localPos = new Vector3(0.008f, 0.07348f, -0.00554f),
                    localAngles = new Vector3(57.76626f, 227.158f, 320.98f),
                    localScale = new Vector3(-0.28215f, 0.28215f, 0.28215f)
                }
            });
        }

        /// <summary>
        /// Receives a callback each time its body deals damage on the server and keeps the hit
        /// count that the stat hook reads.
        /// </summary>
        public class BraceletBehaviourServer : CharacterBody.ItemBehavior, IOnDamageDealtServerReceiver
        {
            private int _storedHitAmount = 0;

            public int StoredHitAmount
            {
                get => _storedHitAmount;
                // Every change marks all stats dirty so the crit hook runs again. Writing the
                // backing field directly would leave the crit bonus stale.
                set
                {
                    _storedHitAmount = value;
                    body.MarkAllStatsDirty();
                }
            }

            /// <summary>
            /// The damage being reported has already been dealt, so a crit arriving here was
            /// computed with the bonus from the hits stored before it. Only then is the count
            /// spent.
            /// </summary>
            public void OnDamageDealtServer(DamageReport damageReport)
            {
                if (damageReport.damageInfo.crit)
                {
                    // The effect appears only when a crit spends stored hits. A crit with nothing
                    // stored shows nothing.
                    if (StoredHitAmount > 0)
                    {
                        // The effect is placed at the hit point and faces against the hit's force.
                        // The final true argument sends it to clients as well.
                        EffectManager.SimpleImpactEffect(impactEffect, damageReport.damageInfo.position, -damageReport.damageInfo.force, true);
                    }
                    // Resets on every crit, even when the count is already 0, so each crit marks
                    // the stats dirty.
                    StoredHitAmount = 0;
                }
                else
                {
                    // Hits with a proc coefficient of 0 or less never add to the count. Each other
                    // non-crit hit adds exactly one, whatever its damage.
                    if (damageReport.damageInfo.procCoefficient > 0)
                    {
                        ++StoredHitAmount;
                    }
                }
            }
        }
    }
}

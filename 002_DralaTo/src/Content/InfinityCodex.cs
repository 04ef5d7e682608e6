/*
 * Defines a Tier3 item that multiplies the damage its holder deals to monsters whose logbook entry
 * the attacker's profile has unlocked. Init builds a tinted hit effect from cloned game effects,
 * registers it and hooks HealthComponent.TakeDamage. The hook runs its checks on the server,
 * scales the damage, recolors the number and plays the effect, then calls the original method and
 * divides the damage back out. AssignItemModels builds the spinning pickup model and a display
 * parent that spawns it through an ItemFollower. PopulateItemDisplayRules attaches that parent to
 * a bone on each listed body model, and the static effect prefab and damage color are shared by
 * every hit.
 */
using RoR2;
using System;
using System.Linq;
using MonoMod.Cil;
using UnityEngine;
using Rewired.ComponentControls.Effects;
using RoR2.Projectile;
using R2API;
using EntityStates.Seeker;
using R2API.Utils;
using UnityEngine.Networking;
using static RoR2.BulletAttack;
using HG;

namespace DralaTo.Content
{
    /// <summary>
    /// Item content class whose overrides supply the text, tier, tags, icon and models; Init is
    /// where the damage behavior is attached.
    /// </summary>
    public class InfinityCodex : SpikestripItemBase<InfinityCodex>
    {
        public override string ItemToken => "INFINITYCODEX";
        public override string ItemName => "Infinity Codex";
        public override string ItemPickup => "Deal extra damage to enemies in your Monster Log Database.";
        /// <summary>
        /// The 50% per stack in this text matches the 0.5 factor applied in
        /// HealthComponent_TakeDamage, so changing one means changing the other.
        /// </summary>
        public override string ItemDescription => "Deal an additional <style=cIsDamage>50%</style> damage <style=cStack>(+50% per stack)</style> to enemies in your <style=cIsUtility>Monster Log Database</style>.";
        public override string ItemLore => "\"...His conquest was unrivaled, for none could hope to rival him. He knew everything; nothing was outside his reach. Every traitorious plot, every political subtlety, and every nuance of battle, understood in a singular instant of serenity. Some tried of course. They burned him 'till nothing but his bones remained. They stabbed him through the heart with a poisonous blade. But he could not die, and he did not forget. As his empire grew, from horizon to horizon, planet to planet, universe to universe, it became clear that only one other could challenge him - infinity herself...\"\n\n- Galactic Fables, Volume XXV";
        public override ItemTier Tier => ItemTier.Tier3;
        /// <summary>
        /// Expression-bodied, so each read builds a new array.
        /// </summary>
        public override ItemTag[] ItemTags => new ItemTag[]
        {
            ItemTag.Damage,
            ItemTag.AIBlacklist
        };
        /// <summary>
        /// Also expression-bodied: every read calls LoadAsset on the bundle again rather than
        /// returning a cached sprite.
        /// </summary>
        public override Sprite ItemIconSprite => Base.GroovyAssetBundle.LoadAsset<Sprite>("texInfinityCodexIcon.png");
        public override bool IsEnabled => true;

        /// <summary>
        /// logbookColor becomes the damage-number color; effectTint tints both the impact sparks
        /// and the dagger particles.
        /// </summary>
        public static Color logbookColor = ColorRGB(244, 216, 255);
        public static Color effectTint = ColorRGB(207, 177, 219);
        /// <summary>
        /// Static field initializers run in textual order, so logbookColor is already set when this
        /// registers. Moving this declaration above logbookColor would register the default color
        /// instead. Registration happens once, when the class's statics initialize.
        /// </summary>
        public static DamageColorIndex codexColorIndex = SpikestripDamageColors.RegisterDamageColor(logbookColor);
        /// <summary>
        /// Built once in Init and shared by every hit; it stays null until Init has run.
        /// </summary>
        public static GameObject impactEffect;

        public override void Init()
        {
            base.Init();

            // The false argument leaves the clone out of network prefab registration; it is
            // spawned through EffectManager instead.
            impactEffect = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/effects/impacteffects/Critspark"), "CodexImpact", false);
            foreach (var particleSystemRenderer in impactEffect.GetComponentsInChildren<ParticleSystemRenderer>())
            {
                // Each renderer gets its own material copy, so later edits through it stay off the
                // game's shared asset; the tint itself is applied through the particle system's
                // main module below.
                var material = GameObject.Instantiate(particleSystemRenderer.material);
                particleSystemRenderer.material = material;
                var particle = particleSystemRenderer.GetComponent<ParticleSystem>();
                // MainModule is a struct handle whose setters write straight through to the
                // particle system, so assigning startColor on this copy still takes effect.
                var particleMain = particle.main;
                particleMain.startColor = effectTint;
                particleSystemRenderer.transform.localScale = Vector3.one * 1f;
            }
            // Only the Daggers child of the railgun impact effect is taken, then cloned
            // unregistered like the spark effect.
            var daggerPrefab = SpikestripContentBase.LegacyLoad<GameObject>("Prefabs/Effects/ImpactEffects/ImpactRailgunLight").transform.Find("Daggers").gameObject;
            var dagger = PrefabAPI.InstantiateClone(daggerPrefab, "CodexDaggers", false);
            var daggerRenderer = dagger.GetComponent<ParticleSystemRenderer>();
            // A fresh material copy again, so the texture, tint and boost set next do not alter
            // the railgun effect's own material.
            var daggerMaterial = GameObject.Instantiate(daggerRenderer.material);
            daggerMaterial.SetTexture("_RemapTex", SpikestripContentBase.AddressablesLoad<Texture>("2574f290f1aba294f9e6879c37bd1350"));
            daggerMaterial.SetColor("_TintColor", effectTint);
            daggerMaterial.SetFloat("_Boost", 5f);
            daggerRenderer.material = daggerMaterial;
            // Parenting under impactEffect at its origin makes the daggers spawn and play with
            // every codex hit; they are then turned 45 degrees about the world forward axis.
            dagger.transform.SetParent(impactEffect.transform);
            dagger.transform.localPosition = Vector3.zero;
            dagger.transform.Rotate(Vector3.forward, 45f, Space.World);
            // The EffectComponent comes from the cloned spark prefab; the sound named here plays
            // whenever the effect spawns.
            var effectComponent = impactEffect.GetComponent<EffectComponent>();
            effectComponent.soundName = "Play_lunar_exploder_m1_impact";
            // The prefab has to be in the effect catalog for EffectManager to spawn it, which the
            // hook relies on.
            SpikestripContentBase.effectDefContent.Add(new EffectDef(impactEffect));
            // The hook is added last, after impactEffect is fully built.
            On.RoR2.HealthComponent.TakeDamage += HealthComponent_TakeDamage;
        }

        /// <summary>
        /// Runs for every damage event in the game, not only hits from holders; each check below
        /// either bails out to the plain original call or sets damageMult.
        /// </summary>
        private void HealthComponent_TakeDamage(On.RoR2.HealthComponent.orig_TakeDamage orig, HealthComponent self, DamageInfo damageInfo)
        {
            // Stays null unless the bonus was applied, and doubles as the flag for undoing the
            // scaling after orig.
            float? damageMult = null;
            // Damage is only changed where a server is active; elsewhere every check is skipped
            // and orig runs unchanged.
            if (NetworkServer.active)
            {
                // A DeathRewards with a logUnlockableDef marks a target that has a logbook entry;
                // targets without one never get the bonus.
                var deathRewards = self.GetComponent<DeathRewards>();
                // The attacker may be null or destroyed, and Unity's bool conversion covers both
                // before GetComponent is called.
                CharacterBody characterBody = damageInfo.attacker ? damageInfo.attacker.GetComponent<CharacterBody>() : null;
                if (characterBody && deathRewards && deathRewards.logUnlockableDef != null)
                {
                    var attackerMaster = characterBody.master;
                    // Any stack count above zero qualifies; the count is read again below to size
                    // the bonus.
                    if (attackerMaster && attackerMaster.inventory && attackerMaster.inventory.GetItemCount(ItemDef) > 0)
                    {
                        // Masters without a PlayerCharacterMasterController stop here, so only
                        // player-controlled attackers can earn the bonus.
                        var playerCharacterMasterController = attackerMaster.GetComponent<PlayerCharacterMasterController>();
                        if (playerCharacterMasterController)
                        {
                            var networkUser = playerCharacterMasterController.networkUser;
                            if (networkUser)
                            {
                                // The unlock is read from this local user's profile; when the
                                // network user has no local user, no bonus is applied.
                                var localUser = networkUser.localUser;
                                if (localUser != null)
                                {
                                    if (localUser.userProfile.HasUnlockable(deathRewards.logUnlockableDef))
                                    {
                                        // Example: 2 stacks give 1 + 0.5 × 2 = 2, so 100 damage
                                        // becomes 200; 1 stack gives 1.5, so 100 becomes 150.
                                        damageMult = 1f + 0.5f * attackerMaster.inventory.GetItemCount(ItemDef);
                                        damageInfo.damage *= damageMult.Value;
                                        // Uses the color registered from logbookColor so bonus
                                        // hits stand out in the damage numbers.
                                        damageInfo.damageColorIndex = codexColorIndex;
                                        // The effect faces opposite the hit's force vector, and
                                        // the true argument sends it to clients as well.
                                        EffectManager.SimpleImpactEffect(impactEffect, damageInfo.position, -damageInfo.force, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // orig receives the scaled damage, so everything the original method does works from
            // the boosted value.
            orig(self, damageInfo);
            // Dividing back restores the unscaled value, so code reading this DamageInfo after the
            // hook does not see the bonus; in the example above, 200 / 2 = 100.
            if (damageMult != null)
            {
                damageInfo.damage /= damageMult.Value;
            }
        }

        /// <summary>
        /// Builds the pickup model first, because the display model spawns it as its follower
        /// prefab.
        /// </summary>
        public override void AssignItemModels()
        {
            var logBodyPrefab = LegacyResourcesAPI.Load<GameObject>("prefabs/networkedobjects/LogPickup");
            var artifactShellPrefab = LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/ArtifactShellBody");

            // Borrows existing materials from game prefabs by slot: index 1 of the log pickup's
            // first mesh renderer, and index 0 of the artifact shell model's renderer.
            var logGlowMaterial = logBodyPrefab.GetComponentInChildren<MeshRenderer>().sharedMaterials[1];
            var distortionMaterial = artifactShellPrefab.transform.Find("ModelBase/ArtifactShellModel").GetComponent<MeshRenderer>().sharedMaterials[0];

            ItemPickupModel = UpdateGameObjectShader(Base.GroovyAssetBundle.LoadAsset<GameObject>("InfinityCodex.prefab"),
                true);

            var itemMain = ItemPickupModel.transform.Find("Main");
            // Moves Main to the first position among its siblings in the hierarchy.
            itemMain.SetAsFirstSibling();
            var mainMeshRenderer = itemMain.GetComponent<MeshRenderer>();
            var mainMats = mainMeshRenderer.sharedMaterials;
            // The glow is appended as an extra material slot after Main's existing ones, and the
            // full grown array is then set back on the renderer.
            ArrayUtils.ArrayAppend(ref mainMats, ref logGlowMaterial);
            mainMeshRenderer.SetSharedMaterials(mainMats, mainMats.Length);

            var sphere = ItemPickupModel.transform.Find("Sphere");
            // Assigning through material gives the sphere's renderer its own material instance
            // that uses the glow material.
            sphere.GetComponent<MeshRenderer>().material = logGlowMaterial;

            var distortion1 = ItemPickupModel.transform.Find("Distortion1");
            // Each of the three distortion objects spins slowly on its own local axis, X at 40, Y
            // at 50 and Z at 60, and all three share the borrowed distortion material.
            var distort1Comp = distortion1.gameObject.AddComponent<RotateAroundAxis>();
            distort1Comp.speed = RotateAroundAxis.Speed.Slow;
            distort1Comp.slowRotationSpeed = 40f;
            distort1Comp.relativeTo = Space.Self;
            distort1Comp.rotateAroundAxis = RotateAroundAxis.RotationAxis.X;
            distortion1.GetComponent<MeshRenderer>().material = distortionMaterial;

            var distortion2 = ItemPickupModel.transform.Find("Distortion2");
            var distort2Comp = distortion2.gameObject.AddComponent<RotateAroundAxis>();
            distort2Comp.speed = RotateAroundAxis.Speed.Slow;
            distort2Comp.slowRotationSpeed = 50f;
            distort2Comp.relativeTo = Space.Self;
            distort2Comp.rotateAroundAxis = RotateAroundAxis.RotationAxis.Y;
            distortion2.GetComponent<MeshRenderer>().material = distortionMaterial;

            var distortion3 = ItemPickupModel.transform.Find("Distortion3");
            var distort3Comp = distortion3.gameObject.AddComponent<RotateAroundAxis>();
            distort3Comp.speed = RotateAroundAxis.Speed.Slow;
            distort3Comp.slowRotationSpeed = 60f;
            distort3Comp.relativeTo = Space.Self;
            distort3Comp.rotateAroundAxis = RotateAroundAxis.RotationAxis.Z;
            distortion3.GetComponent<MeshRenderer>().material = distortionMaterial;

            // The display model is an empty parent; the visible mesh comes from the follower added
            // below.
            ItemDisplayModel = EmptyPrefab("DisplayInfinityCodexParent", false);

            var itemDisplay = ItemDisplayModel.AddComponent<ItemDisplay>();
            // ItemDisplay gets no renderer infos, since this parent has no meshes of its own to
            // list.
            itemDisplay.rendererInfos = Array.Empty<CharacterModel.RendererInfo>();

            var itemFollower = ItemDisplayModel.AddComponent<ItemFollower>();
            // ItemFollower spawns followerPrefab and tracks targetObject, here the display object
            // itself, with a 0.025 distance damp time.
            itemFollower.targetObject = ItemDisplayModel;
            itemFollower.followerPrefab = ItemPickupModel;
            itemFollower.distanceDampTime = 0.025f;
            itemFollower.distanceMaxSpeed = 0f;

            // The whole display also spins slowly about its local Z axis at 40, on top of the
            // pickup model's own distortion rotations.
            var displayItemRotate = ItemDisplayModel.AddComponent<RotateAroundAxis>();
            displayItemRotate.speed = RotateAroundAxis.Speed.Slow;
            displayItemRotate.slowRotationSpeed = 40f;
            displayItemRotate.relativeTo = Space.Self;
            displayItemRotate.rotateAroundAxis = RotateAroundAxis.RotationAxis.Z;
        }

        /// <summary>
        /// Adds 15 entries, each keying a body model name to one ParentedPrefab rule that places
        /// ItemDisplayModel on the named child with a local position, rotation and uniform scale.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            // Most survivor entries hang the codex from a hand with a 90 degree X angle and vary
            // only the Y angle, offset and scale.
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "HandL",
                    localPos = new Vector3(-0.0118f, 0.10399f, 0.21944f),
                    localAngles = new Vector3(90f, 23.1812f, 0f),
                    localScale = new Vector3(0.20156f, 0.20156f, 0.20156f)
                }
            });
            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Arrow",
                    localPos = new Vector3(0.17142f, 0.00257f, -0.11466f),
                    localAngles = new Vector3(0.00079f, 270.0016f, 347.0542f),
                    localScale = new Vector3(0.154f, 0.154f, 0.154f)
                }
            });
            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "HandR",
                    localPos = new Vector3(0.23248f, 3.41215f, 1.03342f),
                    localAngles = new Vector3(90f, 270.6725f, 0f),
                    localScale = new Vector3(0.48898f, 0.48898f, 0.48898f)
                }
            });
            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "HandL",
                    localPos = new Vector3(-0.01359f, 0.3892f, -0.03742f),
                    localAngles = new Vector3(90f, 274.7973f, 0f),
                    localScale = new Vector3(0.28403f, 0.28403f, 0.28403f)
                }
            });
            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "HandL",
                    localPos = new Vector3(0.01081f, 0.3493f, -0.06109f),
                    localAngles = new Vector3(90f, 185.4058f, 0f),
                    localScale = new Vector3(0.18999f, 0.18999f, 0.18999f)
                }
            });
            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "HandR",
                    localPos = new Vector3(-0.01527f, 0.42046f, 0.00802f),
                    localAngles = new Vector3(90f, 61.07398f, 0f),
                    localScale = new Vector3(0.20442f, 0.20442f, 0.20442f)
                }
            });
            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    // mdlTreebot uses PlatformBase rather than a hand, with a full three-axis
                    // rotation.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "PlatformBase",
                    localPos = new Vector3(0.78366f, 2.99204f, -0.30956f),
                    localAngles = new Vector3(270.8016f, 112.376f, 140.4246f),
                    localScale = new Vector3(0.38452f, 0.38452f, 0.38452f)
                }
            });
            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "MechHandRight",
                    localPos = new Vector3(-0.00774f, 0.61206f, -0.01084f),
                    localAngles = new Vector3(90f, 273.5195f, 0f),
                    localScale = new Vector3(0.28912f, 0.28912f, 0.28912f)
                }
            });
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.01286f, 6.69856f, 0.84139f),
                    localAngles = new Vector3(90f, 189.246f, 0f),
                    localScale = new Vector3(0.33528f, 0.33528f, 0.33528f)
                }
            });
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "HandR",
                    localPos = new Vector3(-0.01373f, 0.41272f, 0.01367f),
                    localAngles = new Vector3(90f, 240.6622f, 0f),
                    localScale = new Vector3(0.22458f, 0.22458f, 0.22458f)
                }
            });
            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "MainWeapon",
                    localPos = new Vector3(0.03278f, 0.48047f, -0.15187f),
                    localAngles = new Vector3(90f, 261.3419f, 0f),
                    localScale = new Vector3(0.19061f, 0.19061f, 0.19061f)
                }
            });
            // mdlRailGunner, mdlVoidSurvivor and mdlBandit2 share the 0.19061 scale but sit on
            // Backpack, ShoulderL and MainWeapon.
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Backpack",
                    localPos = new Vector3(0.47912f, 0.24076f, 0.02718f),
                    localAngles = new Vector3(357.3892f, 87.60921f, 262.9175f),
                    localScale = new Vector3(0.19061f, 0.19061f, 0.19061f)
                }
            });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "ShoulderL",
                    localPos = new Vector3(0.44676f, 0.61637f, -0.66275f),
                    localAngles = new Vector3(339.801f, 173.9947f, 81.37047f),
                    localScale = new Vector3(0.19061f, 0.19061f, 0.19061f)
                }
            });
            // mdlScav gets the largest scale here, 1.03384, and a far larger Y offset than the
            // survivor hand rules.
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "HandL",
                    localPos = new Vector3(0.51037f, 4.94177f, -0.05225f),
                    localAngles = new Vector3(90f, 127.6054f, 0f),
                    localScale = new Vector3(1.03384f, 1.03384f, 1.03384f)
                }
            });
            // mdlEngiTurret has its own entry separate from mdlEngi and mounts on Head with a
            // near-zero X angle.
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[]
            {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.0413f, 0.73552f, -2.28041f),
                    localAngles = new Vector3(0.0001f, 180.0001f, 332.1636f),
                    localScale = new Vector3(0.46173f, 0.46173f, 0.46173f)
                }
            });
        }
    }
}

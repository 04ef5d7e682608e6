/*
 * Applies registered overlay materials and temporary visual effects to characters. Static Register
 * methods add entries to two lists. While this component is enabled, it hooks
 * CharacterModel.UpdateOverlays and CharacterBody.UpdateAllTemporaryVisualEffects, but only for
 * lists that already have entries at that moment. The overlay hook appends each material whose
 * condition holds, as long as free overlay slots remain. The VFX hook keeps one
 * ActiveTempVFXReference component on the body for each live effect and creates or removes these
 * components as each condition changes.
 */
using BepInEx;
using BepInEx.Configuration;
using RoR2;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DralaTo
{
    public class SpikestripVisuals : SpikestripContentRunBehaviour
    {
        public class ActiveTempVFXReference : MonoBehaviour
        {
            /// <summary>
            /// index records which registry entry this reference belongs to; tempEffectInstance may
            /// be null if the entry's prefab was missing.
            /// </summary>
            public SpikestripVisuals.TemporaryVFXIndex index;
            public TemporaryVisualEffect tempEffectInstance;
        }

        public static bool hookActive;
        /// <summary>
        /// Instance flags used with SetHook and UnsetHook, so each hook is added and removed once
        /// per enable and disable.
        /// </summary>
        bool overlayHookActive;
        bool temporaryVfxHookActive;

        /// <summary>
        /// Only None is named; real indices are cast from positions in temporaryVFXCollection.
        /// </summary>
        public enum TemporaryVFXIndex
        {
            None = -1
        }

        public struct OverlayMaterial
        {
            public Material material;
            public Func<CharacterModel, bool> activeCondition;
        }

        public struct TemporaryVFX
        {
            public GameObject tempEffectPrefab;

            public Func<CharacterBody, float> radius;
            public Func<CharacterBody, bool> activeCondition;
            public string childLocatorOverride;
            public TemporaryVFXIndex index;
        }

        public static List<OverlayMaterial> overlayMaterials = new List<OverlayMaterial>();

        public static List<TemporaryVFX> temporaryVFXCollection = new List<TemporaryVFX>();

        /// <summary>
        /// The Count check happens at enable time, so entries registered after OnEnable get no hook
        /// until the component is disabled and enabled again.
        /// </summary>
        void OnEnable()
        {
            if (SetHook(ref overlayHookActive, overlayMaterials.Count > 0))
            {
                On.RoR2.CharacterModel.UpdateOverlays += CharacterModel_UpdateOverlays;
            }
            if (SetHook(ref temporaryVfxHookActive, temporaryVFXCollection.Count > 0))
            {
                On.RoR2.CharacterBody.UpdateAllTemporaryVisualEffects += CharacterBody_UpdateAllTemporaryVisualEffects;
            }
        }
        void OnDisable()
        {
            if (UnsetHook(ref overlayHookActive))
            {
                On.RoR2.CharacterModel.UpdateOverlays -= CharacterModel_UpdateOverlays;
            }
            if (UnsetHook(ref temporaryVfxHookActive))
            {
                On.RoR2.CharacterBody.UpdateAllTemporaryVisualEffects -= CharacterBody_UpdateAllTemporaryVisualEffects;
            }
        }

        public static void RegisterOverlayMaterial(Material material, Func<CharacterModel, bool> activeCondition)
        {
            OverlayMaterial overlayMaterial = default;
            overlayMaterial.material = material;
            overlayMaterial.activeCondition = activeCondition;
            overlayMaterials.Add(overlayMaterial);
        }
        public static void RegisterTemporaryVFX(GameObject prefab, Func<CharacterBody, float> radius, Func<CharacterBody, bool> activeCondition, string childLocatorOverride = "")
        {
            TemporaryVFX temporaryVFX = default;
            temporaryVFX.tempEffectPrefab = prefab;

            temporaryVFX.radius = radius;
            temporaryVFX.activeCondition = activeCondition;
            temporaryVFX.childLocatorOverride = childLocatorOverride;
            // The index equals the entry's position in the list, so registrations get 0, 1, 2 and
            // so on, in order; the VFX hook depends on this when it matches references to entries.
            temporaryVFX.index = (TemporaryVFXIndex)temporaryVFXCollection.Count;
            temporaryVFXCollection.Add(temporaryVFX);
        }
        private static void CharacterModel_UpdateOverlays(On.RoR2.CharacterModel.orig_UpdateOverlays orig, RoR2.CharacterModel self)
        {
            orig(self);
            // Overlays are only added for models attached to a body; otherwise the original result
            // stays as it is.
            if (self.body)
            {
                for (int i = 0; i < overlayMaterials.Count; i++)
                {
                    bool condition = overlayMaterials[i].activeCondition(self);
                    UpdateOverlay(self, overlayMaterials[i].material, condition);
                }
            }
        }

        private static void UpdateOverlay(CharacterModel model, Material overlayMaterial, bool condition)
        {
            // Once the active count reaches CharacterModel.maxOverlays, any further materials are
            // dropped silently, so materials registered earlier win when slots run out.
            if (model.activeOverlayCount >= CharacterModel.maxOverlays)
            {
                return;
            }
            if (condition)
            {
                model.currentOverlays[model.activeOverlayCount++] = overlayMaterial;
            }
        }
        /// <summary>
        /// Walks the registry and the body's reference components in step. The components are
        /// sorted by index first, so they follow the registry's order.
        /// </summary>
        private static void CharacterBody_UpdateAllTemporaryVisualEffects(On.RoR2.CharacterBody.orig_UpdateAllTemporaryVisualEffects orig, RoR2.CharacterBody self)
        {
            orig(self);
            ActiveTempVFXReference[] activeTempVFXReferences = self.GetComponents<ActiveTempVFXReference>();
            Array.Sort(activeTempVFXReferences, (a, b) => ((int)a.index).CompareTo((int)b.index));
            int referenceIndex = 0;
            for (int i = 0; i < temporaryVFXCollection.Count; i++)
            {
                TemporaryVFX item = temporaryVFXCollection[i];
                bool condition = item.activeCondition(self);
                ActiveTempVFXReference tempVFXReference = (referenceIndex < activeTempVFXReferences.Length) ? activeTempVFXReferences[referenceIndex] : null;
                // A match means this effect is already live on the body; referenceIndex only advances
                // on matches, keeping the two lists aligned.
                bool alreadyLive = tempVFXReference && tempVFXReference.index == item.index;
                // Example: the registry has entries 0, 1 and 2, and the body has references 0 and
                // 2. Entry 0 matches and advances the counter; entry 1 sees reference 2, so it is
                // not live and is created if its condition holds; entry 2 then matches reference
                // 2.
                if (!alreadyLive)
                {
                    if (condition)
                    {
                        // The new component is not in the sorted array, so it is only matched on
                        // the next update.
                        tempVFXReference = self.gameObject.AddComponent<ActiveTempVFXReference>();
                        tempVFXReference.tempEffectInstance = InstantiatePrefab(item, self);
                        tempVFXReference.index = item.index;
                    }
                }
                else
                {
                    referenceIndex++;
                    if (!condition)
                    {
                        if (tempVFXReference.tempEffectInstance)
                        {
                            // The effect instance is told to exit rather than being destroyed
                            // here, while only the reference component is removed.
                            tempVFXReference.tempEffectInstance.visualState = TemporaryVisualEffect.VisualState.Exit;
                        }
                        Destroy(tempVFXReference);
                    }
                }
            }
        }
        private static TemporaryVisualEffect InstantiatePrefab(TemporaryVFX temporaryVFX, CharacterBody body)
        {
            if (!temporaryVFX.tempEffectPrefab)
            {
                return null;
            }
            // The effect starts at the body's core position with no rotation and is parented to
            // the core transform unless a child override is found below.
            GameObject effectInstance = Instantiate(temporaryVFX.tempEffectPrefab, body.corePosition, Quaternion.identity);

            TemporaryVisualEffect temporaryVisualEffect = effectInstance.GetComponent<TemporaryVisualEffect>();
            temporaryVisualEffect.parentTransform = body.coreTransform;
            temporaryVisualEffect.visualState = TemporaryVisualEffect.VisualState.Enter;
            temporaryVisualEffect.healthComponent = body.healthComponent;
            temporaryVisualEffect.radius = temporaryVFX.radius(body);
            LocalCameraEffect localCameraEffect = effectInstance.GetComponent<LocalCameraEffect>();
            if (localCameraEffect)
            {
                localCameraEffect.targetCharacter = body.gameObject;
            }
            // If the model has no ChildLocator or the named child does not exist, the effect stays
            // on the core transform.
            if (!string.IsNullOrEmpty(temporaryVFX.childLocatorOverride))
            {
                ModelLocator modelLocator = body.modelLocator;
                ChildLocator childLocator = (modelLocator && modelLocator.modelTransform) ? modelLocator.modelTransform.GetComponent<ChildLocator>() : null;
                if (childLocator)
                {
                    Transform childTransform = childLocator.FindChild(temporaryVFX.childLocatorOverride);
                    if (childTransform)
                    {
                        temporaryVisualEffect.parentTransform = childTransform;
                    }
                }
            }
            return temporaryVisualEffect;
        }
    }
}

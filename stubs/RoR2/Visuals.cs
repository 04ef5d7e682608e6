// Stand-in for the game's visual helper components: timed and conditional self-destruction, temporary overlay
// materials, flickering lights, item displays on a model, team-coloured area indicators, sound locators and
// the like. They keep their values and do the plain bookkeeping (timers, materials, instances); nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RoR2
{
    /// <summary>Destroys its object after duration seconds.</summary>
    public class DestroyOnTimer : MonoBehaviour
    {
        public float duration = 1f;
        public bool resetAgeOnDisable;
        public float age;
        public void FixedUpdate()
        {
            age += Time.fixedDeltaTime;
            if (age >= duration) Destroy(gameObject);
        }
        public void OnDisable() { if (resetAgeOnDisable) age = 0f; }
    }

    /// <summary>Destroys its object once it is not seen; with no camera here, that is only when disabled renderers say so.</summary>
    public class DestroyOnUnseen : MonoBehaviour
    {
        public bool cull = true;
        public void Update()
        {
            var renderer = GetComponentInChildren<Renderer>();
            if (cull && renderer && !renderer.isVisible) Destroy(gameObject);
        }
    }

    /// <summary>Destroys its object when its particle system has stopped.</summary>
    public class DestroyOnParticleEnd : MonoBehaviour
    {
        public ParticleSystem trackedParticleSystem;
        public void Awake() { if (!trackedParticleSystem) trackedParticleSystem = GetComponentInChildren<ParticleSystem>(); }
        public void Update() { if (trackedParticleSystem && trackedParticleSystem.isStopped) Destroy(gameObject); }
    }

    /// <summary>An overlay material put on a character model for duration seconds, its alpha following the curve.</summary>
    public class TemporaryOverlay : MonoBehaviour
    {
        public Material originalMaterial;
        public Material materialInstance;
        public float duration = 1f, stopwatch;
        public bool animateShaderAlpha, destroyComponentOnEnd, destroyObjectOnEnd;
        public AnimationCurve alphaCurve = AnimationCurve.Linear(0f, 1f, 1f, 0f);
        public CharacterModel inspectorCharacterModel;
        public CharacterModel targetCharacterModel { get; private set; }
        public void Start() { if (inspectorCharacterModel && !targetCharacterModel) AddToCharacerModel(inspectorCharacterModel); }
        public void AddToCharacerModel(CharacterModel characterModel)
        {
            if (!characterModel) return;
            if (!materialInstance && originalMaterial) materialInstance = new Material(originalMaterial);
            targetCharacterModel = characterModel;
            if (!characterModel.temporaryOverlays.Contains(this)) characterModel.temporaryOverlays.Add(this);
        }
        public void RemoveFromCharacterModel() { if (targetCharacterModel) targetCharacterModel.temporaryOverlays.Remove(this); targetCharacterModel = null; }
        public void Update()
        {
            if (!animateShaderAlpha) return;
            stopwatch += Time.deltaTime;
            if (materialInstance) materialInstance.SetFloat("_ExternalAlpha", alphaCurve.Evaluate(duration > 0 ? stopwatch / duration : 1f));
            if (stopwatch < duration) return;
            if (destroyComponentOnEnd) Destroy(this);
            if (destroyObjectOnEnd) Destroy(gameObject);
        }
        public void OnDestroy() { RemoveFromCharacterModel(); if (materialInstance) Destroy(materialInstance); }
    }

    public partial class CharacterModel
    {
        public struct ParentedPrefabDisplay
        {
            public ItemIndex itemIndex;
            public GameObject instance;
        }
        public readonly List<ParentedPrefabDisplay> parentedPrefabDisplays = new List<ParentedPrefabDisplay>();
        public readonly List<TemporaryOverlay> temporaryOverlays = new List<TemporaryOverlay>();
    }

    /// <summary>On a display prefab: the renderers the character model takes over while it is shown.</summary>
    public class ItemDisplay : MonoBehaviour
    {
        public CharacterModel.RendererInfo[] rendererInfos = new CharacterModel.RendererInfo[0];
    }

    [Serializable]
    public struct Wave
    {
        public float amplitude, frequency, cycleOffset;
        public float Evaluate(float t) => Mathf.Sin(2f * Mathf.PI * (frequency * t + cycleOffset)) * amplitude;
    }

    /// <summary>Varies its light's intensity by the sum of its sine waves.</summary>
    public class FlickerLight : MonoBehaviour
    {
        public Light light;
        public Wave[] sinWaves = new Wave[0];
        public float initialLightIntensity, stopwatch;
        public void Start() { if (light) initialLightIntensity = light.intensity; }
        public void Update()
        {
            if (!light) return;
            stopwatch += Time.deltaTime;
            light.intensity = initialLightIntensity * (1f + sinWaves.Sum(w => w.Evaluate(stopwatch)));
        }
    }

    /// <summary>Colours its renderers by the team of its team filter.</summary>
    public class TeamAreaIndicator : MonoBehaviour
    {
        [Serializable]
        public struct TeamMaterialPair
        {
            public TeamIndex teamIndex;
            public Material sharedMaterial;
        }
        public TeamFilter teamFilter;
        public TeamComponent teamComponent;
        public TeamMaterialPair[] teamMaterialPairs = new TeamMaterialPair[0];
        public Renderer[] areaIndicatorRenderers = new Renderer[0];
        public void Start()
        {
            var team = teamFilter ? teamFilter.teamIndex : teamComponent ? teamComponent.teamIndex : TeamIndex.None;
            var pair = teamMaterialPairs.FirstOrDefault(p => p.teamIndex == team);
            if (!pair.sharedMaterial) return;
            foreach (var renderer in areaIndicatorRenderers) if (renderer) renderer.sharedMaterial = pair.sharedMaterial;
        }
    }

    public class VFXAttributes : MonoBehaviour
    {
        public enum VFXPriority { Low, Medium, Always }
        public VFXPriority vfxPriority;
    }

    /// <summary>The sounds of a body: its living loop starts with it and stops when it goes.</summary>
    public class SfxLocator : MonoBehaviour
    {
        public string barkSound = "", aliveLoopStart = "", aliveLoopStop = "";
        public void Start() { if (!string.IsNullOrEmpty(aliveLoopStart)) Util.PlaySound(aliveLoopStart, gameObject); }
        public void OnDestroy() { if (!string.IsNullOrEmpty(aliveLoopStop)) Util.PlaySound(aliveLoopStop, gameObject); }
    }

    /// <summary>The sound of its rigidbody's impacts; the stand-in only holds it.</summary>
    public class RigidbodySoundOnImpact : MonoBehaviour
    {
        public NetworkSoundEventDef networkedSoundEvent;
    }
}

/// <summary>Springy bone chains of display models (a third-party component the game ships); values only.</summary>
public class DynamicBone : MonoBehaviour
{
    public Transform m_Root;
    public float m_UpdateRate = 60f, m_Damping = 0.1f, m_Elasticity = 0.1f, m_Stiffness = 0.1f;
    public Vector3 m_Gravity;
}

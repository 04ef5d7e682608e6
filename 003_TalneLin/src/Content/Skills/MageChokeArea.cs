/*
 * Defines a Mage skill whose data comes from an SSSkillBaseSO fetched by SkillName from a plugin
 * dictionary. Init registers that object's skill defs, effects, projectiles and buffs in content
 * lists, calls the base Init, adds language strings, builds a recolored clone of a lightning
 * muzzle flash, and swaps materials on several effect and projectile-ghost prefabs. Most
 * properties read the static scriptableObject, so they only give useful values once Init has
 * assigned it.
 */
using DralaTo;
using TalneLin;
using TalneLin.Content.Skills.States;
using TalneLin.Core;
using RoR2;
using RoR2.Skills;
using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace TalneLin.Content.Skills
{
    public class MageChokeArea : SpikestripVoidAltSkillsBase<MageChokeArea>
    {
		public override string SkillName => "「Choke」";
        public override string SkillDescription => scriptableObject.Description;
        public override string SkillToken => scriptableObject.SkillToken;
		public override string PrerequisiteIdentifier => scriptableObject.PrerequisiteIdentifier;
		public override string CharacterName => scriptableObject.CharacterName;
		public override string AchievementName => scriptableObject.AchievementName;
		public override UnityEngine.Sprite SkillIcon => scriptableObject.SkillIcon;
		/// <summary>
		/// Each read calls LegacyLoad again rather than caching the prefab.
		/// </summary>
		public override GameObject OwnerBodyPrefab => LegacyLoad<GameObject>(scriptableObject.OwnerBodyPath);
		/// <summary>
		/// A new single-element array is built on every access.
		/// </summary>
		public override SkillFamily[] SkillFamilies => new SkillFamily[]
		{
			LegacyLoad<SkillFamily>(scriptableObject.SkillFamilyPath)
		};
		public override Type[] EntityStateTypes => new Type[] 
		{ 
			typeof(Choke), 
			typeof(ChokeFire),
			typeof(FireVoidBolt),
		};
		public override SkillDef GetSkillDef()
		{
			return scriptableObject.SkillDefinition;
		}
		/// <summary>
		/// Assigned in Init to the recolored clone, which is also registered as an EffectDef there.
		/// </summary>
		public static GameObject muzzleFlashEffect;
		public static SSSkillBaseSO scriptableObject;
		public static GameObject mainProjectile;
		public override void Init()
		{
            // The key is the bracketed display name, so the dictionary entry must use exactly the
            // same string.
            SyneRelPlugin.skillBaseScriptableObjects.TryGetValue(SkillName, out scriptableObject);
			foreach (SkillDef skillDef in scriptableObject.MiscSkillDefs)
			{
				skillDefContent.Add(skillDef);
			}
			foreach (GameObject effect in scriptableObject.Effects)
			{
				effectDefContent.Add(new EffectDef(effect));
			}
			foreach (GameObject projectile in scriptableObject.Projectiles)
			{
				projectilePrefabContent.Add(projectile);
                PlasmaUtils.RegisterNetworkPrefab(projectile);
			}
			foreach (BuffDef buffDef in scriptableObject.buffs)
			{
				buffDefContent.Add(buffDef);
			}
			base.Init();
			R2API.LanguageAPI.Add("MAGE_OVERRIDE_VOIDBOLTS_NAME", "「Void Bolts」");
			R2API.LanguageAPI.Add("MAGE_OVERRIDE_VOIDBOLTS_DESC", "Fire a bolt for <style=cIsVoid>220% damage</style> that <style=cIsVoid>marks</style> in a small area. Hold up to 4.</style>");
			R2API.LanguageAPI.Add("KEYWORD_CRUSH", "<style=cKeywordName>Crushing</style><style=cSub>Targets suffer <style=cIsVoid>25% more damage</style> for each character within 4m.</style>");
			// The false argument tells R2API not to register the clone as a network prefab; it is
			// only used as a local effect.
			muzzleFlashEffect = R2API.PrefabAPI.InstantiateClone(LegacyLoad<GameObject>("Prefabs/Effects/MuzzleFlashes/MuzzleflashMageLightningLarge"), "MuzzleflashMageVoidLarge", false);
			// Indices 0 to 3 below depend on the renderer order in the cloned prefab's hierarchy,
			// so it needs at least four ParticleSystemRenderers.
			ParticleSystemRenderer[] particleRenderers = muzzleFlashEffect.GetComponentsInChildren<ParticleSystemRenderer>();
			// Each renderer gets its own Material object before retexturing, so the texture change
			// applies to that copy on the clone.
			particleRenderers[0].material = UnityEngine.Object.Instantiate<Material>(particleRenderers[0].material);
			// MiscTextures are used in reverse: texture 2 goes to renderer 0, 1 to renderer 2 and
			// 0 to renderer 3.
			particleRenderers[0].material.SetTexture("_RemapTex", scriptableObject.MiscTextures[2]);
			// Renderer 1 keeps its material and is tinted only through the particle start color,
			// the same Color32 used for the light below.
			R2API.Utils.Reflection.SetPropertyValue<Color>(particleRenderers[1].GetComponent<ParticleSystem>().main.startColor, "color", new Color32(249, 23, 255, 255));
			particleRenderers[2].material = UnityEngine.Object.Instantiate<Material>(particleRenderers[2].material);
			particleRenderers[2].material.SetTexture("_RemapTex", scriptableObject.MiscTextures[1]);
			particleRenderers[3].material = UnityEngine.Object.Instantiate<Material>(particleRenderers[3].material);
			particleRenderers[3].material.SetTexture("_RemapTex", scriptableObject.MiscTextures[0]);
			particleRenderers[3].material.SetFloat("_Boost", 1);
			particleRenderers[3].material.SetFloat("_AlphaBoost", 3);
			muzzleFlashEffect.GetComponentInChildren<Light>().color = new Color32(249, 23, 255, 255);
			// Registered only after every recolor step, so the EffectDef wraps the finished clone.
			effectDefContent.Add(new EffectDef(muzzleFlashEffect));
			// Effects[3] was already wrapped in an EffectDef by the loop above, and its children
			// 0, 2 and 5 must exist for the lookups below.
			GameObject areaEffect = scriptableObject.Effects[3];
			areaEffect.transform.GetChild(2).GetComponent<ParticleSystemRenderer>().material = AddressablesLoad<Material>("cc20cbe750bfc654e871cd6df71758df");
			areaEffect.transform.GetChild(0).GetComponent<MeshRenderer>().materials = new Material[]
			{
				AddressablesLoad<Material>("1501cfe00570370439ba4b8b88565b12")
			};
			areaEffect.transform.GetComponentInChildren<PostProcessVolume>().profile = AddressablesLoad<PostProcessProfile>("de37d74cae517ba4ca557bf528fd331f");
			// particleRenderers[3].material keeps its _Boost and _AlphaBoost settings, and the same copy is
			// shared with the projectile ghosts and Effects[4] so they all look alike.
			areaEffect.transform.GetChild(5).GetComponent<ParticleSystemRenderer>().material = particleRenderers[3].material;
			// Projectiles[1] and Projectiles[2] must each have a ProjectileController with a ghost
			// prefab that has a child at index 1.
			scriptableObject.Projectiles[1].GetComponent<RoR2.Projectile.ProjectileController>().ghostPrefab.transform.GetChild(1).GetComponent<ParticleSystemRenderer>().material = particleRenderers[3].material;
			scriptableObject.Projectiles[2].GetComponent<RoR2.Projectile.ProjectileController>().ghostPrefab.transform.GetChild(1).GetComponent<ParticleSystemRenderer>().material = particleRenderers[3].material;
			// Reuses the same addressable material that the area effect's mesh receives above.
			scriptableObject.Effects[2].transform.GetChild(0).GetChild(3).GetComponent<MeshRenderer>().material = AddressablesLoad<Material>("1501cfe00570370439ba4b8b88565b12");
			scriptableObject.Effects[4].transform.GetChild(1).GetComponent<ParticleSystemRenderer>().material = particleRenderers[3].material;
		}
    }
}

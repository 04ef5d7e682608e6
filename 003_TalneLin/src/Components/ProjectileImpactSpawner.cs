/*
 * When this projectile hits something, the server fires the prefab as a new projectile from this
 * projectile's position. The new projectile carries over the owner, damage, force, crit and damage
 * colour. The body runs only while NetworkServer is active.
 */
using EntityStates;
using R2API;
using RoR2;
using UnityEngine;
using RoR2.Projectile;
using UnityEngine.Networking;

namespace TalneLin.Components
{
	[RequireComponent(typeof(ProjectileController))]
	public class ProjectileImpactSpawner : MonoBehaviour, IProjectileImpactBehavior
	{
		public GameObject prefab;
		public bool useRotation;

		public void OnProjectileImpact(ProjectileImpactInfo impactInfo)
		{
			if (NetworkServer.active)
			{
				Quaternion rotation = Quaternion.identity;
				// Without this flag, the spawned projectile uses identity rotation instead of this
				// projectile's facing.
				if (useRotation) { rotation = base.transform.rotation; }
				ProjectileController projectileController = base.GetComponent<ProjectileController>();
				ProjectileDamage projectileDamage = base.GetComponent<ProjectileDamage>();

				// Nothing spawns if the projectile has no ProjectileDamage.
				if (projectileDamage && projectileController)
				{
					ProjectileManager.instance.FireProjectile(prefab, base.transform.position, rotation, projectileController.owner, projectileDamage.damage, projectileDamage.force, projectileDamage.crit, projectileDamage.damageColorIndex);
				}
			}
		}
	}
}

// Stand-in for the game's projectiles: ProjectileManager fires a prefab (owner, team, damage, speed, target);
// ProjectileSimple moves it each frame; ProjectileController finds what it runs into and tells its impact
// behaviours; explosions and damage zones deal their damage; ghosts follow their projectile.
// Also OverlapAttack with its hit boxes, which the damage zone fires.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using RoR2.Audio;

namespace RoR2.Projectile
{
    public struct FireProjectileInfo
    {
        public GameObject projectilePrefab;
        public Vector3 position;
        public Quaternion rotation;
        public GameObject owner, target;
        public bool useSpeedOverride, useFuseOverride;
        public float speedOverride, fuseOverride;
        public float damage, force;
        public bool crit;
        public DamageColorIndex damageColorIndex;
        public ProcChainMask procChainMask;
        public DamageType? damageTypeOverride;
    }

    public struct ProjectileImpactInfo
    {
        public Collider collider;
        public Vector3 estimatedPointOfImpact, estimatedImpactNormal;
        /// <summary>The hurt box run into (also when it has no collider); null for the world.</summary>
        public HurtBox hurtBox;
    }

    public interface IProjectileImpactBehavior { void OnProjectileImpact(ProjectileImpactInfo impactInfo); }

    /// <summary>Calls its event (set up on the prefab) at each impact of the projectile.</summary>
    public class ProjectileImpactEventCaller : MonoBehaviour, IProjectileImpactBehavior
    {
        public UnityEvent impactEvent = new UnityEvent();
        public void OnProjectileImpact(ProjectileImpactInfo impactInfo) => impactEvent?.Invoke();
    }

    /// <summary>Fires projectiles: makes the prefab's copy and hands it its owner, team, damage and speed.</summary>
    public class ProjectileManager : MonoBehaviour
    {
        static ProjectileManager current;
        /// <summary>The manager of the scene (made on first use).</summary>
        public static ProjectileManager instance
        {
            get
            {
                if (!current) current = FindObjectOfType<ProjectileManager>() ?? new GameObject("ProjectileManager").AddComponent<ProjectileManager>();
                return current;
            }
        }
        public void OnEnable() { if (!current) current = this; }
        public void OnDisable() { if (current == this) current = null; }

        public void FireProjectile(GameObject prefab, Vector3 position, Quaternion rotation, GameObject owner, float damage, float force, bool crit,
            DamageColorIndex damageColorIndex = DamageColorIndex.Default, GameObject target = null, float speedOverride = -1f, DamageType? damageTypeOverride = null) =>
            FireProjectile(new FireProjectileInfo
            {
                projectilePrefab = prefab, position = position, rotation = rotation, owner = owner, damage = damage, force = force, crit = crit,
                damageColorIndex = damageColorIndex, target = target, speedOverride = speedOverride, useSpeedOverride = speedOverride != -1f,
                damageTypeOverride = damageTypeOverride,
            });

        /// <summary>Spawns the projectile and returns it (null without a prefab).</summary>
        public GameObject FireProjectile(FireProjectileInfo fireProjectileInfo)
        {
            var prefab = fireProjectileInfo.projectilePrefab;
            if (!prefab) return null;
            var go = Instantiate(prefab, fireProjectileInfo.position, fireProjectileInfo.rotation);
            var controller = go.GetComponent<ProjectileController>();
            if (controller)
            {
                controller.owner = fireProjectileInfo.owner;
                controller.procChainMask = fireProjectileInfo.procChainMask;
            }
            var filter = go.GetComponent<TeamFilter>();
            if (filter) filter.teamIndex = TeamComponent.GetObjectTeam(fireProjectileInfo.owner);
            var damage = go.GetComponent<ProjectileDamage>();
            if (damage)
            {
                damage.damage = fireProjectileInfo.damage;
                damage.force = fireProjectileInfo.force;
                damage.crit = fireProjectileInfo.crit;
                damage.damageColorIndex = fireProjectileInfo.damageColorIndex;
                if (fireProjectileInfo.damageTypeOverride.HasValue) damage.damageType = fireProjectileInfo.damageTypeOverride.Value;
            }
            var simple = go.GetComponent<ProjectileSimple>();
            if (simple && fireProjectileInfo.useSpeedOverride) simple.desiredForwardSpeed = fireProjectileInfo.speedOverride;
            var fuse = go.GetComponent<ProjectileFuse>();
            if (fuse && fireProjectileInfo.useFuseOverride) fuse.fuse = fireProjectileInfo.fuseOverride;
            var targeter = go.GetComponent<ProjectileTargetComponent>();
            if (targeter && fireProjectileInfo.target) targeter.target = fireProjectileInfo.target.transform;
            // The object is spawned on the network whether or not a server is running: Unity's
            // NetworkServer.Spawn logs an error and spawns nothing when the server is inactive.
            // The game's manager instead sends a client's shot to the server to be fired there.
            NetworkServer.Spawn(go);
            return go;
        }
    }

    /// <summary>
    /// The projectile's hub: owner, proc values and ghost. Each fixed frame it checks what it passed since the last
    /// one (other bodies' hurt boxes, the world) and tells its IProjectileImpactBehavior components once per collider.
    /// </summary>
    public class ProjectileController : MonoBehaviour
    {
        public GameObject owner;
        public GameObject ghostPrefab;
        public Transform ghostTransformAnchor;
        public ProjectileGhostController ghost;
        public float procCoefficient = 1f;
        public ProcChainMask procChainMask;
        public LoopSoundDef flightSoundLoop;
        public string startSound = "";
        public TeamFilter teamFilter => GetComponent<TeamFilter>();
        public float impactRadius = 0.5f;
        Vector3 lastPosition;
        readonly HashSet<object> impacted = new HashSet<object>();

        public void Start()
        {
            lastPosition = transform.position;
            var ghostPrefabToUse = ProjectileGhostReplacementManager.FindProjectileGhostPrefab(this);
            if (ghostPrefabToUse)
            {
                var anchor = ghostTransformAnchor ? ghostTransformAnchor : transform;
                var ghostObject = Instantiate(ghostPrefabToUse, anchor.position, anchor.rotation);
                ghost = ghostObject.GetComponent<ProjectileGhostController>() ?? ghostObject.AddComponent<ProjectileGhostController>();
                ghost.authorityTransform = anchor;
            }
        }

        /// <summary>
        /// Impacts here come from sweeping the path since the last fixed frame against every
        /// registered hurt box, plus a sphere cast against the world layer. The game's controller
        /// instead takes its impacts from Unity's collision and trigger callbacks on the
        /// projectile's collider.
        /// </summary>
        public void FixedUpdate()
        {
            var from = lastPosition;
            var to = transform.position;
            lastPosition = to;
            var path = to - from;
            float length = path.magnitude;
            var dir = length > 1e-5f ? path / length : transform.forward;
            var team = teamFilter ? teamFilter.teamIndex : TeamIndex.None;
            foreach (var hb in HurtBox.readOnlyHurtBoxesList.ToArray())
            {
                if (!hb || !hb.healthComponent || !hb.gameObject.activeInHierarchy) continue;
                var victim = hb.healthComponent.gameObject;
                if (victim == owner || impacted.Contains(hb.healthComponent)) continue;
                if (team != TeamIndex.None && TeamComponent.GetObjectTeam(victim) == team) continue;
                var col = hb.collider;
                var center = col ? col.bounds.center : hb.transform.position;
                float size = col ? col.bounds.extents.magnitude : hb.healthComponent.body ? hb.healthComponent.body.radius : 0.5f;
                float along = Mathf.Clamp(Vector3.Dot(center - from, dir), 0f, length);
                var closest = from + dir * along;
                if ((center - closest).magnitude > size + impactRadius) continue;
                impacted.Add(hb.healthComponent);
                Impact(new ProjectileImpactInfo { collider = col, estimatedPointOfImpact = closest, estimatedImpactNormal = -dir, hurtBox = hb });
                if (!this || !gameObject.activeInHierarchy) return;
            }
            if (length > 1e-5f && Physics.SphereCast(from, impactRadius, dir, out var hit, length, LayerIndex.world.mask) && hit.collider && impacted.Add(hit.collider))
                Impact(new ProjectileImpactInfo { collider = hit.collider, estimatedPointOfImpact = hit.point, estimatedImpactNormal = hit.normal });
        }

        /// <summary>Tells every impact behaviour of the projectile.</summary>
        public void Impact(ProjectileImpactInfo impactInfo)
        {
            foreach (var behavior in GetComponents<IProjectileImpactBehavior>())
            {
                try { behavior.OnProjectileImpact(impactInfo); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        public void OnDestroy() { if (ghost) Destroy(ghost.gameObject); }
    }

    /// <summary>The projectile's damage values, set when it is fired.</summary>
    public class ProjectileDamage : MonoBehaviour
    {
        public float damage, force;
        public bool crit;
        public DamageColorIndex damageColorIndex;
        public DamageType damageType;
    }

    /// <summary>Flies the projectile forward (with gravity when its rigidbody uses it) and removes it after lifetime seconds.</summary>
    public class ProjectileSimple : MonoBehaviour
    {
        public float desiredForwardSpeed;
        public float lifetime = 5f;
        public bool updateAfterFiring, enableVelocityOverLifetime;
        public AnimationCurve velocityOverLifetime;
        public GameObject lifetimeExpiredEffect;
        public float stopwatch;
        Vector3 velocity;

        public void Start()
        {
            velocity = transform.forward * desiredForwardSpeed;
            var rb = GetComponent<Rigidbody>();
            if (rb) rb.velocity = velocity;
        }

        public void FixedUpdate()
        {
            float dt = Time.fixedDeltaTime;
            var rb = GetComponent<Rigidbody>();
            if (updateAfterFiring || enableVelocityOverLifetime)
            {
                float speed = desiredForwardSpeed * (enableVelocityOverLifetime && velocityOverLifetime != null ? velocityOverLifetime.Evaluate(stopwatch / Mathf.Max(lifetime, 1e-5f)) : 1f);
                velocity = transform.forward * speed;
            }
            else if (rb) velocity = rb.velocity;
            if (rb && rb.useGravity && !rb.isKinematic) velocity += Physics.gravity * dt;
            if (rb) rb.velocity = velocity;
            if (rb == null || !rb.isKinematic) transform.position += velocity * dt;
            stopwatch += dt;
            if (stopwatch >= lifetime)
            {
                if (lifetimeExpiredEffect) EffectManager.SpawnEffect(lifetimeExpiredEffect, new EffectData { origin = transform.position, rotation = transform.rotation }, true);
                Destroy(gameObject);
            }
        }
    }

    /// <summary>Where a homing projectile is headed.</summary>
    public class ProjectileTargetComponent : MonoBehaviour { public Transform target; }

    /// <summary>Runs onFuse when the fuse time has passed.</summary>
    public class ProjectileFuse : MonoBehaviour
    {
        public float fuse = 1f;
        public UnityEvent onFuse = new UnityEvent();
        public void FixedUpdate()
        {
            if (!NetworkServer.active || fuse <= 0f) return;
            fuse -= Time.fixedDeltaTime;
            if (fuse <= 0f) onFuse.Invoke();
        }
    }

    /// <summary>Explodes: a blast of the projectile's damage times blastDamageCoefficient within blastRadius, then removes the projectile.</summary>
    public class ProjectileExplosion : MonoBehaviour
    {
        public float blastRadius = 1f, blastDamageCoefficient = 1f, blastProcCoefficient = 1f, bonusBlastForce;
        public Vector3 bonusBlastForceVector;
        public BlastAttack.FalloffModel falloffModel = BlastAttack.FalloffModel.Linear;
        public GameObject explosionEffect;
        public bool alive = true;
        public ProjectileController projectileController => GetComponent<ProjectileController>();
        public ProjectileDamage projectileDamage => GetComponent<ProjectileDamage>();

        public virtual void Detonate()
        {
            if (!alive) return;
            alive = false;
            if (NetworkServer.active)
            {
                var controller = projectileController;
                var damage = projectileDamage;
                var owner = controller ? controller.owner : null;
                new BlastAttack
                {
                    attacker = owner,
                    inflictor = gameObject,
                    teamIndex = TeamComponent.GetObjectTeam(gameObject) is var t && t != TeamIndex.None ? t : TeamComponent.GetObjectTeam(owner),
                    position = transform.position,
                    radius = blastRadius,
                    baseDamage = (damage ? damage.damage : 0f) * blastDamageCoefficient,
                    baseForce = (damage ? damage.force : 0f) + bonusBlastForce,
                    bonusForce = bonusBlastForceVector,
                    crit = damage && damage.crit,
                    damageType = damage ? damage.damageType : default,
                    damageColorIndex = damage ? damage.damageColorIndex : default,
                    procCoefficient = (controller ? controller.procCoefficient : 1f) * blastProcCoefficient,
                    procChainMask = controller ? controller.procChainMask : default,
                    falloffModel = falloffModel,
                }.Fire();
                if (explosionEffect) EffectManager.SpawnEffect(explosionEffect, new EffectData { origin = transform.position, scale = blastRadius }, true);
            }
            Destroy(gameObject);
        }
    }

    /// <summary>Explodes on impact (with enemies or the world, as set) or when its lifetime runs out.</summary>
    public class ProjectileImpactExplosion : ProjectileExplosion, IProjectileImpactBehavior
    {
        public float lifetime = 5f, lifetimeAfterImpact;
        public bool destroyOnEnemy = true, destroyOnWorld = true;
        public float stopwatch, stopwatchAfterImpact;
        bool hasImpact;

        public void OnProjectileImpact(ProjectileImpactInfo impactInfo)
        {
            if (!alive || hasImpact) return;
            bool enemy = impactInfo.hurtBox || (impactInfo.collider && impactInfo.collider.GetComponent<HurtBox>());
            if ((enemy && destroyOnEnemy) || (!enemy && destroyOnWorld))
            {
                hasImpact = true;
                if (lifetimeAfterImpact <= 0f) Detonate();
            }
        }

        public void FixedUpdate()
        {
            if (!alive) return;
            stopwatch += Time.fixedDeltaTime;
            if (hasImpact) stopwatchAfterImpact += Time.fixedDeltaTime;
            if ((hasImpact && stopwatchAfterImpact >= lifetimeAfterImpact) || (lifetime > 0f && stopwatch >= lifetime)) Detonate();
        }
    }

    /// <summary>
    /// A damage zone: from its start it fires an OverlapAttack fireFrequency times a second, lets the same
    /// targets be hit again resetFrequency times a second, and removes the projectile after lifetime seconds.
    /// </summary>
    public class ProjectileDotZone : MonoBehaviour
    {
        public float damageCoefficient = 1f;
        public AttackerFiltering attackerFiltering;
        public GameObject impactEffect;
        public Vector3 forceVector;
        public float overlapProcCoefficient = 1f;
        public float fireFrequency = 1f, resetFrequency = 1f, lifetime = 5f;
        public UnityEvent onBegin = new UnityEvent(), onEnd = new UnityEvent();
        public string soundLoopString = "", soundLoopStopString = "";
        public OverlapAttack attack;
        public float fireStopwatch, resetStopwatch, totalStopwatch;

        public void Start()
        {
            var controller = GetComponent<ProjectileController>();
            var damage = GetComponent<ProjectileDamage>();
            var owner = controller ? controller.owner : null;
            attack = new OverlapAttack
            {
                attacker = owner,
                inflictor = gameObject,
                teamIndex = TeamComponent.GetObjectTeam(gameObject) is var t && t != TeamIndex.None ? t : TeamComponent.GetObjectTeam(owner),
                attackerFiltering = attackerFiltering,
                procChainMask = controller ? controller.procChainMask : default,
                procCoefficient = (controller ? controller.procCoefficient : 1f) * overlapProcCoefficient,
                damage = (damage ? damage.damage : 0f) * damageCoefficient,
                forceVector = forceVector,
                isCrit = damage && damage.crit,
                damageColorIndex = damage ? damage.damageColorIndex : default,
                damageType = damage ? damage.damageType : default,
                hitEffectPrefab = impactEffect,
                hitBoxGroup = GetComponent<HitBoxGroup>(),
                fallbackOrigin = transform,
            };
            onBegin?.Invoke();
            if (!string.IsNullOrEmpty(soundLoopString)) Util.PlaySound(soundLoopString, gameObject);
        }

        public void ResetOverlap() => attack?.ResetIgnoredHealthComponents();

        public void FixedUpdate()
        {
            if (!NetworkServer.active || attack == null) return;
            float dt = Time.fixedDeltaTime;
            totalStopwatch += dt;
            resetStopwatch += dt;
            fireStopwatch += dt;
            if (resetFrequency > 0f && resetStopwatch >= 1f / resetFrequency) { ResetOverlap(); resetStopwatch -= 1f / resetFrequency; }
            if (fireFrequency > 0f && fireStopwatch >= 1f / fireFrequency) { attack.Fire(); fireStopwatch -= 1f / fireFrequency; }
            if (lifetime > 0f && totalStopwatch >= lifetime)
            {
                onEnd?.Invoke();
                if (!string.IsNullOrEmpty(soundLoopStopString)) Util.PlaySound(soundLoopStopString, gameObject);
                Destroy(gameObject);
            }
        }
    }

    /// <summary>The visual copy of a projectile: follows its projectile and goes when it goes.</summary>
    public class ProjectileGhostController : MonoBehaviour
    {
        public Transform authorityTransform, predictionTransform;
        public bool inheritScaleFromProjectile;
        public void Update()
        {
            var source = authorityTransform ? authorityTransform : predictionTransform;
            if (!source) { Destroy(gameObject); return; }
            transform.position = source.position;
            transform.rotation = source.rotation;
            if (inheritScaleFromProjectile) transform.localScale = source.lossyScale;
        }
    }
}

namespace RoR2
{
    using RoR2.Projectile;

    /// <summary>Picks the ghost a projectile shows; plainly its own ghost prefab.</summary>
    public static class ProjectileGhostReplacementManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static GameObject FindProjectileGhostPrefab(ProjectileController projectileController) =>
            projectileController ? projectileController.ghostPrefab : null;
    }

    /// <summary>A box in which an OverlapAttack hits: the transform's position and scale.</summary>
    public class HitBox : MonoBehaviour { }

    public class HitBoxGroup : MonoBehaviour
    {
        public string groupName = "";
        public HitBox[] hitBoxes = new HitBox[0];
    }

    /// <summary>
    /// A melee or zone attack: each Fire hits the living hurt boxes of other teams inside the hit boxes (or within
    /// one unit of fallbackOrigin without any), each health component once until the ignore list is reset.
    /// </summary>
    public class OverlapAttack
    {
        public GameObject attacker, inflictor;
        public TeamIndex teamIndex = TeamIndex.None;
        public AttackerFiltering attackerFiltering;
        public Vector3 forceVector;
        public float pushAwayForce, damage = 1f, procCoefficient = 1f;
        public bool isCrit;
        public ProcChainMask procChainMask;
        public DamageColorIndex damageColorIndex;
        public DamageType damageType;
        public GameObject hitEffectPrefab;
        public HitBoxGroup hitBoxGroup;
        public Transform fallbackOrigin;
        public float fallbackRadius = 1f;
        readonly List<HealthComponent> ignoredHealthComponents = new List<HealthComponent>();

        public void ResetIgnoredHealthComponents() => ignoredHealthComponents.Clear();

        bool Inside(Vector3 point, float size)
        {
            var boxes = hitBoxGroup ? hitBoxGroup.hitBoxes.Where(b => b).ToArray() : new HitBox[0];
            if (boxes.Length == 0)
                return fallbackOrigin && (point - fallbackOrigin.position).magnitude <= fallbackRadius * fallbackOrigin.lossyScale.x + size;
            foreach (var box in boxes)
            {
                var local = Quaternion.Inverse(box.transform.rotation) * (point - box.transform.position);
                var half = box.transform.lossyScale * 0.5f;
                if (Mathf.Abs(local.x) <= half.x + size && Mathf.Abs(local.y) <= half.y + size && Mathf.Abs(local.z) <= half.z + size) return true;
            }
            return false;
        }

        /// <summary>Deals the attack's damage to what is inside; the hurt boxes hit go into hitResults. True when anything was hit.</summary>
        public bool Fire(List<HurtBox> hitResults = null)
        {
            // Off the server this stub hits nothing and returns false. The game's OverlapAttack,
            // fired on a client with authority, sends the hurt boxes it finds to the server for
            // damage.
            if (!NetworkServer.active) return false;
            bool any = false;
            foreach (var hb in HurtBox.readOnlyHurtBoxesList.ToArray())
            {
                var hc = hb ? hb.healthComponent : null;
                if (!hc || !hc.alive || ignoredHealthComponents.Contains(hc)) continue;
                bool self = hc.gameObject == attacker;
                if (self && attackerFiltering != AttackerFiltering.AlwaysHit && attackerFiltering != AttackerFiltering.AlwaysHitSelf) continue;
                if (!self && teamIndex != TeamIndex.None && TeamComponent.GetObjectTeam(hc.gameObject) == teamIndex) continue;
                var col = hb.collider;
                var center = col ? col.bounds.center : hb.transform.position;
                float size = col ? col.bounds.extents.magnitude : hc.body ? hc.body.radius : 0.5f;
                if (!Inside(center, size)) continue;
                ignoredHealthComponents.Add(hc);
                hitResults?.Add(hb);
                var info = new DamageInfo
                {
                    attacker = attacker,
                    inflictor = inflictor,
                    damage = damage,
                    crit = isCrit,
                    force = forceVector + (pushAwayForce != 0f && inflictor ? (center - inflictor.transform.position).normalized * pushAwayForce : Vector3.zero),
                    position = center,
                    procChainMask = procChainMask,
                    procCoefficient = procCoefficient,
                    damageColorIndex = damageColorIndex,
                    damageType = damageType,
                    inflictedHurtbox = hb,
                };
                info.ModifyDamageInfo(hb.damageModifier);
                hc.TakeDamage(info);
                if (GlobalEventManager.instance)
                {
                    GlobalEventManager.instance.OnHitEnemy(info, hc.gameObject);
                    GlobalEventManager.instance.OnHitAll(info, hc.gameObject);
                }
                any = true;
            }
            return any;
        }
    }
}

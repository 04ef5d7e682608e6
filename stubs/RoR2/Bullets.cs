// Stand-in for the game's hitscan attacks and physics layers: BulletAttack (rays that hit the hurt boxes along
// them, stop at the world or at whatever its stopper mask names, and deal damage through HealthComponent) and
// LayerIndex.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RoR2
{
    /// <summary>The game's physics layers: index and mask.</summary>
    public struct LayerIndex
    {
        public int intVal;
        public LayerMask mask => intVal >= 0 ? (LayerMask)(1 << intVal) : (LayerMask)0;
        LayerIndex(int value) { intVal = value; }

        public static readonly LayerIndex world = new LayerIndex(11);
        public static readonly LayerIndex projectile = new LayerIndex(14);
        public static readonly LayerIndex entityPrecise = new LayerIndex(22);
    }

    /// <summary>
    /// A hitscan attack: bulletCount rays from origin along aimVector (spread between minSpread and maxSpread
    /// degrees). Each ray hits the hurt boxes it passes (each health component once), in order, until the world
    /// or something named in stopperMask stops it; each hit goes to hitCallback (by default: damage).
    /// </summary>
    public class BulletAttack
    {
        public enum FalloffModel { None, DefaultBullet, Buckshot }
        public delegate bool HitCallback(BulletAttack bulletAttack, ref BulletHit hitInfo);
        public delegate void ModifyOutgoingDamageCallback(BulletAttack bulletAttack, ref BulletHit hitInfo, DamageInfo damageInfo);

        public struct BulletHit
        {
            public Vector3 direction, point, surfaceNormal;
            public float distance;
            public Collider collider;
            public HurtBox hitHurtBox;
            public GameObject entityObject;
            public HurtBox.DamageModifier damageModifier;
            public bool isSniperHit;
        }

        public GameObject owner, weapon;
        public Vector3 origin, aimVector;
        public float minSpread, maxSpread, spreadPitchScale = 1f, spreadYawScale = 1f;
        public uint bulletCount = 1;
        public float damage = 1f, force, procCoefficient = 1f, radius, maxDistance = 200f;
        public bool isCrit, sniper, smartCollision, HitEffectNormal = true;
        public string muzzleName = "";
        public GameObject hitEffectPrefab, tracerEffectPrefab;
        public ProcChainMask procChainMask;
        public DamageType damageType;
        public DamageColorIndex damageColorIndex;
        public FalloffModel falloffModel = FalloffModel.DefaultBullet;
        public LayerMask stopperMask = LayerIndex.world.mask | LayerIndex.entityPrecise.mask;
        public HitCallback hitCallback = defaultHitCallback;
        public ModifyOutgoingDamageCallback modifyOutgoingDamageCallback;

        public static readonly HitCallback defaultHitCallback = DefaultHitCallbackImplementation;

        /// <summary>Damage multiplier at the given distance: full up to 25 m, then down to half (a quarter for buckshot) by 60 m.</summary>
        public static float CalcFalloffFactor(FalloffModel model, float distance)
        {
            if (model == FalloffModel.None) return 1f;
            float t = Mathf.InverseLerp(25f, 60f, distance);
            return Mathf.Lerp(1f, model == FalloffModel.Buckshot ? 0.25f : 0.5f, t);
        }

        /// <summary>Fires every bullet.</summary>
        public void Fire()
        {
            var dir = aimVector.sqrMagnitude > 0f ? aimVector.normalized : Vector3.forward;
            for (uint i = 0; i < Math.Max(1u, bulletCount); i++)
                FireSingle(Util.ApplySpread(dir, minSpread, maxSpread, spreadYawScale, spreadPitchScale));
        }

        /// <summary>Fires one ray in the given direction.</summary>
        public void FireSingle(Vector3 direction)
        {
            direction = direction.normalized;
            float reach = maxDistance;
            BulletHit? worldHit = null;
            if (Physics.SphereCast(origin, radius, direction, out var rh, maxDistance, LayerIndex.world.mask))
            {
                worldHit = new BulletHit { direction = direction, point = rh.point, surfaceNormal = rh.normal, distance = rh.distance, collider = rh.collider, entityObject = rh.collider ? rh.collider.gameObject : null };
                if ((stopperMask & LayerIndex.world.mask) != 0) reach = rh.distance;
            }
            bool stopAtEntities = (stopperMask & LayerIndex.entityPrecise.mask) != 0;
            var seen = new HashSet<HealthComponent>();
            foreach (var hit in HurtBoxesAlong(direction, reach))
            {
                var hb = hit.hitHurtBox;
                if (!seen.Add(hb.healthComponent)) continue;
                var h = hit;
                hitCallback?.Invoke(this, ref h);
                if (stopAtEntities) return;
            }
            if (worldHit.HasValue && (stopperMask & LayerIndex.world.mask) != 0)
            {
                var h = worldHit.Value;
                hitCallback?.Invoke(this, ref h);
            }
        }

        /// <summary>The hurt boxes of other bodies that the ray passes within reach, nearest first.</summary>
        IEnumerable<BulletHit> HurtBoxesAlong(Vector3 direction, float reach)
        {
            var hits = new List<BulletHit>();
            foreach (var hb in HurtBox.readOnlyHurtBoxesList.ToArray())
            {
                if (!hb || !hb.healthComponent || !hb.gameObject.activeInHierarchy) continue;
                if (owner && hb.healthComponent.gameObject == owner) continue;
                var col = hb.collider;
                var center = col ? col.bounds.center : hb.transform.position;
                float size = col ? col.bounds.extents.magnitude : hb.healthComponent.body ? hb.healthComponent.body.radius : 0.5f;
                var to = center - origin;
                float along = Vector3.Dot(to, direction);
                if (along < 0f || along > reach + size) continue;
                var closest = origin + direction * along;
                if ((center - closest).magnitude > radius + size) continue;
                hits.Add(new BulletHit
                {
                    direction = direction, point = closest, surfaceNormal = -direction, distance = Mathf.Max(0f, along),
                    collider = col, hitHurtBox = hb, entityObject = hb.healthComponent.gameObject,
                    damageModifier = hb.damageModifier, isSniperHit = sniper && hb.isSniperTarget,
                });
            }
            return hits.OrderBy(h => h.distance);
        }

        /// <summary>Deals the bullet's damage to the hit's health component (not to its own team); true when it did.</summary>
        public static bool DefaultHitCallbackImplementation(BulletAttack bulletAttack, ref BulletHit hitInfo)
        {
            var hb = hitInfo.hitHurtBox;
            var hc = hb ? hb.healthComponent : null;
            if (!hc) return false;
            var attackerTeam = bulletAttack.owner ? TeamComponent.GetObjectTeam(bulletAttack.owner) : TeamIndex.None;
            var victimTeam = TeamComponent.GetObjectTeam(hc.gameObject);
            if (attackerTeam != TeamIndex.None && attackerTeam == victimTeam) return false;
            var damageInfo = new DamageInfo
            {
                damage = bulletAttack.damage * CalcFalloffFactor(bulletAttack.falloffModel, hitInfo.distance),
                crit = bulletAttack.isCrit,
                attacker = bulletAttack.owner,
                inflictor = bulletAttack.weapon,
                position = hitInfo.point,
                force = hitInfo.direction * bulletAttack.force,
                procChainMask = bulletAttack.procChainMask,
                procCoefficient = bulletAttack.procCoefficient,
                damageType = bulletAttack.damageType,
                damageColorIndex = bulletAttack.damageColorIndex,
                inflictedHurtbox = hb,
            };
            damageInfo.ModifyDamageInfo(hitInfo.damageModifier);
            if (hitInfo.isSniperHit) { damageInfo.crit = true; damageInfo.damageColorIndex = DamageColorIndex.Sniper; }
            bulletAttack.modifyOutgoingDamageCallback?.Invoke(bulletAttack, ref hitInfo, damageInfo);
            hc.TakeDamage(damageInfo);
            if (GlobalEventManager.instance)
            {
                GlobalEventManager.instance.OnHitEnemy(damageInfo, hc.gameObject);
                GlobalEventManager.instance.OnHitAll(damageInfo, hc.gameObject);
            }
            return true;
        }
    }

    public static partial class Util
    {
        /// <summary>Turns the direction by a random angle between minSpread and maxSpread degrees, scaled per axis, plus the given bonus yaw and pitch.</summary>
        public static Vector3 ApplySpread(Vector3 aimDirection, float minSpread, float maxSpread, float spreadYawScale, float spreadPitchScale, float bonusYaw = 0f, float bonusPitch = 0f)
        {
            var forward = aimDirection.sqrMagnitude > 0f ? aimDirection.normalized : Vector3.forward;
            float angle = UnityEngine.Random.Range(minSpread, maxSpread);
            float around = UnityEngine.Random.Range(0f, 360f) * Mathf.Deg2Rad;
            float yaw = Mathf.Cos(around) * angle * spreadYawScale + bonusYaw;
            float pitch = Mathf.Sin(around) * angle * spreadPitchScale + bonusPitch;
            if (yaw == 0f && pitch == 0f) return forward;
            var right = Vector3.Cross(Vector3.up, forward);
            if (right.sqrMagnitude < 1e-6f) right = Vector3.right;
            return (Quaternion.AngleAxis(yaw, Vector3.up) * Quaternion.AngleAxis(-pitch, right.normalized) * forward).normalized;
        }
    }
}

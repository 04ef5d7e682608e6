// Stand-in for the game's combat: damage infos and reports, health with armor and shields, the damage
// receivers, global hit/death events, teams, hurt boxes, targeting searches and blast attacks.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    /// <summary>
    /// Imitates the game's damage flow. A DamageInfo goes into HealthComponent.TakeDamage. That
    /// method runs the incoming receivers, scales the damage by crit and armor, and drains barrier,
    /// then shield, then health. It then builds a DamageReport and passes it to the take and deal
    /// receivers, to the GlobalEventManager events and, on a death, to the kill receivers. Teams
    /// are stored as a byte mask and as static per-team lists that TeamComponent fills on enable
    /// and empties on disable. Hurt boxes add themselves to static lists on enable, and
    /// BullseyeSearch, BlastAttack and ContactDamage scan those lists directly.
    /// </summary>
    [Flags]
    public enum DamageType : uint
    {
        Generic = 0, NonLethal = 1u << 0, BypassArmor = 1u << 1, ResetCooldownsOnKill = 1u << 2, SlowOnHit = 1u << 3,
        WeakOnHit = 1u << 4, AOE = 1u << 5, ClayGoo = 1u << 6, BypassBlock = 1u << 7, VoidDeath = 1u << 8,
        BleedOnHit = 1u << 9, PoisonOnHit = 1u << 10, IgniteOnHit = 1u << 11, Freeze2s = 1u << 12, Stun1s = 1u << 13,
        DoT = 1u << 14, BypassOneShotProtection = 1u << 15, Silent = 1u << 16, BlightOnHit = 1u << 17, FallDamage = 1u << 18,
        CrippleOnHit = 1u << 19, Shock5s = 1u << 20, SuperBleedOnCrit = 1u << 21, FruitOnHit = 1u << 22, LunarSecondaryRootOnHit = 1u << 23,
    }

    public enum ProcType
    {
        Behemoth, ChainLightning, Missile, Thorns, AACannon, BleedOnHit, IcicleDamage, FractureOnHit, StickyBomb, Rings,
        PlasmaShrimp, HealOnHit, HealOnCrit, LightningStrikeOnHit, Meatball, BounceNearby, CrocoPoison, Backstab, MicroMissile, FractureOnHitProc,
        LoaderLightning, SharedSuffering, LunarPotionActivation, Count,
    }

    /// <summary>Which proc effects a hit has already gone through, so chains do not loop.</summary>
    public struct ProcChainMask
    {
        public uint mask;
        public void AddProc(ProcType procType) => mask |= 1u << (int)procType;
        public bool HasProc(ProcType procType) => (mask & (1u << (int)procType)) != 0;
        public override string ToString() => Convert.ToString(mask, 2);
    }

    public class DamageInfo
    {
        public float damage;
        public bool crit;
        public GameObject attacker, inflictor;
        public Vector3 position, force;
        public bool rejected;
        public ProcChainMask procChainMask;
        public float procCoefficient = 1f;
        public DamageType damageType;
        public DamageColorIndex damageColorIndex;
        public DotController.DotIndex dotIndex = DotController.DotIndex.None;
        public bool canRejectForce = true;
        public HurtBox inflictedHurtbox;
        public void ModifyDamageInfo(HurtBox.DamageModifier damageModifier)
        {
            if (damageModifier == HurtBox.DamageModifier.Weak) damageType |= DamageType.WeakOnHit;
        }
    }

    /// <summary>What one hit did: who dealt it, who took it, how much.</summary>
    public class DamageReport
    {
        public readonly DamageInfo damageInfo;
        public readonly HealthComponent victim;
        public readonly CharacterBody victimBody, attackerBody;
        public readonly CharacterMaster victimMaster, attackerMaster;
        public readonly TeamIndex victimTeamIndex, attackerTeamIndex;
        public readonly GameObject attacker;
        public readonly float damageDealt, combinedHealthBeforeDamage;
        public readonly bool victimIsElite, victimIsBoss;

        public DamageReport(DamageInfo damageInfo, HealthComponent victim, float damageDealt, float combinedHealthBeforeDamage)
        {
            this.damageInfo = damageInfo;
            this.victim = victim;
            this.damageDealt = damageDealt;
            this.combinedHealthBeforeDamage = combinedHealthBeforeDamage;
            attacker = damageInfo.attacker;
            victimBody = victim ? victim.body : null;
            victimMaster = victimBody ? victimBody.master : null;
            victimTeamIndex = victimBody ? victimBody.teamComponent ? victimBody.teamComponent.teamIndex : TeamIndex.None : TeamIndex.None;
            victimIsElite = victimBody && victimBody.isElite;
            victimIsBoss = victimBody && victimBody.isBoss;
            attackerBody = attacker ? attacker.GetComponent<CharacterBody>() : null;
            attackerMaster = attackerBody ? attackerBody.master : null;
            attackerTeamIndex = attacker ? TeamComponent.GetObjectTeam(attacker) : TeamIndex.None;
        }
    }

    public interface IOnIncomingDamageServerReceiver { void OnIncomingDamageServer(DamageInfo damageInfo); }
    public interface IOnTakeDamageServerReceiver { void OnTakeDamageServer(DamageReport damageReport); }
    public interface IOnDamageDealtServerReceiver { void OnDamageDealtServer(DamageReport damageReport); }
    public interface IOnKilledServerReceiver { void OnKilledServer(DamageReport damageReport); }
    public interface IOnKilledOtherServerReceiver { void OnKilledOtherServer(DamageReport damageReport); }

    public partial class HealthComponent : NetworkBehaviour
    {
        public float health, shield, barrier;
        public bool godMode;
        public GameObject lastHitAttacker { get; private set; }
        public DamageType killingDamageType { get; private set; }
        public float timeSinceLastHit = float.PositiveInfinity;
        /// <summary>Seconds a dead body stays before it is removed (the death animation's time).</summary>
        public static float corpseLifetime = 2f;
        /// <summary>Collected from the object's components at Awake; behaviours added later append themselves.</summary>
        public IOnIncomingDamageServerReceiver[] onIncomingDamageReceivers = new IOnIncomingDamageServerReceiver[0];
        public IOnTakeDamageServerReceiver[] onTakeDamageReceivers = new IOnTakeDamageServerReceiver[0];
        CharacterBody cachedBody;
        bool wasAlive = true;

        public CharacterBody body => cachedBody ? cachedBody : cachedBody = GetComponent<CharacterBody>();
        public float Networkhealth { get => health; set => health = value; }
        public float Networkshield { get => shield; set => shield = value; }
        public bool alive => health > 0;
        public float fullHealth => body ? body.maxHealth : health;
        public float fullShield => body ? body.maxShield : 0;
        public float fullBarrier => fullCombinedHealth;
        public float fullCombinedHealth => fullHealth + fullShield;
        public float combinedHealth => health + shield + barrier;
        public float combinedHealthFraction => fullCombinedHealth > 0 ? (health + shield) / fullCombinedHealth : 0;

        public void Awake()
        {
            onIncomingDamageReceivers = GetComponents<IOnIncomingDamageServerReceiver>();
            onTakeDamageReceivers = GetComponents<IOnTakeDamageServerReceiver>();
        }

        /// <summary>A body starts with its full health and shield, whatever its prefab's health field holds.</summary>
        public void Start()
        {
            if (wasAlive && body)
            {
                body.RecalculateStats();
                health = fullHealth;
                shield = fullShield;
            }
        }

        public void FixedUpdate()
        {
            timeSinceLastHit += Time.fixedDeltaTime;
            if (NetworkServer.active) ServerFixedUpdate();
        }

        /// <summary>Regeneration, barrier decay, and the shield refilling once the body is out of danger.</summary>
        public void ServerFixedUpdate()
        {
            if (!alive) return;
            float dt = Time.fixedDeltaTime;
            if (body && body.regen != 0) { if (body.regen > 0) Heal(body.regen * dt, default, false); else health = Mathf.Max(1f, health + body.regen * dt); }
            if (barrier > 0) barrier = Mathf.Max(0f, barrier - fullBarrier / 30f * dt);
            if (body && body.outOfDanger && shield < fullShield) shield = Mathf.Min(fullShield, shield + fullShield * 0.5f * dt);
        }

        /// <summary>A hit on this body: incoming receivers first, then armor, then shield before health.</summary>
        public void TakeDamage(DamageInfo damageInfo)
        {
            if (!NetworkServer.active || !alive || godMode || damageInfo == null) return;
            foreach (var receiver in onIncomingDamageReceivers.ToArray()) receiver?.OnIncomingDamageServer(damageInfo);
            if (damageInfo.rejected) return;

            var attackerBody = damageInfo.attacker ? damageInfo.attacker.GetComponent<CharacterBody>() : null;
            float damage = damageInfo.damage;
            if (damageInfo.crit) damage *= attackerBody ? attackerBody.critMultiplier : 2f;
            if ((damageInfo.damageType & DamageType.BypassArmor) == 0 && body)
            {
                float armor = body.armor;
                damage *= armor >= 0 ? 1f - armor / (armor + 100f) : 2f - 100f / (100f - armor);
            }
            if (damage < 0) damage = 0;
            float before = combinedHealth;
            // No block, one-shot protection or item-based reduction is applied, so BypassBlock and
            // BypassOneShotProtection change nothing in this stub, while the game's TakeDamage
            // checks both flags.
            if ((damageInfo.damageType & DamageType.NonLethal) != 0) damage = Mathf.Min(damage, Mathf.Max(0f, combinedHealth - 1f));

            float left = damage;
            float fromBarrier = Mathf.Min(barrier, left); barrier -= fromBarrier; left -= fromBarrier;
            float fromShield = Mathf.Min(shield, left); shield -= fromShield; left -= fromShield;
            health = Mathf.Max(0f, health - left);
            if (health <= 0) { health = 0; killingDamageType = damageInfo.damageType; }

            timeSinceLastHit = 0;
            lastHitAttacker = damageInfo.attacker;
            if (body) body.OnTakeDamageServer();
            if (attackerBody && attackerBody != body) attackerBody.OnDealDamageServer();
            if (damageInfo.force != Vector3.zero) TakeDamageForce(damageInfo);

            var report = new DamageReport(damageInfo, this, damage, before);
            foreach (var receiver in onTakeDamageReceivers) receiver?.OnTakeDamageServer(report);
            if (damageInfo.attacker)
                foreach (var receiver in damageInfo.attacker.GetComponents<IOnDamageDealtServerReceiver>()) receiver.OnDamageDealtServer(report);
            // The client event fires right here on the server in this stub, while the game sends
            // the report over the network and raises onClientDamageNotified on clients.
            GlobalEventManager.ServerDamageDealt(report);
            if (!alive && wasAlive)
            {
                wasAlive = false;
                GlobalEventManager.instance.OnCharacterDeath(report);
                if (body && body.master) body.master.OnBodyDeath(body);
                // This stub removes the dead object itself after corpseLifetime seconds, while in
                // the game the body's death behaviour handles removal.
                Destroy(gameObject, corpseLifetime);
            }
        }

        public void TakeDamageForce(DamageInfo damageInfo, bool alwaysApply = false, bool disableAirControlUntilCollision = false)
        {
            if (damageInfo.canRejectForce || alwaysApply) TakeDamageForce(damageInfo.force, alwaysApply, disableAirControlUntilCollision);
        }

        /// <summary>Pushes the body: its rigidbody gets the impulse (a character motor adds its own handling).</summary>
        public void TakeDamageForce(Vector3 force, bool alwaysApply = false, bool disableAirControlUntilCollision = false)
        {
            onForceTaken?.Invoke(this, force, alwaysApply, disableAirControlUntilCollision);
            var rb = GetComponent<Rigidbody>();
            if (rb && !rb.isKinematic) rb.AddForce(force, ForceMode.Impulse);
        }
        /// <summary>Lets a movement component of the body take the push (the character motor's part).</summary>
        public static event Action<HealthComponent, Vector3, bool, bool> onForceTaken;

        public float Heal(float amount, ProcChainMask procChainMask, bool nonRegen = true)
        {
            if (!NetworkServer.active || !alive || amount <= 0) return 0;
            float before = health;
            health = Mathf.Min(health + amount, fullHealth);
            return health - before;
        }

        public void RechargeShield(float value) { if (NetworkServer.active && alive) shield = Mathf.Min(shield + value, fullShield); }

        /// <summary>Kills the body outright, credited to the killer given.</summary>
        public void Suicide(GameObject killerOverride = null, GameObject inflictorOverride = null, DamageType damageType = DamageType.Generic)
        {
            if (!alive) return;
            TakeDamage(new DamageInfo
            {
                damage = combinedHealth * 10f + 1f, position = transform.position, attacker = killerOverride, inflictor = inflictorOverride,
                damageType = damageType | DamageType.BypassArmor | DamageType.BypassBlock | DamageType.BypassOneShotProtection, procCoefficient = 0f,
            });
        }

        public struct HealthBarValues
        {
            public bool hasInfusion, hasVoidShields, isElite, isBoss;
            public float cullFraction, healthFraction, shieldFraction, barrierFraction, curseFraction;
            public int healthDisplayValue, maxHealthDisplayValue;
        }

        /// <summary>How the health bar splits: health, shield and barrier over the full bar, plus the curse part.</summary>
        public HealthBarValues GetHealthBarValues()
        {
            float curse = body ? 1f - 1f / Mathf.Max(1f, body.cursePenalty) : 0f;
            float total = Mathf.Max(fullCombinedHealth, 1f);
            float scale = (1f - curse) / total;
            // hasVoidShields and cullFraction are never set here and keep their defaults (false
            // and 0), while the game fills them from the body's state.
            return new HealthBarValues
            {
                hasInfusion = body && body.inventory && body.inventory.infusionBonus > 0,
                isElite = body && body.isElite,
                isBoss = body && body.isBoss,
                healthFraction = Mathf.Clamp01(health * scale),
                shieldFraction = Mathf.Clamp01(shield * scale),
                barrierFraction = Mathf.Clamp01(barrier / total),
                curseFraction = curse,
                healthDisplayValue = Mathf.CeilToInt(combinedHealth),
                maxHealthDisplayValue = Mathf.CeilToInt(fullHealth),
            };
        }

        /// <summary>Follows a change of the body's maxima: gains are added, losses clamp.</summary>
        public void OnMaxValuesChanged(float oldMaxHealth, float oldMaxShield)
        {
            if (!wasAlive) return;
            if (fullHealth > oldMaxHealth) health += fullHealth - oldMaxHealth;
            if (fullShield > oldMaxShield) shield += fullShield - oldMaxShield;
            health = Mathf.Min(health, fullHealth);
            shield = Mathf.Min(shield, fullShield);
        }
    }

    /// <summary>The game's hub of hit and death events.</summary>
    public partial class GlobalEventManager : MonoBehaviour
    {
        static GlobalEventManager current;
        public static GlobalEventManager instance
        {
            get { if (!current) current = new GameObject("GlobalEventManager").AddComponent<GlobalEventManager>(); return current; }
        }
        public static event Action<DamageReport> onCharacterDeathGlobal;
        public static event Action<DamageReport> onServerDamageDealt;
        public static event Action<DamageReport> onClientDamageNotified;

        public void Awake() { if (!current) current = this; }

        public static void ServerDamageDealt(DamageReport damageReport)
        {
            onServerDamageDealt?.Invoke(damageReport);
            onClientDamageNotified?.Invoke(damageReport);
        }

        /// <summary>On-hit effects of a hit on an enemy: the damage type's debuffs and the attacker's bleed chance.</summary>
        public void OnHitEnemy(DamageInfo damageInfo, GameObject victim)
        {
            // Only the damage type's debuffs and bleed chance are applied, while the game's
            // OnHitEnemy also rolls the attacker's on-hit item effects.
            if (!NetworkServer.active || damageInfo.procCoefficient == 0f || damageInfo.rejected || !victim) return;
            var victimBody = victim.GetComponent<CharacterBody>();
            var attackerBody = damageInfo.attacker ? damageInfo.attacker.GetComponent<CharacterBody>() : null;
            if (!victimBody) return;
            var type = damageInfo.damageType;
            float coef = damageInfo.procCoefficient;
            if ((type & DamageType.SlowOnHit) != 0) victimBody.AddTimedBuff(RoR2Content.Buffs.Slow60, 2f * coef);
            if ((type & DamageType.ClayGoo) != 0 && (victimBody.bodyFlags & CharacterBody.BodyFlags.ImmuneToGoo) == 0) victimBody.AddTimedBuff(RoR2Content.Buffs.ClayGoo, 2f);
            if ((type & DamageType.CrippleOnHit) != 0) victimBody.AddTimedBuff(RoR2Content.Buffs.Cripple, 3f);
            if (!damageInfo.attacker) return;
            if (!damageInfo.procChainMask.HasProc(ProcType.BleedOnHit) &&
                ((type & DamageType.BleedOnHit) != 0 || (attackerBody && Util.CheckRoll(attackerBody.bleedChance * coef, attackerBody.master))))
            {
                DotController.InflictDot(victim, damageInfo.attacker, DotController.DotIndex.Bleed, 3f * coef, 1f);
            }
            if ((type & DamageType.PoisonOnHit) != 0) DotController.InflictDot(victim, damageInfo.attacker, DotController.DotIndex.Poison, 10f * coef, 1f);
            if ((type & DamageType.BlightOnHit) != 0) DotController.InflictDot(victim, damageInfo.attacker, DotController.DotIndex.Blight, 5f * coef, 1f);
            if ((type & DamageType.IgniteOnHit) != 0) DotController.InflictDot(victim, damageInfo.attacker, DotController.DotIndex.Burn, 4f * coef, 1f);
            var stateOnHurt = victim.GetComponent<SetStateOnHurt>();
            if (stateOnHurt)
            {
                if ((type & DamageType.Freeze2s) != 0) stateOnHurt.SetFrozen(2f * coef);
                if ((type & DamageType.Stun1s) != 0) stateOnHurt.SetStun(1f);
                if ((type & DamageType.Shock5s) != 0) stateOnHurt.SetShock(5f);
            }
        }

        /// <summary>On-hit effects for anything hit, enemy or not (none in the base game's stand-in).</summary>
        public void OnHitAll(DamageInfo damageInfo, GameObject hitObject) { }

        /// <summary>A body died: the victim's and the killer's receivers, then the global event.</summary>
        public void OnCharacterDeath(DamageReport damageReport)
        {
            if (!NetworkServer.active || damageReport == null) return;
            if (damageReport.victim)
                foreach (var receiver in damageReport.victim.GetComponents<IOnKilledServerReceiver>()) receiver.OnKilledServer(damageReport);
            if (damageReport.attackerBody)
                foreach (var receiver in damageReport.attackerBody.GetComponents<IOnKilledOtherServerReceiver>()) receiver.OnKilledOtherServer(damageReport);
            onCharacterDeathGlobal?.Invoke(damageReport);
        }
    }

    public class HurtBox : MonoBehaviour
    {
        public enum DamageModifier { Normal, SniperTarget, Weak, Barrier }
        public HealthComponent healthComponent;
        public HurtBoxGroup hurtBoxGroup;
        public bool isBullseye, isSniperTarget;
        public DamageModifier damageModifier;
        public short indexInGroup = -1;
        static readonly List<HurtBox> bullseyes = new List<HurtBox>();
        static readonly List<HurtBox> enabledBoxes = new List<HurtBox>();
        public static readonly ReadOnlyCollection<HurtBox> readOnlyBullseyesList = bullseyes.AsReadOnly();
        public static readonly ReadOnlyCollection<HurtBox> readOnlyHurtBoxesList = enabledBoxes.AsReadOnly();
        public Collider collider => GetComponent<Collider>();
        public TeamIndex teamIndex => healthComponent ? TeamComponent.GetObjectTeam(healthComponent.gameObject) : TeamIndex.None;

        public void OnEnable() { enabledBoxes.Add(this); if (isBullseye) bullseyes.Add(this); }
        public void OnDisable() { enabledBoxes.Remove(this); bullseyes.Remove(this); }
    }

    public class HurtBoxGroup : MonoBehaviour
    {
        public HurtBox[] hurtBoxes = new HurtBox[0];
        public HurtBox mainHurtBox;
        public int bullseyeCount;

        /// <summary>Numbers the group's hurt boxes and points them back at the group.</summary>
        public void OnValidate()
        {
            bullseyeCount = 0;
            for (short i = 0; i < hurtBoxes.Length; i++)
            {
                if (!hurtBoxes[i]) continue;
                hurtBoxes[i].hurtBoxGroup = this;
                hurtBoxes[i].indexInGroup = i;
                if (hurtBoxes[i].isBullseye) bullseyeCount++;
            }
            if (!mainHurtBox && hurtBoxes.Length > 0) mainHurtBox = hurtBoxes.FirstOrDefault(h => h && h.isBullseye) ?? hurtBoxes[0];
        }
    }

    /// <summary>A set of teams, one bit each.</summary>
    public struct TeamMask
    {
        public byte a;
        public static readonly TeamMask none = default;
        public static readonly TeamMask all = new TeamMask { a = (1 << (int)TeamIndex.Count) - 1 };
        public static readonly TeamMask allButNeutral = AllExcept(TeamIndex.Neutral);
        public bool HasTeam(TeamIndex teamIndex) => teamIndex >= 0 && teamIndex < TeamIndex.Count && (a & (1 << (int)teamIndex)) != 0;
        public void AddTeam(TeamIndex teamIndex) { if (teamIndex >= 0 && teamIndex < TeamIndex.Count) a |= (byte)(1 << (int)teamIndex); }
        public void RemoveTeam(TeamIndex teamIndex) { if (teamIndex >= 0 && teamIndex < TeamIndex.Count) a &= (byte)~(1 << (int)teamIndex); }
        public static TeamMask AllExcept(TeamIndex teamIndex) { var m = all; m.RemoveTeam(teamIndex); return m; }
        public static TeamMask GetEnemyTeams(TeamIndex teamIndex) { var m = all; m.RemoveTeam(teamIndex); m.RemoveTeam(TeamIndex.Neutral); return m; }
    }

    public partial class TeamComponent : MonoBehaviour
    {
        static readonly List<TeamComponent>[] members = Enumerable.Range(0, (int)TeamIndex.Count).Select(_ => new List<TeamComponent>()).ToArray();
        TeamIndex team = TeamIndex.Neutral;
        bool registered, live;
        public TeamIndex teamIndex
        {
            get => team;
            set { if (registered) Unregister(); team = value; if (live) Register(); }
        }
        public CharacterBody body => GetComponent<CharacterBody>();
        public void OnEnable() { live = true; registered = false; Register(); }
        public void OnDisable() { live = false; Unregister(); }
        void Register() { if (!registered && team >= 0 && team < TeamIndex.Count) { members[(int)team].Add(this); registered = true; } }
        void Unregister() { if (registered) { members[(int)team].Remove(this); registered = false; } }

        public static ReadOnlyCollection<TeamComponent> GetTeamMembers(TeamIndex teamIndex) =>
            (teamIndex >= 0 && teamIndex < TeamIndex.Count ? members[(int)teamIndex] : new List<TeamComponent>()).Where(t => t).ToList().AsReadOnly();
        public static TeamIndex GetObjectTeam(GameObject gameObject)
        {
            if (!gameObject) return TeamIndex.None;
            var tc = gameObject.GetComponent<TeamComponent>();
            if (tc) return tc.teamIndex;
            var filter = gameObject.GetComponent<TeamFilter>();
            return filter ? filter.teamIndex : TeamIndex.None;
        }
    }

    /// <summary>Team of a non-character object (projectiles, zones).</summary>
    public class TeamFilter : NetworkBehaviour
    {
        public TeamIndex teamIndexInternal = TeamIndex.None;
        public TeamIndex teamIndex { get => teamIndexInternal; set => teamIndexInternal = value; }
        public TeamIndex defaultTeam = TeamIndex.None;
        public void Awake() { if (teamIndexInternal == TeamIndex.None) teamIndexInternal = defaultTeam; }
    }

    public static class TeamManager
    {
        /// <summary>Different teams fight; no friendly fire.</summary>
        public static bool IsTeamEnemy(TeamIndex teamA, TeamIndex teamB) => teamA != teamB || teamA == TeamIndex.None;
    }

    /// <summary>Finds bullseye hurt boxes by team, distance and view angle, sorted.</summary>
    public class BullseyeSearch
    {
        public enum SortMode { None, Distance, Angle, DistanceAndAngle }
        public CharacterBody viewer;
        public Vector3 searchOrigin, searchDirection;
        public float minDistanceFilter, maxDistanceFilter = float.PositiveInfinity;
        public float minAngleFilter, maxAngleFilter = 180f;
        public TeamMask teamMaskFilter = TeamMask.all;
        public bool filterByLoS = true, filterByDistinctEntity;
        public SortMode sortMode = SortMode.Distance;
        List<HurtBox> candidates = new List<HurtBox>();

        public void RefreshCandidates()
        {
            var dir = searchDirection == Vector3.zero ? Vector3.zero : searchDirection.normalized;
            var found = new List<(HurtBox box, float dist, float angle)>();
            // filterByLoS is never read in this stub, so targets behind walls are returned, while
            // the game's search raycasts for line of sight when it is set.
            foreach (var box in HurtBox.readOnlyBullseyesList.ToArray())
            {
                if (!box || !box.healthComponent || !box.healthComponent.alive) continue;
                if (!teamMaskFilter.HasTeam(box.teamIndex)) continue;
                if (viewer && box.healthComponent.gameObject == viewer.gameObject) continue;
                var to = box.transform.position - searchOrigin;
                float dist = to.magnitude;
                if (dist < minDistanceFilter || dist > maxDistanceFilter) continue;
                float angle = dir == Vector3.zero || dist == 0 ? 0f : Vector3.Angle(dir, to);
                if (angle < minAngleFilter || angle > maxAngleFilter) continue;
                found.Add((box, dist, angle));
            }
            IEnumerable<(HurtBox box, float dist, float angle)> sorted = sortMode switch
            {
                SortMode.Distance => found.OrderBy(f => f.dist),
                SortMode.Angle => found.OrderBy(f => f.angle),
                SortMode.DistanceAndAngle => found.OrderBy(f => f.dist * f.angle),
                _ => found,
            };
            candidates = sorted.Select(f => f.box).ToList();
            if (filterByDistinctEntity) candidates = candidates.GroupBy(b => b.healthComponent).Select(g => g.First()).ToList();
        }

        public void FilterOutGameObject(GameObject gameObject) => candidates.RemoveAll(b => b.healthComponent && b.healthComponent.gameObject == gameObject);
        public void FilterCandidatesByHealthFraction(float minHealthFraction = 0f, float maxHealthFraction = 1f) =>
            candidates.RemoveAll(b => b.healthComponent.combinedHealthFraction < minHealthFraction || b.healthComponent.combinedHealthFraction > maxHealthFraction);
        public IEnumerable<HurtBox> GetResults() => candidates.Where(b => b).ToList();
    }

    public enum AttackerFiltering { Default, AlwaysHit, NeverHitSelf, AlwaysHitSelf }

    /// <summary>An explosion: every living body of another team within the radius is hit once.</summary>
    public class BlastAttack
    {
        public enum FalloffModel { None, Linear, SweetSpot }
        public struct HitPoint { public HurtBox hurtBox; public Vector3 hitPosition, hitNormal; public float distanceSqr; }
        public struct Result { public int hitCount; public HitPoint[] hitPoints; }

        public GameObject attacker, inflictor;
        public TeamIndex teamIndex = TeamIndex.None;
        public AttackerFiltering attackerFiltering;
        public Vector3 position;
        public float radius = 1f, baseDamage, baseForce;
        public Vector3 bonusForce;
        public bool crit, canRejectForce = true;
        public float procCoefficient = 1f;
        public ProcChainMask procChainMask;
        public DamageType damageType;
        public DamageColorIndex damageColorIndex;
        public FalloffModel falloffModel = FalloffModel.Linear;

        public Result Fire()
        {
            var hits = new Dictionary<HealthComponent, HitPoint>();
            foreach (var box in HurtBox.readOnlyHurtBoxesList.ToArray())
            {
                var hc = box ? box.healthComponent : null;
                if (!hc || !hc.alive) continue;
                float distSqr = (box.transform.position - position).sqrMagnitude;
                float reach = radius + (hc.body ? hc.body.radius : 0f);
                if (distSqr > reach * reach) continue;
                bool self = attacker && hc.gameObject == attacker;
                if (self ? attackerFiltering == AttackerFiltering.NeverHitSelf
                         : attackerFiltering != AttackerFiltering.AlwaysHit && !TeamManager.IsTeamEnemy(teamIndex, box.teamIndex)) continue;
                if (self && attackerFiltering == AttackerFiltering.Default && teamIndex != TeamIndex.None) continue;
                if (hits.TryGetValue(hc, out var prior) && prior.distanceSqr <= distSqr) continue;
                hits[hc] = new HitPoint { hurtBox = box, hitPosition = box.transform.position, hitNormal = (box.transform.position - position).normalized, distanceSqr = distSqr };
            }
            foreach (var hit in hits.Values)
            {
                float dist = Mathf.Sqrt(hit.distanceSqr);
                float falloff = falloffModel switch
                {
                    FalloffModel.Linear => Mathf.Clamp(1f - dist / Mathf.Max(radius, 0.01f), 0.25f, 1f),
                    FalloffModel.SweetSpot => dist <= radius * 0.25f ? 1f : 0.5f,
                    _ => 1f,
                };
                var info = new DamageInfo
                {
                    attacker = attacker, inflictor = inflictor, damage = baseDamage * falloff, crit = crit, position = hit.hitPosition,
                    force = hit.hitNormal * baseForce * falloff + bonusForce, procChainMask = procChainMask, procCoefficient = procCoefficient,
                    damageType = damageType, damageColorIndex = damageColorIndex, canRejectForce = canRejectForce, inflictedHurtbox = hit.hurtBox,
                };
                var victim = hit.hurtBox.healthComponent;
                victim.TakeDamage(info);
                GlobalEventManager.instance.OnHitEnemy(info, victim.gameObject);
                GlobalEventManager.instance.OnHitAll(info, victim.gameObject);
            }
            return new Result { hitCount = hits.Count, hitPoints = hits.Values.ToArray() };
        }
    }

    /// <summary>Whether a hit may land on a body of the given team: only other teams (friendly fire is off).</summary>
    public static class FriendlyFireManager
    {
        public enum FriendlyFireMode { Off, FreeForAll }
        public static FriendlyFireMode friendlyFireMode = FriendlyFireMode.Off;
        static bool Proceed(HealthComponent victim, TeamIndex attackerTeamIndex) =>
            victim && (friendlyFireMode == FriendlyFireMode.FreeForAll || TeamManager.IsTeamEnemy(attackerTeamIndex, TeamComponent.GetObjectTeam(victim.gameObject)));
        public static bool ShouldDirectHitProceed(HealthComponent victim, TeamIndex attackerTeamIndex) => Proceed(victim, attackerTeamIndex);
        public static bool ShouldSplashHitProceed(HealthComponent victim, TeamIndex attackerTeamIndex) => Proceed(victim, attackerTeamIndex);
    }

    /// <summary>What killing this body pays: gold and experience to the killer's master, and the body's log entry to its player.</summary>
    public class DeathRewards : MonoBehaviour, IOnKilledServerReceiver
    {
        public UnlockableDef logUnlockableDef;
        public uint goldReward;
        public void OnKilledServer(DamageReport damageReport)
        {
            var killer = damageReport.attackerMaster;
            if (!killer) return;
            // Only gold is credited here; the game's death rewards also grant experience to the
            // killer's side.
            killer.money += goldReward;
            var user = killer.playerCharacterMasterController ? killer.playerCharacterMasterController.networkUser : null;
            if (logUnlockableDef && user && user.localUser != null && user.localUser.userProfile != null) user.localUser.userProfile.GrantUnlockable(logUnlockableDef);
        }
    }

    /// <summary>A trail of points left behind a body; each point's segment is placed as it is dropped.</summary>
    public class DamageTrail : MonoBehaviour
    {
        public struct TrailPoint { public Vector3 position; public float localStartTime, localEndTime; public Transform segmentTransform; }
        /// <summary>
        /// This stub has only fields: it drops no points and damages nothing, while the game's
        /// trail places segments and hurts bodies that touch them.
        /// </summary>
        public GameObject segmentPrefab;
    }

    /// <summary>Hurts enemies touching the body's contact hit boxes, every damageInterval seconds.</summary>
    public class ContactDamage : MonoBehaviour
    {
        public float damagePerSecondCoefficient = 2f, damageInterval = 0.25f, pushForcePerSecond;
        public DamageType damageType;
        public bool doBlastAttackInstead;
        public HitBoxGroup hitBoxGroup;
        float timer;

        public void FixedUpdate()
        {
            if (!NetworkServer.active || !hitBoxGroup) return;
            timer -= Time.fixedDeltaTime;
            if (timer > 0) return;
            timer += damageInterval;
            var body = GetComponent<CharacterBody>();
            if (!body || !body.healthComponent || !body.healthComponent.alive) return;
            var team = TeamComponent.GetObjectTeam(gameObject);
            var hit = new HashSet<HealthComponent>();
            foreach (var box in hitBoxGroup.hitBoxes)
            {
                if (!box) continue;
                float reach = box.transform.lossyScale.magnitude * 0.5f;
                foreach (var hurtBox in HurtBox.readOnlyHurtBoxesList.ToArray())
                {
                    var hc = hurtBox ? hurtBox.healthComponent : null;
                    if (!hc || !hc.alive || hc == body.healthComponent || hit.Contains(hc) || !FriendlyFireManager.ShouldSplashHitProceed(hc, team)) continue;
                    var offset = hurtBox.transform.position - box.transform.position;
                    if (offset.magnitude > reach + (hc.body ? hc.body.radius : 0f)) continue;
                    hit.Add(hc);
                    var info = new DamageInfo
                    {
                        attacker = gameObject, inflictor = gameObject, damage = body.damage * damagePerSecondCoefficient * damageInterval, crit = body.RollCrit(),
                        position = hurtBox.transform.position, force = offset.normalized * pushForcePerSecond * damageInterval, procCoefficient = 1f, damageType = damageType,
                    };
                    hc.TakeDamage(info);
                    GlobalEventManager.instance.OnHitEnemy(info, hc.gameObject);
                    GlobalEventManager.instance.OnHitAll(info, hc.gameObject);
                }
            }
        }
    }

    /// <summary>An object that rides on a body (indicators, auras): it follows the body and goes with it.</summary>
    public class NetworkedBodyAttachment : NetworkBehaviour
    {
        public bool shouldParentToAttachedBody = true;
        public GameObject attachedBodyObject { get; private set; }
        public CharacterBody attachedBody { get; private set; }

        public void AttachToGameObjectAndSpawn(GameObject newAttachedBodyObject, string attachmentName = null)
        {
            attachedBodyObject = newAttachedBodyObject;
            attachedBody = newAttachedBodyObject ? newAttachedBodyObject.GetComponent<CharacterBody>() : null;
            if (attachedBodyObject && shouldParentToAttachedBody) transform.SetParent(attachedBodyObject.transform, false);
            NetworkServer.Spawn(gameObject);
            foreach (var receiver in GetComponents<INetworkedBodyAttachmentListener>()) receiver.OnAttachedBodyDiscovered(this, attachedBody);
        }

        public void FixedUpdate()
        {
            if (ReferenceEquals(attachedBodyObject, null)) return;
            if (!attachedBodyObject) { if (NetworkServer.active) Destroy(gameObject); return; }
            if (!shouldParentToAttachedBody) transform.position = attachedBodyObject.transform.position;
        }
    }

    public interface INetworkedBodyAttachmentListener { void OnAttachedBodyDiscovered(NetworkedBodyAttachment networkedBodyAttachment, CharacterBody attachedBody); }
}

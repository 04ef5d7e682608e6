// Stand-in for the game's damage over time: DotController keeps the stacks on a victim, ticks them each
// interval through HealthComponent.TakeDamage, and keeps the associated buff counts in step.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public struct InflictDotInfo
    {
        public GameObject victimObject, attackerObject;
        public DotController.DotIndex dotIndex;
        public float duration, damageMultiplier;
        public float? totalDamage;
        public uint? maxStacksFromAttacker;
        public DotController.DotIndex? preUpgradeDotIndex;
    }

    public partial class DotController : NetworkBehaviour
    {
        public enum DotIndex { None = -1, Bleed, Burn, Helfire, PercentBurn, Poison, Blight, SuperBleed, StrongerBurn, Fracture, Count }

        public class DotDef
        {
            public float interval = 1f, damageCoefficient = 1f;
            public DamageColorIndex damageColorIndex;
            public BuffDef associatedBuff, terminalTimedBuff;
            public float terminalTimedBuffDuration;
            public bool resetTimerOnAdd;
        }

        public class DotStack
        {
            public DotIndex dotIndex;
            public DotDef dotDef;
            public GameObject attackerObject;
            public TeamIndex attackerTeam;
            public float timer, totalDuration, damage;
            public DamageType damageType;
        }

        /// <summary>The built-in DoTs, then those registered by mods (their DotIndex is their position here).</summary>
        public static DotDef[] dotDefs = new[]
        {
            new DotDef { interval = 0.25f, damageCoefficient = 0.2f, damageColorIndex = DamageColorIndex.Bleed, associatedBuff = RoR2Content.Buffs.Bleeding },
            new DotDef { interval = 0.2f, damageCoefficient = 0.1f, damageColorIndex = DamageColorIndex.Item, associatedBuff = RoR2Content.Buffs.OnFire },
            new DotDef { interval = 0.2f, damageCoefficient = 0.02f, damageColorIndex = DamageColorIndex.Item, associatedBuff = RoR2Content.Buffs.OnFire },
            new DotDef { interval = 0.2f, damageCoefficient = 0.1f, damageColorIndex = DamageColorIndex.Item, associatedBuff = RoR2Content.Buffs.OnFire },
            new DotDef { interval = 0.333f, damageCoefficient = 0.333f, damageColorIndex = DamageColorIndex.Poison, associatedBuff = RoR2Content.Buffs.Poisoned },
            new DotDef { interval = 0.333f, damageCoefficient = 0.2f, damageColorIndex = DamageColorIndex.Poison, associatedBuff = RoR2Content.Buffs.Blight },
            new DotDef { interval = 0.25f, damageCoefficient = 0.333f, damageColorIndex = DamageColorIndex.SuperBleed, associatedBuff = RoR2Content.Buffs.SuperBleed },
            new DotDef { interval = 0.2f, damageCoefficient = 0.1f, damageColorIndex = DamageColorIndex.Item, associatedBuff = DLC1Content.Buffs.StrongerBurn },
            new DotDef { interval = 3f, damageCoefficient = 4f, damageColorIndex = DamageColorIndex.Void, associatedBuff = DLC1Content.Buffs.Fracture },
        };
        /// <summary>Runs when a stack of the DoT at that index is added (R2API's custom DoT behaviours).</summary>
        public static Action<DotController, DotStack>[] customDotBehaviours = new Action<DotController, DotStack>[dotDefs.Length];
        public static Action<DotController>[] customDotVisuals = new Action<DotController>[dotDefs.Length];
        /// <summary>Victim object instance id to its controller.</summary>
        public static readonly Dictionary<int, DotController> dotControllerLocator = new Dictionary<int, DotController>();
        public static readonly List<DotController> instancesList = new List<DotController>();

        public GameObject victimObject;
        public CharacterBody victimBody => victimObject ? victimObject.GetComponent<CharacterBody>() : null;
        public HealthComponent victimHealthComponent => victimObject ? victimObject.GetComponent<HealthComponent>() : null;
        public readonly List<DotStack> dotStackList = new List<DotStack>();
        float[] dotTimers = new float[dotDefs.Length];
        int victimId;

        public static DotDef GetDotDef(DotIndex dotIndex) => dotIndex >= 0 && (int)dotIndex < dotDefs.Length ? dotDefs[(int)dotIndex] : null;
        public static DotController FindDotController(GameObject victimObject) =>
            victimObject && dotControllerLocator.TryGetValue(victimObject.GetInstanceID(), out var c) && c ? c : null;

        public void Awake() => instancesList.Add(this);

        public void OnDestroy()
        {
            instancesList.Remove(this);
            if (dotControllerLocator.TryGetValue(victimId, out var c) && c == this) dotControllerLocator.Remove(victimId);
            while (dotStackList.Count > 0) RemoveDotStackAtServer(dotStackList.Count - 1);
        }

        public static void InflictDot(GameObject victimObject, GameObject attackerObject, DotIndex dotIndex, float duration = 8f, float damageMultiplier = 1f, uint? maxStacksFromAttacker = null)
        {
            var info = new InflictDotInfo { victimObject = victimObject, attackerObject = attackerObject, dotIndex = dotIndex, duration = duration, damageMultiplier = damageMultiplier, maxStacksFromAttacker = maxStacksFromAttacker };
            InflictDot(ref info);
        }

        /// <summary>Finds or makes the victim's controller and adds the stack.</summary>
        public static void InflictDot(ref InflictDotInfo inflictDotInfo)
        {
            if (!NetworkServer.active || !inflictDotInfo.victimObject || GetDotDef(inflictDotInfo.dotIndex) == null) return;
            var victim = inflictDotInfo.victimObject;
            var hc = victim.GetComponent<HealthComponent>();
            if (hc && !hc.alive) return;
            var controller = FindDotController(victim);
            if (!controller)
            {
                // The stub makes a bare object holding only this component, while the game
                // instantiates its networked DotController prefab here.
                var go = new GameObject("DotController");
                controller = go.AddComponent<DotController>();
                controller.victimObject = victim;
                controller.victimId = victim.GetInstanceID();
                dotControllerLocator[controller.victimId] = controller;
                NetworkServer.Spawn(go);
            }
            controller.AddDot(inflictDotInfo.attackerObject, inflictDotInfo.duration, inflictDotInfo.dotIndex, inflictDotInfo.damageMultiplier,
                inflictDotInfo.maxStacksFromAttacker, inflictDotInfo.totalDamage, inflictDotInfo.preUpgradeDotIndex);
        }

        /// <summary>
        /// Appends a stack whose tick damage is the attacker's damage times the DoT's coefficient and the
        /// multiplier (or the total damage spread over the ticks). An attacker at its stack limit refreshes its
        /// oldest stack instead.
        /// </summary>
        public void AddDot(GameObject attackerObject, float duration, DotIndex dotIndex, float damageMultiplier, uint? maxStacksFromAttacker, float? totalDamage, DotIndex? preUpgradeDotIndex)
        {
            var def = GetDotDef(dotIndex);
            if (def == null || duration <= 0 && totalDamage == null) return;
            if (dotTimers.Length < dotDefs.Length) Array.Resize(ref dotTimers, dotDefs.Length);
            var attackerBody = attackerObject ? attackerObject.GetComponent<CharacterBody>() : null;
            // In this stub, every DoT's tick damage comes from the attacker's damage times the
            // coefficient and multiplier. The game instead works out poison, Helfire and percent
            // burn from health values.
            float tickDamage = (attackerBody ? attackerBody.damage : 0f) * def.damageCoefficient * damageMultiplier;
            if (totalDamage.HasValue)
            {
                float ticks = Mathf.Max(1f, Mathf.Ceil(duration / def.interval));
                tickDamage = totalDamage.Value * damageMultiplier / ticks;
            }
            var stack = new DotStack
            {
                dotIndex = dotIndex, dotDef = def, attackerObject = attackerObject, attackerTeam = TeamComponent.GetObjectTeam(attackerObject),
                timer = duration, totalDuration = duration, damage = tickDamage, damageType = DamageType.Generic,
            };
            if (maxStacksFromAttacker.HasValue)
            {
                var own = dotStackList.Where(s => s.dotIndex == dotIndex && s.attackerObject == attackerObject).ToList();
                if (own.Count >= maxStacksFromAttacker.Value && own.Count > 0)
                {
                    var oldest = own.OrderBy(s => s.timer).First();
                    oldest.timer = Mathf.Max(oldest.timer, duration);
                    oldest.totalDuration = duration;
                    oldest.damage = Mathf.Max(oldest.damage, tickDamage);
                    return;
                }
            }
            if (!HasDotActive(dotIndex)) dotTimers[(int)dotIndex] = def.interval;
            if (def.resetTimerOnAdd)
                foreach (var s in dotStackList.Where(s => s.dotIndex == dotIndex)) s.timer = Mathf.Max(s.timer, duration);
            dotStackList.Add(stack);
            OnDotStackAddedServer(stack);
        }

        /// <summary>A new stack: its buff goes on the victim and the DoT's custom behaviour runs.</summary>
        public void OnDotStackAddedServer(object dotStack)
        {
            var stack = (DotStack)dotStack;
            var body = victimBody;
            if (body && stack.dotDef.associatedBuff) body.AddBuff(stack.dotDef.associatedBuff);
            if ((int)stack.dotIndex < customDotBehaviours.Length) customDotBehaviours[(int)stack.dotIndex]?.Invoke(this, stack);
        }

        public void OnDotStackRemovedServer(object dotStack)
        {
            var stack = (DotStack)dotStack;
            var body = victimBody;
            if (body && stack.dotDef.associatedBuff) body.RemoveBuff(stack.dotDef.associatedBuff);
            if (body && stack.dotDef.terminalTimedBuff && !dotStackList.Any(s => s.dotIndex == stack.dotIndex))
                body.AddTimedBuff(stack.dotDef.terminalTimedBuff, stack.dotDef.terminalTimedBuffDuration);
        }

        public void RemoveDotStackAtServer(int i)
        {
            if (i < 0 || i >= dotStackList.Count) return;
            var stack = dotStackList[i];
            dotStackList.RemoveAt(i);
            OnDotStackRemovedServer(stack);
        }

        public bool HasDotActive(DotIndex dotIndex) => dotStackList.Any(s => s.dotIndex == dotIndex);

        /// <summary>Each DoT type ticks on its own interval: every live stack deals its damage, then expired stacks go.</summary>
        public void FixedUpdate()
        {
            if (!NetworkServer.active) return;
            var hc = victimHealthComponent;
            if (!victimObject || !hc || !hc.alive) { Destroy(gameObject); return; }
            float dt = Time.fixedDeltaTime;
            if (dotTimers.Length < dotDefs.Length) Array.Resize(ref dotTimers, dotDefs.Length);
            for (int d = 0; d < dotDefs.Length; d++)
            {
                if (!dotStackList.Any(s => (int)s.dotIndex == d)) continue;
                dotTimers[d] -= dt;
                if (dotTimers[d] > 0) continue;
                dotTimers[d] += dotDefs[d].interval;
                foreach (var s in dotStackList.Where(s => (int)s.dotIndex == d).ToArray())
                {
                    s.timer -= dotDefs[d].interval;
                    if (!hc.alive) break;
                    hc.TakeDamage(new DamageInfo
                    {
                        damage = s.damage, attacker = s.attackerObject, inflictor = gameObject, crit = false, procCoefficient = 0f,
                        position = victimBody ? victimBody.corePosition : victimObject.transform.position,
                        damageColorIndex = dotDefs[d].damageColorIndex, damageType = s.damageType | DamageType.DoT, dotIndex = s.dotIndex,
                    });
                }
                for (int i = dotStackList.Count - 1; i >= 0; i--)
                    if ((int)dotStackList[i].dotIndex == d && dotStackList[i].timer <= 1e-4f) RemoveDotStackAtServer(i);
            }
            // The stub runs only the visuals that mods register. The game's controller also drives
            // its own effects for burning, bleeding, poison and the other built-in DoTs.
            for (int d = 0; d < customDotVisuals.Length; d++) if (HasDotActive((DotIndex)d)) customDotVisuals[d]?.Invoke(this);
        }
    }
}

/*
 * Turns a kill by a holder into a burst around the victim. A death handler runs on the server and
 * rolls the proc chance. It then spawns an optional effect and fires a blast scaled by stack
 * count. Last, it searches the same radius and hands each hurt box found to the subclass through
 * OnProcServer. Subclasses supply the effect prefab in AssignEffectPrefab, which Init calls before
 * subscribing to deaths, and may override the virtual values to retune chance, radius, damage and
 * team targeting.
 */
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

namespace DralaTo
{
    /// <summary>
    /// Base for the gasoline family: when a holder kills an enemy, a chance to burst around the
    /// victim, dealing the explosion damage and calling OnProcServer for each hurt box of the
    /// targeted team in the radius (the holder's enemies, or its allies with InvertTeamFilter).
    /// </summary>
    public abstract class SpikestripGasolineBase<T> : SpikestripItemBase<T> where T : SpikestripGasolineBase<T>
    {
        public override string ItemToken => "GASOLINE";

        /// <summary>Percent chance on kill.</summary>
        public virtual float ProcChanceBase => 100f;
        /// <summary>
        /// Radius and damage each have a base value and a per-stack value, and each pair goes
        /// through StackScaling with the holder's item count.
        /// </summary>
        public virtual float RadiusBase => 12f;
        public virtual float RadiusStack => 4f;
        /// <summary>Explosion damage as a coefficient of the holder's base damage.</summary>
        public virtual float ExplosionDamageBase => 1.5f;
        public virtual float ExplosionDamageStack => 0.75f;
        /// <summary>
        /// When true, OnProcServer reaches the holder's own team instead of its enemies, while the
        /// blast keeps the holder's team index either way.
        /// </summary>
        public virtual bool InvertTeamFilter => false;

        /// <summary>
        /// Optional: when it is null no effect is spawned, but the blast and the search still run.
        /// </summary>
        public GameObject GasolineEffectPrefab;
        public static GameObject igniteExplosionVFX = LegacyLoad<GameObject>("prefabs/effects/impacteffects/IgniteExplosionVFX");

        /// <summary>
        /// Called on the server once per distinct body in the radius, nearest first, with the
        /// victim's centre and the holder's stack count.
        /// </summary>
        public abstract void OnProcServer(HurtBox hurtBox, Vector3 procOrigin, int stack);

        public abstract void AssignEffectPrefab();

        public override void PopulateItemDisplayRules(R2API.ItemDisplayRuleDict itemDisplayRuleDict) { }

        public override void Init()
        {
            base.Init();
            // Runs before the death handler is subscribed, so the effect prefab is set before the
            // first kill.
            AssignEffectPrefab();
            GlobalEventManager.onCharacterDeathGlobal += GlobalEventManager_onCharacterDeathGlobal;
        }

        /// <summary>A copy of the game's gasoline pickup, tinted.</summary>
        public static GameObject CreateGasolineModel(Color color)
        {
            // The clone is not registered for networking, and its name carries the colour as RGB
            // hex, so pure red yields PickupGasolineFF0000.
            var model = R2API.PrefabAPI.InstantiateClone(LegacyLoad<GameObject>("prefabs/pickupmodels/PickupGasoline"), "PickupGasoline" + ColorUtility.ToHtmlStringRGB(color), false);
            foreach (var renderer in model.GetComponentsInChildren<Renderer>())
            {
                // Reading material gives each renderer its own material instance, so the tint
                // leaves the source prefab's shared material unchanged.
                renderer.material.color = color;
            }
            return model;
        }

        private void GlobalEventManager_onCharacterDeathGlobal(DamageReport damageReport)
        {
            if (!NetworkServer.active || !damageReport.attackerBody || !damageReport.attackerBody.inventory || !damageReport.victimBody)
            {
                return;
            }
            int stack = damageReport.attackerBody.inventory.GetItemCount(ItemDef);
            // With the base chance of 100, every kill by a holder procs unless an override lowers
            // it.
            if (stack <= 0 || !Util.CheckRoll(ProcChanceBase, damageReport.attackerMaster))
            {
                return;
            }

            Vector3 origin = damageReport.victimBody.corePosition;
            float radius = StackScaling(RadiusBase, RadiusStack, stack);
            TeamIndex team = damageReport.attackerTeamIndex;

            if (GasolineEffectPrefab)
            {
                EffectManager.SpawnEffect(GasolineEffectPrefab, new EffectData { origin = origin, scale = radius }, true);
            }

            float damageCoefficient = StackScaling(ExplosionDamageBase, ExplosionDamageStack, stack);
            // A subclass whose damage scales to zero or below gets no blast, only the OnProcServer
            // calls.
            if (damageCoefficient > 0f)
            {
                new BlastAttack
                {
                    // A proc coefficient of 0 means the blast triggers no on-hit items, and with
                    // no falloff every target in range takes the full amount.
                    attacker = damageReport.attacker,
                    inflictor = damageReport.attacker,
                    position = origin,
                    radius = radius,
                    baseDamage = damageReport.attackerBody.damage * damageCoefficient,
                    teamIndex = team,
                    procCoefficient = 0f,
                    crit = damageReport.attackerBody.RollCrit(),
                    damageColorIndex = DamageColorIndex.Item,
                    falloffModel = BlastAttack.FalloffModel.None
                }.Fire();
            }

            var search = new BullseyeSearch
            {
                searchOrigin = origin,
                maxDistanceFilter = radius,
                maxAngleFilter = 180f,
                filterByLoS = false,
                // One call per body, even for a body with several bullseye hurt boxes.
                filterByDistinctEntity = true,
                sortMode = BullseyeSearch.SortMode.Distance,
                teamMaskFilter = InvertTeamFilter ? TeamMask.none : TeamMask.GetEnemyTeams(team)
            };
            // In this case the mask starts empty, so only the holder's own team is searched.
            if (InvertTeamFilter)
            {
                search.teamMaskFilter.AddTeam(team);
            }
            search.RefreshCandidates();
            // Must come after RefreshCandidates, which fills the list being filtered, and drops
            // the dead victim so it gets no OnProcServer call.
            search.FilterOutGameObject(damageReport.victim ? damageReport.victim.gameObject : null);
            foreach (HurtBox hurtBox in search.GetResults())
            {
                OnProcServer(hurtBox, origin, stack);
            }
        }
    }
}

using System;
using System.Linq;
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

namespace DralaTo
{
    /// <summary>
    /// Use this to simplify adding equipment: builds the EquipmentDef, hands it to the game, runs
    /// OnActivationServer when the equipment is used, and keeps an optional behaviour on every body
    /// that holds it.
    /// </summary>
    public abstract class SpikestripEquipBase<T> : SpikestripContentBase<T> where T : SpikestripEquipBase<T>
    {
        public EquipmentDef EquipmentDef;

        public GameObject EquipmentPickupModel;
        public GameObject EquipmentDisplayModel;

        public abstract string EquipmentName { get; }

        public abstract string EquipmentToken { get; }

        public abstract string EquipmentPickup { get; }

        public abstract string EquipmentDescription { get; }

        public abstract string EquipmentLore { get; }

        public abstract Sprite EquipmentIcon { get; }

        public virtual float Cooldown { get; } = 60f;

        /// <summary>Added to a body while it holds this equipment, and removed when it stops.</summary>
        public virtual Type EquipmentBehaviour { get; } = null;

        /// <summary>Use this to add ItemDisplayRules to the equipment's display.</summary>
        public ItemDisplayRuleDict idrs = new ItemDisplayRuleDict();

        public override string ConfigName => EquipmentName;
        public override string ConfigSection => "Equipment";

        /// <summary>Runs on the server when the equipment is used; true spends the charge.</summary>
        public abstract bool OnActivationServer(EquipmentSlot equipmentSlot);

        public abstract void AssignEquipmentValues();

        public abstract void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict);

        public override void Init()
        {
            base.Init();
            AssignEquipmentValues();
            PopulateItemDisplayRules(idrs);

            // "EQUIPMENT_" + EquipmentToken prefixes the def name and every language token.
            EquipmentDef = ScriptableObject.CreateInstance<EquipmentDef>();
            EquipmentDef.name = "EQUIPMENT_" + EquipmentToken;
            EquipmentDef.nameToken = "EQUIPMENT_" + EquipmentToken + "_NAME";
            EquipmentDef.pickupToken = "EQUIPMENT_" + EquipmentToken + "_PICKUP";
            EquipmentDef.descriptionToken = "EQUIPMENT_" + EquipmentToken + "_DESCRIPTION";
            EquipmentDef.loreToken = "EQUIPMENT_" + EquipmentToken + "_LORE";
            EquipmentDef.pickupIconSprite = EquipmentIcon;
            EquipmentDef.pickupModelPrefab = EquipmentPickupModel;
            EquipmentDef.cooldown = Cooldown;
            EquipmentDef.canDrop = true;
            EquipmentDef.appearsInSinglePlayer = true;
            EquipmentDef.appearsInMultiPlayer = true;
            EquipmentDef.requiredExpansion = RequiredExpansionHolder;

            ItemAPI.Add(new CustomEquipment(EquipmentDef, idrs));

            LanguageAPI.Add(EquipmentDef.nameToken, EquipmentName);
            LanguageAPI.Add(EquipmentDef.pickupToken, EquipmentPickup);
            LanguageAPI.Add(EquipmentDef.descriptionToken, EquipmentDescription);
            if (!string.IsNullOrEmpty(EquipmentLore))
            {
                LanguageAPI.Add(EquipmentDef.loreToken, EquipmentLore);
            }

            On.RoR2.EquipmentSlot.PerformEquipmentAction += EquipmentSlot_PerformEquipmentAction;
            if (EquipmentBehaviour != null)
            {
                On.RoR2.CharacterBody.OnInventoryChanged += UpdateEquipmentBehaviour;
            }
        }

        private bool EquipmentSlot_PerformEquipmentAction(On.RoR2.EquipmentSlot.orig_PerformEquipmentAction orig, EquipmentSlot self, EquipmentDef equipmentDef)
        {
            if (NetworkServer.active && equipmentDef == EquipmentDef)
            {
                return OnActivationServer(self);
            }
            return orig(self, equipmentDef);
        }

        /// <summary>
        /// One behaviour per body while its current equipment is this one; it goes when the body
        /// holds something else.
        /// </summary>
        private void UpdateEquipmentBehaviour(On.RoR2.CharacterBody.orig_OnInventoryChanged orig, CharacterBody self)
        {
            orig(self);
            var behaviour = self.GetComponent(EquipmentBehaviour);
            // Before the catalog numbers the def its index is None, which every empty slot holds too.
            bool holds = self.inventory && EquipmentDef.equipmentIndex != EquipmentIndex.None && self.inventory.currentEquipmentIndex == EquipmentDef.equipmentIndex;
            if (holds && !behaviour)
            {
                self.gameObject.AddComponent(EquipmentBehaviour);
            }
            else if (!holds && behaviour)
            {
                UnityEngine.Object.Destroy(behaviour);
            }
        }

        public enum TargetOption
        {
            EnemiesOnly,
            AlliesOnly,
            All
        }

        /// <summary>
        /// Keeps the slot's current target: every frame a BullseyeSearch along the body's aim picks
        /// the best hurt box of the wanted team, and the target indicator shows it.
        /// </summary>
        public class EquipmentSingleTargetBehaviour : MonoBehaviour
        {
            public virtual float MaxDistance => 100f;
            public virtual float MaxAngleFilter => 10f;
            public virtual BullseyeSearch.SortMode SortMode => BullseyeSearch.SortMode.Angle;
            public virtual TargetOption TargetType => TargetOption.EnemiesOnly;

            public CharacterBody body;
            public EquipmentSlot.UserTargetInfo currentTarget;
            public Indicator targetIndicator;
            private readonly BullseyeSearch search = new BullseyeSearch();

            public void Awake()
            {
                body = GetComponent<CharacterBody>();
                targetIndicator = new Indicator(gameObject, null);
                OnAwake();
            }

            public virtual void OnAwake() { }

            public virtual GameObject GetTargetIndicatorPrefab(EquipmentSlot.UserTargetInfo info) => null;

            public void Update()
            {
                if (!body || !body.inputBank)
                {
                    return;
                }
                Ray aimRay = body.inputBank.GetAimRay();
                TeamIndex team = body.teamComponent ? body.teamComponent.teamIndex : TeamIndex.None;
                search.searchOrigin = aimRay.origin;
                search.searchDirection = aimRay.direction;
                search.maxDistanceFilter = MaxDistance;
                search.maxAngleFilter = MaxAngleFilter;
                search.sortMode = SortMode;
                search.filterByLoS = false;
                search.teamMaskFilter = TargetType == TargetOption.AlliesOnly ? TeamMask.none : TeamMask.allButNeutral;
                if (TargetType == TargetOption.EnemiesOnly)
                {
                    search.teamMaskFilter.RemoveTeam(team);
                }
                else if (TargetType == TargetOption.AlliesOnly)
                {
                    search.teamMaskFilter.AddTeam(team);
                }
                search.RefreshCandidates();
                search.FilterOutGameObject(gameObject);
                HurtBox hurtBox = search.GetResults().FirstOrDefault();
                currentTarget = new EquipmentSlot.UserTargetInfo(hurtBox);

                targetIndicator.targetTransform = hurtBox ? hurtBox.transform : null;
                targetIndicator.visualizerPrefab = hurtBox ? GetTargetIndicatorPrefab(currentTarget) : null;
                targetIndicator.active = hurtBox;
            }

            public void OnDestroy()
            {
                if (targetIndicator != null)
                {
                    targetIndicator.active = false;
                }
            }
        }
    }
}

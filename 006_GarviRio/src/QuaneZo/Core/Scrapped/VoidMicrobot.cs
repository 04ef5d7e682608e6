/*
 * Declares a void tier 3 item whose IsEnabled returns false and whose icon is null, with no models
 * or display rules. Alongside it are an item behaviour whose FixedUpdate is empty and an Orb
 * subclass whose Begin is empty.
 */
using DralaTo;
using R2API;
using RoR2;
using RoR2.Orbs;
using UnityEngine;

namespace QuaneZo.Core.Scrapped
{
    public class VoidMicrobot : SpikestripItemBase<VoidMicrobot>
    {
        public override string ItemName => "fake";

        public override string ItemToken => "PARASITICBOT";

        public override string ItemPickup => "Latch onto a nearby enemy to drain them of life";

        public override string ItemDescription => "WIP";

        public override string ItemLore => "fake";

        public override ItemTier Tier => ItemTier.VoidTier3;

        public override Sprite ItemIconSprite => null;

        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
        }

        public override bool IsEnabled => false;

        public override void AssignItemModels()
        {
        }
    }

    public class leechBehaviour : CharacterBody.ItemBehavior
    {

        public void FixedUpdate()
        {
        }
    }

    /// <summary>
    /// Begin overrides the orb's start step with nothing, so starting this orb runs no setup of its
    /// own.
    /// </summary>
    public class LeechOrb : Orb
    {
        public override void Begin()
        {
        }
    }
}

/*
 * Sends an orb back to a character to end the choke skill's swap. On arrival it removes the
 * MiscSkillDefs[0] override from the target body's secondary skill and gives that skill one stock.
 */
using HG;
using TalneLin.Components;
using TalneLin.Content.Skills;
using RoR2;
using RoR2.Orbs;
using UnityEngine;

namespace TalneLin.Misc
{
    public class ChokeReturnOrb : Orb
    {
        public override void Begin()
        {
            // No duration is set here, so the effect uses whatever duration the orb already has.
            EffectData effectData = new EffectData
            {
                scale = 1f,
                origin = origin,
                start = origin,
                rotation = Util.QuaternionSafeLookRotation(target.transform.position - origin),
                genericFloat = base.duration
            };
            effectData.SetHurtBoxReference(target);
            EffectManager.SpawnEffect(Content.Skills.MageChokeArea.scriptableObject.Effects[4], effectData, true);
            base.Begin();
        }

        public override void OnArrival()
        {
            base.OnArrival();
            if(target && target.healthComponent && target.healthComponent.body.skillLocator)
            {
                GenericSkill skill = target.healthComponent.body.skillLocator.secondary;
                if (skill)
                {
                    // The secondary skill itself is passed as the override source, so this clears
                    // only an override that was set with that same source.
                    skill.UnsetSkillOverride(target.healthComponent.body.skillLocator.secondary, Content.Skills.MageChokeArea.scriptableObject.MiscSkillDefs[0], GenericSkill.SkillOverridePriority.Contextual);
                    target.healthComponent.body.skillLocator.secondary.AddOneStock();
                }
            }
        }
    }
}

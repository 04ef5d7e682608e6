/*
 * Replaces a master prefab's AI skill drivers with five new ones, added in priority order. First,
 * hold the primary skill at low health up close. Then hold the secondary skill when wounded within
 * mid range. After that come three skill-less chase drivers with widening ranges, ending in one
 * with no distance set. Every driver aims at and chases the current enemy.
 */
using RoR2;
using RoR2.CharacterAI;
using UnityEngine;

namespace DralaTo.Content
{
    public class PotMobileAI
    {
        public static void CreateAI(GameObject masterPrefab)
        {
            foreach (var skillDriver in masterPrefab.GetComponents<AISkillDriver>())
            {
                // DestroyImmediate is used because these are prefab components outside any scene.
                // Removing them first means only the drivers added below remain.
                Object.DestroyImmediate(skillDriver);
            }
            // Chosen only at or below half health, with the enemy within 10 units and in line of
            // sight. It holds the primary skill while chasing at half move input and ignores the
            // node graph.
            var suicide = masterPrefab.AddComponent<AISkillDriver>();
            suicide.customName = "SuicideLowHealthOffNodeGraph";
            suicide.skillSlot = SkillSlot.Primary;
            suicide.maxUserHealthFraction = 0.5f;
            suicide.requireSkillReady = true;
            suicide.aimType = AISkillDriver.AimType.AtMoveTarget;
            suicide.activationRequiresTargetLoS = true;
            suicide.selectionRequiresTargetLoS = true;
            suicide.maxDistance = 10f;
            suicide.moveInputScale = 0.5f;
            suicide.movementType = AISkillDriver.MovementType.ChaseMoveTarget;
            suicide.shouldSprint = false;
            suicide.buttonPressType = AISkillDriver.ButtonPressType.Hold;
            suicide.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;
            suicide.ignoreNodeGraph = true;

            // Chosen at or below 75% health within 20 units. It also requires aim confirmation and
            // line of sight to the aim target before it holds the secondary skill, and it sprints
            // while chasing.
            var jump = masterPrefab.AddComponent<AISkillDriver>();
            jump.customName = "BlastJump";
            jump.skillSlot = SkillSlot.Secondary;
            jump.maxUserHealthFraction = 0.75f;
            jump.requireSkillReady = true;
            jump.aimType = AISkillDriver.AimType.AtMoveTarget;
            jump.activationRequiresAimConfirmation = true;
            jump.activationRequiresTargetLoS = true;
            jump.selectionRequiresTargetLoS = true;
            jump.activationRequiresAimTargetLoS = true;
            jump.maxDistance = 20f;
            jump.moveInputScale = 1f;
            jump.movementType = AISkillDriver.MovementType.ChaseMoveTarget;
            jump.shouldSprint = true;
            jump.buttonPressType = AISkillDriver.ButtonPressType.Hold;
            jump.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;

            // Uses no skill within 15 units, sprinting straight at the enemy without the node
            // graph.
            var chaseUpClose = masterPrefab.AddComponent<AISkillDriver>();
            chaseUpClose.customName = "ChaseIgnoreNodeGraph";
            chaseUpClose.skillSlot = SkillSlot.None;
            chaseUpClose.aimType = AISkillDriver.AimType.AtMoveTarget;
            chaseUpClose.maxDistance = 15f;
            chaseUpClose.movementType = AISkillDriver.MovementType.ChaseMoveTarget;
            chaseUpClose.shouldSprint = true;
            chaseUpClose.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;
            chaseUpClose.ignoreNodeGraph = true;

            // Within 35 units it keeps sprinting but still paths along the node graph.
            var speedUpMidRange = masterPrefab.AddComponent<AISkillDriver>();
            speedUpMidRange.customName = "SpeedUpMidRange";
            speedUpMidRange.skillSlot = SkillSlot.None;
            speedUpMidRange.aimType = AISkillDriver.AimType.AtMoveTarget;
            speedUpMidRange.maxDistance = 35f;
            speedUpMidRange.movementType = AISkillDriver.MovementType.ChaseMoveTarget;
            speedUpMidRange.shouldSprint = true;
            speedUpMidRange.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;

            // No maxDistance or sprint is set, so this driver takes the component defaults and
            // catches any case the earlier drivers reject.
            var pathFromAfar = masterPrefab.AddComponent<AISkillDriver>();
            pathFromAfar.customName = "PathFromAfar";
            pathFromAfar.skillSlot = SkillSlot.None;
            pathFromAfar.aimType = AISkillDriver.AimType.AtMoveTarget;
            pathFromAfar.movementType = AISkillDriver.MovementType.ChaseMoveTarget;
            pathFromAfar.moveTargetType = AISkillDriver.TargetType.CurrentEnemy;
        }
    }
}

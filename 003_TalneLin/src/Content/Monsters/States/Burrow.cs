/*
 * Runs a burrow-and-reappear move for the construct body. On entry it plays the spawn sound and
 * the Burrow animation and disables the character motor. The authority client then snaps an
 * intended move, the input direction scaled by distance, to the nearest ground node for the body's
 * hull, and spawns an effect pointing along the real offset. FixedUpdate holds velocity at zero.
 * Once duration has passed, the authority places the body at that node and returns the machine to
 * its main state. OnExit restores facing and the motor and spawns a second effect pointing back
 * toward the start.
 */
using UnityEngine;
using UnityEngine.Networking;
using RoR2;
using EntityStates;
using KinematicCharacterController;
using On;
using RoR2.Audio;
using UnityEngine.AddressableAssets;

namespace TalneLin.Content.Monsters.States
{
    public class Burrow : BaseState
    {
        /// <summary>
        /// Seconds spent underground, measured in FixedUpdate against stopwatch. It is static, so
        /// every Burrow instance shares it.
        /// </summary>
        public static float duration = 1f;
        /// <summary>
        /// Length of the requested move before snapping to a node. For example, moveVector (1,0,0)
        /// with distance 30 asks for a point 30 units along x, and the final destination is
        /// whichever ground node lies closest to that point.
        /// </summary>
        public static float distance = 30f;
        public static GameObject effect;

        //Define movement destination
        private Vector3 blinkDestination = Vector3.zero;
        private Vector3 blinkStart = Vector3.zero;

		private Transform modelTransform;
		private CharacterModel characterModel;
		private HurtBoxGroup hurtboxGroup;
		/// <summary>
		/// Accumulates fixed-step time since OnEnter and is compared against duration.
		/// </summary>
		private float stopwatch;

		public override void OnEnter()
        {
            base.OnEnter();
            
            Util.PlaySound("Play_minorConstruct_spawn", base.gameObject);

            PlayAnimation("Body", "Burrow");
            if (base.characterMotor)
            {
                // The motor is turned off for the whole burrow and re-enabled only in OnExit.
                base.characterMotor.enabled = false;
            }

            if (isAuthority)
            {
                // A zero moveVector gives a zero blinkVector, so the search looks for the node
                // closest to the current position.
                Vector3 blinkVector = base.inputBank.moveVector * distance;
                blinkDestination = base.transform.position;
                blinkStart = base.transform.position;

                //See EntityStates.Imp.Blink
                var nodeGraph = SceneInfo.instance.groundNodes;
                var nodeIndex = nodeGraph.FindClosestNode(base.transform.position + blinkVector, base.characterBody.hullClassification);
                nodeGraph.GetNodePosition(nodeIndex, out blinkDestination);
                // Recomputed from the node actually found, so the effect points at the real
                // destination rather than the raw input direction.
                blinkVector = blinkDestination - blinkStart;

                // Node positions are ground points. Adding the transform-to-foot offset places the
                // transform so the feet, not the origin, land on the node.
                blinkDestination += base.transform.position - base.characterBody.footPosition;

                CreateBlinkEffect(RoR2.Util.GetCorePosition(base.gameObject), blinkVector);
            }
            
        }

        private void CreateBlinkEffect(Vector3 origin, Vector3 direction)
        {
            EffectData effectData = new EffectData();
            effectData.rotation = Util.QuaternionSafeLookRotation(direction);
            effectData.origin = origin + Vector3.up * 2f;
            EffectManager.SpawnEffect(effect, effectData, true);
        }

        /// <summary>
        /// Moving through the kinematic motor keeps its internal state in step with the new
        /// position. The final true argument skips interpolation, so the body appears at the
        /// destination at once. Rotation is reset to identity on both paths.
        /// </summary>
        private void SetPosition(Vector3 newPosition)
        {
            if (base.characterMotor)
            {
                base.characterMotor.Motor.SetPositionAndRotation(newPosition, Quaternion.identity, true);
                return;
            }
            base.transform.position = newPosition;
            base.transform.rotation = Quaternion.identity;
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();

            stopwatch += Time.fixedDeltaTime;

            //Make sure nothing else is moving us (like KinematicCharacterController)
            if (base.characterMotor && base.characterDirection)
            {
                base.characterMotor.velocity = Vector3.zero;
            }

            // Only the authority knows blinkDestination, which the other clients keep at zero. So
            // only the authority moves the body and changes state.
            if(stopwatch >= duration && isAuthority)
            {
                SetPosition(blinkDestination);

                PlayAnimation("Body", "Unburrow");
                outer.SetNextStateToMain();
                return;
            }
        }

        public override void OnExit()
        {
            Util.PlaySound("Play_minorConstruct_spawn", base.gameObject);

            if (base.characterDirection)
            {
                base.characterDirection.forward = base.inputBank.moveVector;
            }
            if (base.characterMotor)
            {
                base.characterMotor.enabled = true;
            }

            base.OnExit();

            // On non-authority clients blinkStart and blinkDestination both stay zero, so this
            // vector is zero there.
            Vector3 blinkVector = blinkStart - blinkDestination;
            CreateBlinkEffect(RoR2.Util.GetCorePosition(base.gameObject), blinkVector);
        }

    }
}

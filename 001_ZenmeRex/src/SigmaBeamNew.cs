/*
 * Entity state for a timed triple-laser attack. After laserStart it spawns one beam effect per
 * muzzle found and aims each along its muzzle's up axis. Until laserEnd, the authority fires a
 * bullet down each beam every fireDuration; the beams are then removed, and the state returns to
 * main after duration. Only duration and fireDuration are scaled by attack speed. StartEffects
 * fills the muzzle and effect fields that FixedUpdate relies on, and OnExit removes whatever is
 * still alive.
 */
using EntityStates;
using EntityStates.VagrantMonster;
using states = TalneLin.Content.Monsters.States;
using R2API;
using RoR2;
using RoR2.Audio;
using RoR2.Networking;
using RoR2.Projectile;
using UnityEngine;
using UnityEngine.Networking;

namespace ZenmeRex {
	/// <summary>
	/// Three-beam attack. Timing values live as statics on states.SigmaBeam, so every instance of
	/// this state reads and writes the same duration and fireDuration.
	/// </summary>
	public class SigmaBeamNew : BaseState {
		public GameObject laserEffectInstance1;
		public GameObject laserEffectInstance2;
		public GameObject laserEffectInstance3;
		public Transform muzzle1;
		public Transform muzzle2;
		public Transform muzzle3;
		/// <summary>
		/// Handle of the local beam sound loop; set by StartEffects, stopped after laserEnd and
		/// again in OnExit.
		/// </summary>
		public LoopSoundManager.SoundLoopPtr loopPtr;
		public bool hasStarted;
		public float stopwatch;
		public float fireStopwatch;
		public override void OnEnter() {
			base.OnEnter();
			PlayAnimation(states.SigmaBeam.animationLayer, states.SigmaBeam.animationState);
			// Example: baseDuration 3 at attack speed 1.5 gives a duration of 2; higher attack
			// speed shortens the attack and the fire interval alike.
			states.SigmaBeam.duration = states.SigmaBeam.baseDuration / attackSpeedStat;
			states.SigmaBeam.fireDuration = states.SigmaBeam.baseFireDuration / attackSpeedStat;
		}

		public void StartEffects() {
			if (states.SigmaBeam.loopSoundDef) {
				// The loop sound, muzzle flashes (transmit false) and beam objects are all created
				// only on this client.
				loopPtr = LoopSoundManager.PlaySoundLoopLocal(gameObject, states.SigmaBeam.loopSoundDef);
			}
			Transform modelTransform = GetModelTransform();
			if (modelTransform) {
				ChildLocator childLocator = modelTransform.GetComponent<ChildLocator>();
				// Without a ChildLocator or a laserEffect the muzzle fields stay null, so
				// FixedUpdate neither fires nor draws any beam.
				if (childLocator && states.SigmaBeam.laserEffect) {
                    {
						muzzle1 = childLocator.FindChild("Muzzle1");
						if (muzzle1) {
							if (states.SigmaBeam.muzzleFlashEffect) {
								EffectManager.SimpleMuzzleFlash(states.SigmaBeam.muzzleFlashEffect, gameObject, "Muzzle1", transmit: false);
							}
							// The beam is created without a parent, so it is snapped to the muzzle
							// pose here and again every tick in FixedUpdate.
							laserEffectInstance1 = Object.Instantiate(states.SigmaBeam.laserEffect, Vector3.zero, Quaternion.identity);
							laserEffectInstance1.transform.position = muzzle1.transform.position;
							laserEffectInstance1.transform.rotation = muzzle1.transform.rotation;
						}
						muzzle2 = childLocator.FindChild("Muzzle2");
						if (muzzle2) {
							if (states.SigmaBeam.muzzleFlashEffect) {
								EffectManager.SimpleMuzzleFlash(states.SigmaBeam.muzzleFlashEffect, gameObject, "Muzzle2", transmit: false);
							}
							laserEffectInstance2 = Object.Instantiate(states.SigmaBeam.laserEffect, Vector3.zero, Quaternion.identity);
							laserEffectInstance2.transform.position = muzzle2.transform.position;
							laserEffectInstance2.transform.rotation = muzzle2.transform.rotation;
						}
						muzzle3 = childLocator.FindChild("Muzzle3");
						if (muzzle3) {
							if (states.SigmaBeam.muzzleFlashEffect) {
								EffectManager.SimpleMuzzleFlash(states.SigmaBeam.muzzleFlashEffect, gameObject, "Muzzle3", transmit: false);
							}
							laserEffectInstance3 = Object.Instantiate(states.SigmaBeam.laserEffect, Vector3.zero, Quaternion.identity);
							laserEffectInstance3.transform.position = muzzle3.transform.position;
							laserEffectInstance3.transform.rotation = muzzle3.transform.rotation;
						}
					}
                }
			}
		}

		public override void FixedUpdate() {
			base.FixedUpdate();
			bool shouldFire = false;
			stopwatch += Time.fixedDeltaTime;
			// Each use counts its fire cadence from 0.
			fireStopwatch += Time.fixedDeltaTime;
			// The branches are exclusive per tick: past duration only the exit runs; otherwise the
			// first tick past laserStart starts the effects, and later ticks past laserEnd destroy
			// them.
			if (stopwatch > states.SigmaBeam.duration) {
				#region end / cleanup
				if (isAuthority) {
					outer.SetNextStateToMain();
				}
                #endregion
            } else if (!hasStarted && stopwatch > states.SigmaBeam.laserStart) {
				hasStarted = true;
				StartEffects();
            }
            else if (stopwatch>states.SigmaBeam.laserEnd) {
				#region cleanup effects/sounds
				if (laserEffectInstance1) {
					Destroy(laserEffectInstance1);
				}
				if (laserEffectInstance2) {
					Destroy(laserEffectInstance2);
				}
				if (laserEffectInstance3) {
					Destroy(laserEffectInstance3);
				}
				LoopSoundManager.StopSoundLoopLocal(loopPtr);
				#endregion
			}
			// Subtracting instead of resetting keeps the overshoot: with fireDuration 0.1 and 0.02
			// s ticks, reaching 0.12 fires and leaves 0.02. The timer also runs before laserStart,
			// but shots that fall outside the beam window are dropped.
			if (isAuthority && fireStopwatch > states.SigmaBeam.fireDuration) {
				fireStopwatch -= states.SigmaBeam.fireDuration;
				shouldFire = true;
			}

			// Only the authority can set shouldFire, so other clients just move their beams here.
			if (hasStarted && stopwatch <= states.SigmaBeam.laserEnd) {
				if (muzzle1) {
					Ray ray = new Ray(muzzle1.position, muzzle1.up);
					if (shouldFire) {
						FireBullet(muzzle1, ray, "Muzzle1");
					}
					if (laserEffectInstance1) {
						laserEffectInstance1.transform.position = muzzle1.transform.position;
						laserEffectInstance1.transform.rotation = muzzle1.transform.rotation;
						// Position 1 is a local point along the effect's y axis, matching the
						// muzzle's up direction used for the ray.
						laserEffectInstance1.transform.GetComponent<LineRenderer>().SetPosition(1, GetBeamLength(ray));
					}
				}
				if (muzzle2) {
					Ray ray = new Ray(muzzle2.position, muzzle2.up);
					if (shouldFire) {
						FireBullet(muzzle2, ray, "Muzzle2");
					}
					if (laserEffectInstance2) {
						laserEffectInstance2.transform.position = muzzle2.transform.position;
						laserEffectInstance2.transform.rotation = muzzle2.transform.rotation;
						laserEffectInstance2.transform.GetComponent<LineRenderer>().SetPosition(1, GetBeamLength(ray));
					}
				}
				if (muzzle3) {
					Ray ray = new Ray(muzzle3.position, muzzle3.up);
					if (shouldFire) {
						FireBullet(muzzle3, ray, "Muzzle3");
					}
					if (laserEffectInstance3) {
						laserEffectInstance3.transform.position = muzzle3.transform.position;
						laserEffectInstance3.transform.rotation = muzzle3.transform.rotation;
						laserEffectInstance3.transform.GetComponent<LineRenderer>().SetPosition(1, GetBeamLength(ray));
					}
				}
			}

		}

		public void FireBullet(Transform muzzle, Ray laserRay, string targetMuzzle) {
			if (isAuthority) {
				BulletAttack bulletAttack = new BulletAttack();
				bulletAttack.owner = gameObject;
				bulletAttack.weapon = gameObject;
				bulletAttack.origin = laserRay.origin;
				bulletAttack.aimVector = laserRay.direction;
				bulletAttack.minSpread = 0f;
				bulletAttack.maxSpread = 0f;
				bulletAttack.bulletCount = 1u;
				bulletAttack.damage = states.SigmaBeam.damageCoefficient * damageStat;
				bulletAttack.procCoefficient = states.SigmaBeam.procCoefficient;
				bulletAttack.force = states.SigmaBeam.force;
				bulletAttack.muzzleName = targetMuzzle;
				bulletAttack.hitEffectPrefab = states.SigmaBeam.hitEffectPrefab;
				// Crit is rolled separately for each bullet from each muzzle.
				bulletAttack.isCrit = Util.CheckRoll(critStat, characterBody.master);
				bulletAttack.HitEffectNormal = false;
				bulletAttack.radius = states.SigmaBeam.width;
				bulletAttack.maxDistance = states.SigmaBeam.maxRange;
				// Receives the fully set-up attack just before it fires; its body is empty, so
				// bullets go out as configured.
				ModifyBullet(bulletAttack);
				bulletAttack.Fire();
			}
		}

		public void ModifyBullet(BulletAttack bulletAttack) {
		}

		public Vector3 GetBeamLength(Ray ray) {
			// Defaults to maxRange; a sphere cast of radius width against world and entity
			// hitboxes shortens it to the hit distance times beamEffectDistanceMult, e.g. a hit at
			// 20 with multiplier 1.1 gives 22.
			Vector3 result = new Vector3(0f, states.SigmaBeam.maxRange, 0f);
			if (Physics.SphereCast(ray.origin, states.SigmaBeam.width, ray.direction, out var hitInfo, states.SigmaBeam.maxRange, LayerIndex.world.mask | LayerIndex.entityPrecise.mask)) {
				result.y = hitInfo.distance * states.SigmaBeam.beamEffectDistanceMult;
			}
			return result;
		}

		public Vector3 GetBeamEndPoint(Ray ray) {
			// Same cast as GetBeamLength, but returns the world-space hit point, or the point at
			// maxRange along the ray.
			Vector3 result = ray.GetPoint(states.SigmaBeam.maxRange);
			if (Physics.SphereCast(ray.origin, states.SigmaBeam.width, ray.direction, out var hitInfo, states.SigmaBeam.maxRange, LayerIndex.world.mask | LayerIndex.entityPrecise.mask)) {
				result = hitInfo.point;
			}
			return result;
		}

		public override void OnExit() {
			// Repeating the cleanup here means that leaving the state mid-beam still stops the
			// sound and removes the beam objects.
			LoopSoundManager.StopSoundLoopLocal(loopPtr);
			PlayAnimation(states.SigmaBeam.animationLayer, "None");
			base.OnExit();
			if (laserEffectInstance1) {
				Destroy(laserEffectInstance1);
			}
			if (laserEffectInstance2) {
				Destroy(laserEffectInstance2);
			}
			if (laserEffectInstance3) {
				Destroy(laserEffectInstance3);
			}
		}
	}
}

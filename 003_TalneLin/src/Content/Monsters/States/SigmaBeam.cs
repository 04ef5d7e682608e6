/*
 * Fires three beams from the model's muzzles for a set time. On entry it forces the Hiding state
 * machine into Opened and scales duration and fire rate by attack speed. After laserStart seconds
 * it starts a looping sound and spawns one unparented laser effect per found muzzle. Until
 * laserEnd it moves each effect onto its muzzle every fixed step, sizes the line to what a sphere
 * cast hits, and on the authority fires one bullet per muzzle each time fireStopwatch passes
 * fireDuration. Effects and the sound loop are torn down after laserEnd and again in OnExit.
 */
using EntityStates;
using EntityStates.BrotherMonster.Weapon;
using R2API;
using RoR2;
using RoR2.Audio;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Rendering.PostProcessing;

namespace TalneLin.Content.Monsters.States
{
    public class SigmaBeam : BaseState
    {
        #region Skill values
        public static float damageCoefficient = 0.6f;
        public static float maxRange = 40f;
        public static float procCoefficient = 0.75f;
        public static float force = 80f;
        public static float width = 0.50f;
        public static float beamEffectDistanceMult = 1.25f;
        #endregion

        public static string animationLayer = "Gesture";
        public static string animationState = "Speen";
        public static float laserStart = 0.5f;
        /// <summary>
        /// Compared to raw stopwatch time, not scaled by attack speed. At attack speed 1.25 the
        /// duration is 4 seconds, so the state ends before 4.5 and OnExit removes the beams.
        /// </summary>
        public static float laserEnd = 4.5f; //ABSOLUTE

        public static float baseDuration = 5f;
        /// <summary>
        /// Static and overwritten in every OnEnter, so all SigmaBeam instances share the most
        /// recently computed value.
        /// </summary>
        public static float duration = 5f;

        public static float baseFireDuration = 0.1f;
        /// <summary>
        /// The interval between volleys after attack speed scaling. For example, 0.1 / 2 gives 0.05
        /// seconds.
        /// </summary>
        public static float fireDuration = 0.025f;

        public static GameObject muzzleFlashEffect;
        public static GameObject hitEffectPrefab;

        public static GameObject laserEffect;

        /// <summary>
        /// Each instance is spawned as a root object, not under its muzzle, so FixedUpdate has to
        /// copy the muzzle pose onto it every step.
        /// </summary>
        public GameObject laserEffectInstance1; //Function like individual entitystates
        public GameObject laserEffectInstance2;
        public GameObject laserEffectInstance3;

        public Transform muzzle1;
        public Transform muzzle2;
        public Transform muzzle3;

        public static LoopSoundDef loopSoundDef;
        public LoopSoundManager.SoundLoopPtr loopPtr;

        public bool hasStarted;

        public float stopwatch;

        public float fireStopwatch;
        public override void OnEnter()
        {
            base.OnEnter();

            //Prevents all further "hide spam"
            EntityStateMachine hidingStateMachine = EntityStateMachine.FindByCustomName(base.outer.gameObject, "Hiding");
            hidingStateMachine.SetNextState(new Opened());

            base.PlayAnimation(animationLayer, animationState);

            // Example: with attack speed 2, duration is 5 / 2 = 2.5 seconds and fireDuration is
            // 0.1 / 2 = 0.05 seconds.
            duration = baseDuration / attackSpeedStat;
            fireDuration = baseFireDuration / attackSpeedStat;
        }

        /// <summary>
        /// Runs once, when hasStarted first turns true. Each muzzle is looked up only if a
        /// ChildLocator and laserEffect both exist. Without them the muzzle fields stay null and
        /// FixedUpdate fires no bullets at all.
        /// </summary>
        public void StartEffects()
        {
            //Sound
            if (loopSoundDef)
            {
                // The loop plays locally on each client that runs this state, and loopPtr keeps
                // the handle needed to stop it.
                loopPtr = LoopSoundManager.PlaySoundLoopLocal(base.gameObject, loopSoundDef);
            }

            //Lazor
            Transform modelTransform = base.GetModelTransform();
            if (modelTransform)
            {
                ChildLocator childLocator = modelTransform.GetComponent<ChildLocator>();
                if (childLocator && laserEffect)
                {
                    this.muzzle1 = childLocator.FindChild("Muzzle1");
                    if (this.muzzle1)
                    {
                        if (muzzleFlashEffect)
                        {
                            EffectManager.SimpleMuzzleFlash(muzzleFlashEffect, base.gameObject, "Muzzle1", false);
                        }
                        this.laserEffectInstance1 = UnityEngine.Object.Instantiate<GameObject>(laserEffect, Vector3.zero, Quaternion.identity);
                        laserEffectInstance1.transform.position = muzzle1.transform.position;
                        laserEffectInstance1.transform.rotation = muzzle1.transform.rotation;
                    }
                    this.muzzle2 = childLocator.FindChild("Muzzle2");
                    if (this.muzzle2)
                    {
                        if (muzzleFlashEffect)
                        {
                            EffectManager.SimpleMuzzleFlash(muzzleFlashEffect, base.gameObject, "Muzzle2", false);
                        }
                        this.laserEffectInstance2 = UnityEngine.Object.Instantiate<GameObject>(laserEffect, Vector3.zero, Quaternion.identity);
                        laserEffectInstance2.transform.position = muzzle2.transform.position;
                        laserEffectInstance2.transform.rotation = muzzle2.transform.rotation;
                    }
                    this.muzzle3 = childLocator.FindChild("Muzzle3");
                    if (this.muzzle3)
                    {
                        if (muzzleFlashEffect)
                        {
                            EffectManager.SimpleMuzzleFlash(muzzleFlashEffect, base.gameObject, "Muzzle3", false);
                        }
                        this.laserEffectInstance3 = UnityEngine.Object.Instantiate<GameObject>(laserEffect, Vector3.zero, Quaternion.identity);
                        laserEffectInstance3.transform.position = muzzle3.transform.position;
                        laserEffectInstance3.transform.rotation = muzzle3.transform.rotation;
                    }
                }
            }
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();

            bool shouldFire = false;

            stopwatch += Time.fixedDeltaTime;
            fireStopwatch += Time.fixedDeltaTime;

            // After duration the machine returns to main. Otherwise the beam phase is checked:
            // start once after laserStart, clean up on every step after laserEnd.
            if(stopwatch > duration)
            {
                base.outer.SetNextStateToMain();
            }
            else
            {
                if (!hasStarted && stopwatch > laserStart)
                {
                    hasStarted = true;
                    StartEffects();
                } else if (stopwatch > laserEnd)
                {
                    if (this.laserEffectInstance1)
                    {
                        Destroy(this.laserEffectInstance1);
                    }
                    if (this.laserEffectInstance2)
                    {
                        Destroy(this.laserEffectInstance2);
                    }
                    if (this.laserEffectInstance3)
                    {
                        Destroy(this.laserEffectInstance3);
                    }

                    LoopSoundManager.StopSoundLoopLocal(loopPtr);
                }
            }

            // Subtracting fireDuration instead of resetting keeps the leftover time. Only one
            // volley can fire per FixedUpdate, so when fireDuration is shorter than a fixed step
            // the stopwatch builds up rather than firing extra volleys. This counter also advances
            // before the beam starts.
            if (base.isAuthority && fireStopwatch > fireDuration)
            {
                fireStopwatch -= fireDuration;
                shouldFire = true;
            }

            // Bullets and beam updates only happen between start and laserEnd. A volley that comes
            // due outside that window is discarded.
            if(this.hasStarted && stopwatch <= laserEnd)
            {
                if (this.muzzle1)
                {
                    // Aims along the muzzle's local up axis, which matches the axis GetBeamLength
                    // uses for the line end point.
                    Ray aimRay = new Ray(this.muzzle1.position, this.muzzle1.up);

                    if (shouldFire)
                    {
                        this.FireBullet(this.muzzle1, aimRay, "Muzzle1");
                    }
                    if (this.laserEffectInstance1)
                    {
                        laserEffectInstance1.transform.position = muzzle1.transform.position;
                        laserEffectInstance1.transform.rotation = muzzle1.transform.rotation;
                        // Line point 1 is set from GetBeamLength's (0, length, 0), so the drawn
                        // line runs along the muzzle's up axis.
                        laserEffectInstance1.transform.GetComponent<LineRenderer>().SetPosition(1, GetBeamLength(aimRay));
                    }
                }

                if (this.muzzle2)
                {
                    Ray aimRay = new Ray(this.muzzle2.position, this.muzzle2.up);

                    if (shouldFire)
                    {
                        this.FireBullet(this.muzzle2, aimRay, "Muzzle2");
                    }
                    if (this.laserEffectInstance2)
                    {
                        laserEffectInstance2.transform.position = muzzle2.transform.position;
                        laserEffectInstance2.transform.rotation = muzzle2.transform.rotation;
                        laserEffectInstance2.transform.GetComponent<LineRenderer>().SetPosition(1, GetBeamLength(aimRay));
                    }
                }

                if (this.muzzle3)
                {
                    Ray aimRay = new Ray(this.muzzle3.position, this.muzzle3.up);

                    if (shouldFire)
                    {
                        this.FireBullet(this.muzzle3, aimRay, "Muzzle3");
                    }
                    if (this.laserEffectInstance3)
                    {
                        laserEffectInstance3.transform.position = muzzle3.transform.position;
                        laserEffectInstance3.transform.rotation = muzzle3.transform.rotation;
                        laserEffectInstance3.transform.GetComponent<LineRenderer>().SetPosition(1, GetBeamLength(aimRay));
                    }
                }
            }

        }

        /// <summary>
        /// The isAuthority check repeats the one in FixedUpdate, so this method fires nothing on
        /// other clients even if called from elsewhere.
        /// </summary>
        public void FireBullet(Transform muzzle, Ray laserRay, string targetMuzzle)
        {
            if (base.isAuthority)
            {
                BulletAttack bulletAttack = new BulletAttack();
                bulletAttack.owner = base.gameObject;
                bulletAttack.weapon = base.gameObject;
                bulletAttack.origin = laserRay.origin;
                bulletAttack.aimVector = laserRay.direction;
                bulletAttack.minSpread = 0f;
                bulletAttack.maxSpread = 0f;
                bulletAttack.bulletCount = 1u;
                // Example: with damageStat 20, each bullet deals 0.6 * 20 = 12 before crit. Three
                // muzzles give 36 per volley.
                bulletAttack.damage = damageCoefficient * damageStat;
                bulletAttack.procCoefficient = procCoefficient;
                bulletAttack.force = force;
                bulletAttack.muzzleName = targetMuzzle;
                bulletAttack.hitEffectPrefab = hitEffectPrefab;
                bulletAttack.isCrit = Util.CheckRoll(this.critStat, base.characterBody.master);
                bulletAttack.HitEffectNormal = false;
                // A radius of width with zero spread makes each shot a thick straight line
                // reaching maxRange, matching the sphere cast used for the visuals.
                bulletAttack.radius = width;
                bulletAttack.maxDistance = maxRange;
                // Runs after every field is set and before Fire. As written it leaves the bullet
                // unchanged.
                this.ModifyBullet(bulletAttack);
                bulletAttack.Fire();
            }
        }

        public void ModifyBullet(BulletAttack bulletAttack)
        {
        }

        /// <summary>
        /// Returns a point along local y. A sphere cast against world and precise entity layers
        /// that hits at distance 20 gives 20 * 1.25 = 25. A miss gives the full 40, so on a hit the
        /// drawn line overshoots the hit point.
        /// </summary>
        public Vector3 GetBeamLength(Ray ray)
        {
            Vector3 endPosition = new Vector3(0, maxRange, 0);

            RaycastHit raycastHit;
            if (Physics.SphereCast(ray.origin, width, ray.direction, out raycastHit, maxRange, LayerIndex.world.mask | LayerIndex.entityPrecise.mask))
            {
                endPosition.y = raycastHit.distance * beamEffectDistanceMult;
            }

            return endPosition;
        }

        /// <summary>
        /// Like GetBeamLength, but returns the world-space hit point, or the point at maxRange
        /// along the ray when nothing is hit.
        /// </summary>
        public Vector3 GetBeamEndPoint(Ray ray)
        {
            Vector3 endPosition = ray.GetPoint(maxRange);

            RaycastHit raycastHit;
            if (Physics.SphereCast(ray.origin, width, ray.direction, out raycastHit, maxRange, LayerIndex.world.mask | LayerIndex.entityPrecise.mask))
            {
                endPosition = raycastHit.point;
            }

            return endPosition;
        }

        public override void OnExit()
        {
            // Stopped here as well, because the state can end before laserEnd. In that case the
            // cleanup branch in FixedUpdate never runs.
            LoopSoundManager.StopSoundLoopLocal(loopPtr);
            // Playing None on the gesture layer clears the spin animation started in OnEnter.
            base.PlayAnimation(animationLayer, "None");
            base.OnExit();
            if (this.laserEffectInstance1)
            {
                Destroy(this.laserEffectInstance1);
            }
            if (this.laserEffectInstance2)
            {
                Destroy(this.laserEffectInstance2);
            }
            if (this.laserEffectInstance3)
            {
                Destroy(this.laserEffectInstance3);
            }
        }
    }
}

/*
 * Builds a ground monster by cloning existing game prefabs and reworking them: the body is cloned
 * from one creature and given a reshaped vehicle model, and the master is cloned likewise.
 * Spawn-card and director overrides place the monster on the listed stages. At runtime
 * InstantiatePotMobileDamageTrail spawns a PotMobileDamageTrail, keeps it just under the body each
 * physics step, and marks it inactive when the body is destroyed; the trail then lets its points
 * expire and destroys itself. The trail drops points on a timer, stretches segment visuals between
 * them, and on the server damages hurtboxes in boxes spanning consecutive points. AssignPrefab
 * must run before any body spawns, because the trail spawner reads the static GooTrailPrefab it
 * fills in.
 */
using BepInEx;
using BepInEx.Configuration;
using UnityEngine;
using System.Collections.Generic;
using RoR2;
using System;
using System.Linq;
using UnityEngine.Networking;
using RoR2.Projectile;
using R2API;
using Path = System.IO.Path;
using EntityStates;
using RoR2.CharacterAI;
using UnityEngine.AddressableAssets;
using static R2API.RecalculateStatsAPI;

namespace DralaTo.Content
{
    public class PotMobile : SpikestripMonsterBase<PotMobile>
    {
        //Your default body name, used for language tokens and the such
        public override string MonsterName { get => "Lively Pot"; }
        public override void ModifySpawnCard()
        {
            // The base call comes first so that the values assigned below overwrite whatever the
            // base class puts on the card.
            base.ModifySpawnCard();

            CharacterSpawnCard.directorCreditCost = 15;
            CharacterSpawnCard.eliteRules = SpawnCard.EliteRules.Default;
            CharacterSpawnCard.noElites = false;
            CharacterSpawnCard.forbiddenAsBoss = false;
            CharacterSpawnCard.hullSize = HullClassification.Human;
            CharacterSpawnCard.nodeGraphType = RoR2.Navigation.MapNodeGroup.GraphType.Ground;
            CharacterSpawnCard.occupyPosition = false;
        }
        public override void ModifyDirectorCardAndAddInteractable()
        {
            base.ModifyDirectorCardAndAddInteractable();
            DirectorCard.selectionWeight = 1;
            DirectorCard.preventOverhead = false;
            DirectorCard.spawnDistance = DirectorCore.MonsterSpawnDistance.Standard;
            // Registers the monster in the "Basic Monsters" category for each stage name. The last
            // two pass their names through CommonStages.Simulacrum to get those stages' variants.
            AddMonster("Basic Monsters", "goolake");
            AddMonster("Basic Monsters", "wispgraveyard");
            AddMonster("Basic Monsters", "arena");
            AddMonster("Basic Monsters", "ancientloft");
            AddMonster("Basic Monsters", CommonStages.Simulacrum("goolake"));
            AddMonster("Basic Monsters", CommonStages.Simulacrum("ancientloft"));
        }
        public override void SetHooks()
        {
        }
        /// <summary>
        /// Loaded by key when the class's statics initialize. AssignPrefab gives the trail segment
        /// its own instance of this material, but the drip renderer uses it directly.
        /// </summary>
        public static Material matGooTrail = AddressablesLoad<Material>("2080ca5a40357224fb5c6b35d1e5b0e7");
        /// <summary>
        /// Stays null until AssignPrefab runs. Trail spawning depends on GooTrailPrefab being set
        /// before any body's Start.
        /// </summary>
        public static GameObject GooTrailSegment;
        public static GameObject GooTrailPrefab;
        /// <summary>
        /// Shows targetTransform's object only while the rigidbody speed is at or above threshold.
        /// For example, with the default threshold of 5, a speed of 6 shows it and 4 hides it. If
        /// rb or the target is missing, the else branch hides any target that exists.
        /// </summary>
        public class EnableJetsFromSpeed : MonoBehaviour
        {
            public Transform targetTransform;
            public Rigidbody rb;
            public float threshold = 5f;

            public void Start()
            {
                // Overwrites any value assigned in the inspector. With no Rigidbody on this
                // object, rb stays null and the target is kept hidden.
                this.rb = this.GetComponent<Rigidbody>();
            }
            public void FixedUpdate()
            {
                if (rb && rb.velocity.magnitude >= threshold && targetTransform)
                {
                    // The activeSelf checks avoid calling SetActive every physics step when the
                    // state is already right.
                    if (!targetTransform.gameObject.activeSelf)
                    {
                        targetTransform.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (targetTransform && targetTransform.gameObject.activeSelf)
                    {
                        targetTransform.gameObject.SetActive(false);
                    }
                }

            }
        }

        /// <summary>
        /// Goes on the body prefab. The trail is not parented to the body but moved to follow it,
        /// so it outlives the body and its remaining points can fade out on their own timers.
        /// </summary>
        public class InstantiatePotMobileDamageTrail : MonoBehaviour
        {
            public Vector3 positionOffset = new Vector3(0f, -1f, 0f);
            public PotMobileDamageTrail trailInstance;
            private void Start()
            {
                // Spawned one unit below the body at its starting position. Awake on the trail has
                // already run inside Instantiate, so its point list exists before the fields below
                // are set.
                trailInstance = Instantiate(GooTrailPrefab, transform.position + positionOffset, Quaternion.identity).GetComponent<PotMobileDamageTrail>();
                CharacterBody characterBody = GetComponent<CharacterBody>();
                // Replaces the prefab's 1.5 with three times the body's damage, read only once
                // here. For example, body damage 12 gives 36 per second, which is 7.2 per 0.2 s
                // tick. This requires a CharacterBody on the same object.
                trailInstance.damagePerSecond = 3f * characterBody.damage;
                // Set before the trail's own Start runs, because that Start reads owner for its
                // CharacterMotor. Owner is also the damage attacker, and it is excluded from the
                // trail's hits.
                trailInstance.owner = base.gameObject;
            }

            private void FixedUpdate()
            {
                if(trailInstance)
                {
                    trailInstance.transform.position = transform.position + positionOffset;
                }
            }

            private void OnDestroy()
            {
                if(trailInstance)
                {
                    // Sets the flag instead of destroying the trail. The trail stops adding points
                    // and stops extending the head's end time, and it destroys itself once every
                    // point has expired.
                    trailInstance.active = false;
                }
                trailInstance = null;
            }
        }


        /// <summary>
        /// pointsList is kept oldest first. Its last element is the head, which follows the ground
        /// under the trail every physics step. Points are added and expired on pointUpdateInterval
        /// ticks, and damage runs on damageUpdateInterval ticks. Both timers are measured against
        /// localTime.
        /// </summary>
        public class PotMobileDamageTrail : MonoBehaviour
        {
            [Tooltip("How often to drop a new point onto the trail.")]
            public float pointUpdateInterval = 0.2f;
            [Tooltip("How often the damage trail should deal damage.")]
            public float damageUpdateInterval = 0.2f;
            [Tooltip("How large the radius, or width, of the damage detection should be.")]
            public float radius = 0.5f;
            [Tooltip("How large the height of the damage detection should be.")]
            public float height = 0.5f;
            [Tooltip("How long a point on the trail should last.")]
            public float pointLifetime = 3f;
            [Tooltip("The line renderer to use for display.")]
            public LineRenderer lineRenderer;
            [Tooltip("Prefab to use per segment.")]
            public GameObject segmentPrefab;


            /// <summary>
            /// While true, a point is added on each point tick and the head's lifetime keeps being
            /// pushed forward. Once false, the trail drains and then destroys itself.
            /// </summary>
            public bool active = true;
            /// <summary>
            /// When false, an expired point's segment object is left in place. AssignPrefab uses
            /// false, so segments fall back on their own DestroyOnTimer, whose duration it triples.
            /// </summary>
            public bool destroyTrailSegments;

            /// <summary>
            /// Refreshed from owner on every damage tick while the owner exists. After the owner is
            /// gone, the last team found is kept.
            /// </summary>
            TeamIndex attackerTeamIndex = TeamIndex.Neutral;
            public float damagePerSecond;
            public GameObject owner;

            public CharacterMotor motor;

            public List<DamageTrail.TrailPoint> pointsList;

            private float localTime;
            private float nextTrailPointUpdate;
            private float nextTrailDamageUpdate;
            private Vector3 lastGroundedPosition;

            private void Awake()
            {
                pointsList = new List<DamageTrail.TrailPoint>();
            }

            private void Start()
            {
                // Reads owner without a null check, so owner must be assigned right after
                // Instantiate, as InstantiatePotMobileDamageTrail does.
                motor = owner.GetComponent<CharacterMotor>();
                localTime = 0f;
            }

            private void FixedUpdate()
            {

                // When grounded, the trail's own position (kept one unit under the body) counts as
                // ground. Otherwise it casts up to 500 units straight down against world geometry.
                // On a miss, the previous ground position is kept.
                if (motor && motor.isGrounded)
                {
                    lastGroundedPosition = base.transform.position;
                }
                else
                {
                    //search for ground in a narrow raycast below hit position
                    RaycastHit raycastHit;
                    if (Physics.Raycast(base.transform.position, Vector3.down, out raycastHit, 500f, LayerIndex.world.mask ))
                    {
                        lastGroundedPosition = raycastHit.point;
                    }
                }

                // Both schedule times start at 0, so the first physics step adds a point and runs
                // a damage tick.
                localTime += Time.fixedDeltaTime;

                if (localTime >= nextTrailPointUpdate)
                {
                    // The next time advances by the interval instead of from localTime, so ticks
                    // don't drift. With 0.5, points land at 0, 0.5, 1.0 and so on, at most one per
                    // step.
                    nextTrailPointUpdate += pointUpdateInterval;
                    // Expired points are always pruned. New points are added only while active.
                    UpdateTrail(active);
                }
                if (localTime >= nextTrailDamageUpdate)
                {
                    nextTrailDamageUpdate += damageUpdateInterval;
                    DoDamage();
                }

                // The head is updated every step, not just on ticks: it is moved to the current
                // ground position and written back into the list. While active, its end time stays
                // localTime + pointLifetime, so the head can't expire until the trail is inactive.
                if (pointsList.Count > 0)
                {
                    DamageTrail.TrailPoint trailPoint = pointsList[pointsList.Count - 1];
                    trailPoint.position = lastGroundedPosition;
                    if (active)
                    {
                        trailPoint.localEndTime = localTime + pointLifetime;
                    }
                    pointsList[pointsList.Count - 1] = trailPoint;
                    if (trailPoint.segmentTransform)
                    {
                        trailPoint.segmentTransform.position = lastGroundedPosition;
                    }
                    if (lineRenderer)
                    {
                        lineRenderer.SetPosition(pointsList.Count - 1, trailPoint.position);
                    }
                    // Walks from the head to the tail. Each segment sits at the midpoint between
                    // its point and the next newer point, faces the newer one, and has its length
                    // set to the gap between them. The head's gap is zero, since origin equals its
                    // own position.
                    Vector3 origin = lastGroundedPosition;
                    for (int i = pointsList.Count - 1; i >= 0; i--)
                    {
                        Transform segmentTransform = pointsList[i].segmentTransform;
                        segmentTransform.LookAt(origin, Vector3.up);
                        Vector3 toPoint = pointsList[i].position - origin;
                        segmentTransform.position = origin + toPoint * 0.5f;
                        // This is the fraction of the point's life used up. With radius 2, a point
                        // halfway through life has alpha 0.5, so its width scale is 2 × 0.5 = 1,
                        // shrinking to 0 at expiry.
                        float alpha = Mathf.Clamp01(Mathf.InverseLerp(pointsList[i].localStartTime, pointsList[i].localEndTime, localTime));
                        segmentTransform.localScale = new Vector3(radius * (1 - alpha), radius * (1 - alpha), toPoint.magnitude);
                        origin = pointsList[i].position;
                    }
                }
                else if (!active)
                {
                    // Self-destruction happens only once the trail is inactive and all its points
                    // are gone. Segment children go with it.
                    UnityEngine.Object.Destroy(gameObject);
                }
            }

            private void UpdateTrail(bool addPoint)
            {
                // Points are appended in time order with equal lifetimes, and only the head's end
                // time is extended. So expired points always sit at the front, and the loop can
                // stop at the first one still alive.
                while (pointsList.Count > 0 && pointsList[0].localEndTime <= localTime)
                {
                    this.RemovePoint(0);
                }
                if (addPoint)
                {
                    this.AddPoint();
                }
                if (this.lineRenderer)
                {
                    this.UpdateLineRenderer(this.lineRenderer);
                }
            }

            private void DoDamage()
            {
                // Damage runs on the server only, and needs at least one point. With exactly one
                // point the loop below doesn't run, so a trail deals damage only once it has two
                // points.
                if (!NetworkServer.active || pointsList.Count == 0)
                {
                    return;
                }
                Vector3 end = pointsList[pointsList.Count - 1].position;
                // Holds everything already handled this tick, starting with the owner. A victim
                // overlapping several boxes is hit at most once per tick.
                HashSet<GameObject> processed = new HashSet<GameObject>();
                if (owner)
                {
                    processed.Add(owner);
                    attackerTeamIndex = TeamComponent.GetObjectTeam(owner);
                }

                // This is the damage per tick. For example, 36 per second × 0.2 s gives 7.2. Proc
                // coefficient 0, no crit and the ClayGoo damage type apply to every hit.
                float damagePerTick = damagePerSecond * damageUpdateInterval;
                DamageInfo damageInfo = new DamageInfo()
                {
                    attacker = owner,
                    inflictor = base.gameObject,
                    crit = false,
                    damage = damagePerTick,
                    damageColorIndex = DamageColorIndex.Default,
                    damageType = DamageType.ClayGoo,
                    force = Vector3.zero,
                    procCoefficient = 0f
                };
                for (int j = pointsList.Count - 2; j >= 0; j--) //traverse
                {
                    Vector3 position = pointsList[j].position;
                    Vector3 direction = position - end;
                    // OverlapBox takes half extents, so with radius 2 and height 0.5 the box is 4
                    // wide and 1 tall. Along the segment it reaches the full point gap on each
                    // side of the midpoint.
                    Vector3 halfExtents = new Vector3(radius, height, direction.magnitude);
                    Vector3 center = Vector3.Lerp(position, end, 0.5f);
                    Quaternion orientation = Util.QuaternionSafeLookRotation(direction);

                    Collider[] colliders = Physics.OverlapBox(center, halfExtents, orientation, RoR2.LayerIndex.entityPrecise.mask, QueryTriggerInteraction.UseGlobal);
                    for (int i = 0; i < colliders.Length; i++)
                    {
                        HurtBox hurtBox = colliders[i].GetComponent<HurtBox>();
                        if (!hurtBox)
                        {
                            continue;
                        }
                        HealthComponent healthComponent = hurtBox.healthComponent;
                        if (healthComponent)
                        {
                            GameObject victim = healthComponent.gameObject;
                            if (!processed.Contains(victim))
                            {
                                // The victim is marked before the team check, so a target that
                                // friendly-fire rules reject isn't checked again in later boxes
                                // this tick.
                                processed.Add(victim);
                                if (FriendlyFireManager.ShouldSplashHitProceed(healthComponent, this.attackerTeamIndex))
                                {
                                    damageInfo.position = colliders[i].transform.position;
                                    healthComponent.TakeDamage(damageInfo);
                                }
                            }
                        }
                    }
                    // Steps toward the tail, so the next box spans this point and the next older
                    // one.
                    end = position;
                }
            }

            private void UpdateLineRenderer(LineRenderer lineRenderer)
            {
                // The renderer is resized to the point count on each point tick. Between ticks,
                // FixedUpdate moves only the head's position.
                lineRenderer.positionCount = pointsList.Count;
                for (int i = 0; i < pointsList.Count; i++)
                {
                    lineRenderer.SetPosition(i, pointsList[i].position);
                }
            }

            private void AddPoint()
            {
                DamageTrail.TrailPoint point = new DamageTrail.TrailPoint
                {
                    position = lastGroundedPosition,
                    localStartTime = localTime,
                    localEndTime = localTime + pointLifetime
                };
                if (segmentPrefab)
                {
                    // Parented to the trail, so the segment follows the trail's lifetime.
                    // FixedUpdate then sets its world position and scale each step.
                    point.segmentTransform = UnityEngine.Object.Instantiate<GameObject>(segmentPrefab, base.transform).transform;
                }
                pointsList.Add(point);
            }

            private void RemovePoint(int pointIndex)
            {
                // The segment is destroyed only when destroyTrailSegments is set. Otherwise it
                // stays until its own timer or the trail's destruction removes it.
                if (destroyTrailSegments && pointsList[pointIndex].segmentTransform)
                {
                    UnityEngine.Object.Destroy(pointsList[pointIndex].segmentTransform.gameObject);
                }
                pointsList.RemoveAt(pointIndex);
            }

            /// <summary>
            /// Editor-only visual of the segment boxes, drawn as unit cubes scaled to size. The
            /// size uses a fixed height of 0.5 rather than the height field.
            /// </summary>
            void OnDrawGizmos()
            {
                Vector3 end = pointsList[pointsList.Count - 1].position;
                for (int i = pointsList.Count - 2; i >= 0; i--)
                {
                    Vector3 position = pointsList[i].position;
                    Vector3 direction = position - end;
                    Vector3 size = new Vector3(radius, 0.5f, direction.magnitude);
                    Vector3 center = Vector3.Lerp(position, end, 0.5f);
                    Quaternion orientation = Util.QuaternionSafeLookRotation(direction);

                    Gizmos.matrix = Matrix4x4.TRS(center, orientation, size);
                    Gizmos.color = Color.blue;
                    Gizmos.DrawWireCube(Vector3.zero, Vector3.one);
                    Gizmos.matrix = Matrix4x4.identity;

                    end = position;
                }
            }
        }

        public override void AssignPrefab()
        {
            // Clones the segment visual from the built-in fire trail. The final false leaves it
            // unregistered for networking, since each peer spawns trail segments locally.
            GooTrailSegment = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/FireTrail").GetComponent<DamageTrail>().segmentPrefab, "GooTrailSegment", false);
            ParticleSystemRenderer gooTrailSegmentRenderer = GooTrailSegment.GetComponent<ParticleSystemRenderer>();
            // Copies the material so that changing _CutoffScroll doesn't alter the shared
            // matGooTrail, which the drip renderer uses unmodified.
            gooTrailSegmentRenderer.material = UnityEngine.Object.Instantiate(matGooTrail);
            gooTrailSegmentRenderer.material.SetVector("_CutoffScroll", Vector4.zero);
            gooTrailSegmentRenderer.minParticleSize = 0f;
            gooTrailSegmentRenderer.maxParticleSize = 3f;
            ParticleSystem gooTrailSegmentParticleSystem = GooTrailSegment.GetComponent<ParticleSystem>();
            ParticleSystem.MainModule segmentMain = gooTrailSegmentParticleSystem.main;
            // Particles run at a third of their speed, and the segment lives three times as long,
            // to match the 9 s point lifetime set below.
            segmentMain.simulationSpeed /= 3f;
            GooTrailSegment.GetComponent<DestroyOnTimer>().duration *= 3;

            GooTrailPrefab = EmptyPrefab("PotMobileGooTrail");
            PotMobileDamageTrail damageTrail = GooTrailPrefab.AddComponent<PotMobileDamageTrail>();

            // This damage rate is only a prefab default; each spawned trail gets three times its
            // body's damage instead. With a 0.5 s point interval and a 9 s lifetime, a moving
            // trail holds about 19 points including the head.
            damageTrail.damagePerSecond = 1.5f;
            damageTrail.damageUpdateInterval = 0.2f;
            damageTrail.destroyTrailSegments = false;
            damageTrail.height = 0.5f;
            damageTrail.lineRenderer = null;
            damageTrail.pointLifetime = 9f;
            damageTrail.pointUpdateInterval = 0.5f;
            damageTrail.radius = 2f;
            damageTrail.segmentPrefab = GooTrailSegment;

            // The jet effect is taken from another body's model by child path. If the path doesn't
            // resolve, Find returns null and this line throws.
            GameObject originalJets = LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/MageBody")
                .GetComponent<ModelLocator>()
                .modelTransform
                .Find("MageArmature/ROOT/base/stomach/chest/JetsOn").gameObject;

            GameObject jets = PrefabAPI.InstantiateClone(originalJets, "PotMobileJetsOn", false);

            GameObject gooDripTrail = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/temporaryvisualeffects/CrippleEffect").transform.Find("Visual/Drips").gameObject, "PotMobileDrip", false);

            var originalModel = LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/PotMobile2Body").transform.Find("Model Base/mdlPotMobile").gameObject;
            GameObject model = PrefabAPI.InstantiateClone(originalModel, "mdlPotMobileMonster", false);

            // Strips the wheels and the original collider from the cloned model. The body's own
            // capsule collider is used instead.
            DestroyImmediate(model.transform.Find("FrontWheel.L").gameObject);
            DestroyImmediate(model.transform.Find("FrontWheel.R").gameObject);
            DestroyImmediate(model.transform.Find("BackWheel.L").gameObject);
            DestroyImmediate(model.transform.Find("BackWheel.R").gameObject);
            DestroyImmediate(model.transform.Find("Collider").gameObject);

            model.AddComponent<Animator>();
            model.AddComponent<DestroyOnUnseen>();

            Transform mainTransform = model.transform.Find("PotMobileBaseMesh");
            // Flips the mesh upside down and raises it 0.3 units.
            mainTransform.Rotate(Vector3.back, 180);
            mainTransform.localPosition = new Vector3(0f, 0.3f, 0f);
            var manualHurtboxTransform = model.transform.Find("Hurtbox");
            // This hurtbox becomes the body's main hurtbox and also the parent of the contact
            // HitBox created further down.
            manualHurtboxTransform.localPosition = new Vector3(0f, 1.1f, 0f);
            var characterModel = model.GetComponent<CharacterModel>();
            characterModel.baseRendererInfos = GenerateRendererInfos(model);
            characterModel.itemDisplayRuleSet = PotMobileIDRS.GetIDRS();
            var childLocator = model.GetComponent<ChildLocator>();
            // Replaces every existing pair, so "Base" is the only child name this locator
            // resolves.
            childLocator.transformPairs = new ChildLocator.NameTransformPair[]
            {
                new ChildLocator.NameTransformPair
                {
                    name = "Base",
                    transform = mainTransform
                }
            };
            // The jets hang under the mesh, so their offsets and scale are in the flipped mesh's
            // local space. The 0.4 model scale below applies to them as well.
            jets.transform.SetParent(mainTransform);
            Transform jetsTransform = jets.transform;
            jetsTransform.localPosition = new Vector3(0f, -3.1f, 0.6f);
            jetsTransform.localRotation = Util.QuaternionSafeLookRotation(Vector3.down);
            jetsTransform.localScale = new Vector3(0.2f, 0.2f, 2f);
            var jetL = jetsTransform.Find("JetsL");
            jetL.localRotation = Util.QuaternionSafeLookRotation(Vector3.forward);
            jetL.localPosition = new Vector3(6f, 0f, 0f);
            Transform jetR = jetsTransform.Find("JetsR");
            jetR.localRotation = Util.QuaternionSafeLookRotation(Vector3.forward);
            jetR.localPosition = new Vector3(-6f, 0f, 0f);
            model.transform.localScale = Vector3.one * 0.4f;
            gooDripTrail.transform.SetParent(model.transform);
            gooDripTrail.transform.localPosition = Vector3.zero;
            ParticleSystemRenderer gooDripTrailRenderer = gooDripTrail.GetComponent<ParticleSystemRenderer>();
            // Drip particles use the model's first child mesh as their emission shape.
            gooDripTrailRenderer.mesh = model.GetComponentInChildren<MeshFilter>().mesh;
            gooDripTrailRenderer.material = matGooTrail;

            // The body is registered for networking (true), because it is spawned over the
            // network; the master is handled the same way.
            BodyPrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/characterbodies/LemurianBody"), "PotMobileMonsterBody", true);
            BodyPrefab.transform.Find("CameraPivot").localPosition = Vector3.zero;
            BodyPrefab.AddComponent<InstantiatePotMobileDamageTrail>();
            var mainHurtbox = manualHurtboxTransform.GetComponent<HurtBox>();
            // Links the model's own hurtbox to the cloned body's HealthComponent, so hits on it
            // damage this body.
            mainHurtbox.healthComponent = BodyPrefab.GetComponent<HealthComponent>();
            mainHurtbox.isSniperTarget = true;
            mainHurtbox.isBullseye = true;
            
            var body = BodyPrefab.GetComponent<CharacterBody>();
            body.baseNameToken = "POTMOBILEMONSTER_BODY_NAME";
            R2API.LanguageAPI.Add(body.baseNameToken, MonsterName);
            // Replaces the cloned body's flags entirely, leaving only ImmuneToGoo.
            body.bodyFlags = CharacterBody.BodyFlags.ImmuneToGoo;
            body.baseAcceleration = 10f;
            body.baseMoveSpeed = 18f;
            body.baseMaxHealth = 120f;
            body.levelMaxHealth = 36f;

            body.portraitIcon = Base.GroovyAssetBundle.LoadAsset<Texture>("PotMobileBody.png");

            characterModel.body = body;
            var goo = model.AddComponent<TemporaryOverlay>();
            

            goo.originalMaterial = LegacyResourcesAPI.Load<Material>("materials/matClayGooDebuff");
            goo.animateShaderAlpha = true;
            // The overlay's alpha eases from 0.7 down to 0.1 over its 4 s duration. The component
            // is kept when it ends.
            goo.alphaCurve = AnimationCurve.EaseInOut(0, 0.7f, 1, 0.1f);
            goo.duration = 4f;
            goo.destroyComponentOnEnd = false;
            goo.inspectorCharacterModel = characterModel;


            var bodyCC = BodyPrefab.GetComponent<CapsuleCollider>();
            bodyCC.height = 1f;
            bodyCC.radius = 1f;

            BodyPrefab.GetComponent<SfxLocator>().aliveLoopStart = "Play_clayboss_R_mulch_loop";
            BodyPrefab.GetComponent<SfxLocator>().aliveLoopStop = "Stop_clayboss_R_mulch_loop";
            BodyPrefab.GetComponent<SfxLocator>().barkSound = "Play_clayBruiser_attack2_shoot";

            var modelLocator = BodyPrefab.GetComponent<ModelLocator>();
            Transform lemurianModelTransform = modelLocator.modelTransform;
            // The cloned creature's model is destroyed before the new model is put under
            // modelBaseTransform and assigned as modelTransform.
            DestroyImmediate(lemurianModelTransform.gameObject);

            model.transform.SetParent(modelLocator.modelBaseTransform);
            modelLocator.modelTransform = model.transform;
            // Added to the body, so its Start takes the body's Rigidbody, if it has one, as the
            // speed source.
            var jetEnabler = BodyPrefab.AddComponent<EnableJetsFromSpeed>();
            jetEnabler.targetTransform = jets.transform;

            PotMobileSkills.RegisterSkills(BodyPrefab);

            // The monster-log unlockable is registered in content, and DeathRewards references it
            // so kills can grant the log.
            UnlockableDef LogUnlockableDef = ScriptableObject.CreateInstance<UnlockableDef>();
            LogUnlockableDef.cachedName = "Logs.PotMobileMonsterBody.0";
            LogUnlockableDef.displayModelPrefab = SpikestripContentBase.nullModel;

            LogUnlockableDef.nameToken = "UNLOCKABLE_LOG_POTMOBILEMONSTER";
            LogUnlockableDef.hidden = false;

            unlockableDefContent.Add(LogUnlockableDef);
            R2API.LanguageAPI.Add("UNLOCKABLE_LOG_POTMOBILEMONSTER", $"Monster Log: {MonsterName}");

            DeathRewards deathRewards = BodyPrefab.GetComponent<DeathRewards>();
            deathRewards.logUnlockableDef = LogUnlockableDef;

            var hitBoxRoot = new GameObject("HitBox");
            hitBoxRoot.transform.SetParent(model.transform.Find("Hurtbox"));
            hitBoxRoot.transform.localPosition = Vector3.zero;
            // The contact hitbox is four times the hurtbox transform's scale and centered on it.
            hitBoxRoot.transform.localScale = Vector3.one * 4f;
            var hitBox = hitBoxRoot.AddComponent<HitBox>();
            var atkHitbox = model.AddComponent<HitBoxGroup>();
            // ContactDamage below uses this group, so "Contact" is the only hitbox group it
            // sweeps.
            atkHitbox.groupName = "Contact";
            atkHitbox.hitBoxes = new[] { hitBox };

            // Applies damage every 0.25 s at 3 × body damage per second, plus a per-second push
            // force.
            var atk = BodyPrefab.AddComponent<ContactDamage>();
            atk.damageInterval = 0.25f;
            atk.damagePerSecondCoefficient = 3f;
            atk.damageType = DamageType.Generic;
            atk.doBlastAttackInstead = false;
            atk.pushForcePerSecond = 4000f;
            atk.hitBoxGroup = atkHitbox;

            MasterPrefab = PrefabAPI.InstantiateClone(LegacyResourcesAPI.Load<GameObject>("prefabs/charactermasters/LemurianMaster"), "PotMobileMonsterMaster", true);
            var mstr = MasterPrefab.GetComponent<CharacterMaster>();
            mstr.bodyPrefab = BodyPrefab;

            // Rebuilds the cloned master's AI drivers for this monster.
            PotMobileAI.CreateAI(MasterPrefab);
        }
    }
}

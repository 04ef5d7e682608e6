// Stand-in for the game's movement and input: CharacterMotor (moves its body over flat ground each frame),
// the character controller's motor, CharacterDirection, InputBankTest, the tracker/indicator pair, and the
// rotating-part helper of the input library.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace KinematicCharacterController
{
    /// <summary>Places the character; the stand-in has no collision solving.</summary>
    public class KinematicCharacterMotor : MonoBehaviour
    {
        public void SetPositionAndRotation(Vector3 position, Quaternion rotation, bool bypassInterpolation = true)
        {
            transform.position = position;
            transform.rotation = rotation;
        }
        public void ForceUnground(float time = 0.1f) { var m = GetComponent<RoR2.CharacterMotor>(); if (m) m.isGrounded = false; }
    }

    public abstract class BaseCharacterController : MonoBehaviour
    {
        KinematicCharacterMotor motor;
        /// <summary>The object's KinematicCharacterMotor (added when missing).</summary>
        public KinematicCharacterMotor Motor => motor ? motor : motor = GetComponent<KinematicCharacterMotor>() ?? gameObject.AddComponent<KinematicCharacterMotor>();
    }
}

namespace RoR2
{
    /// <summary>
    /// Moves its body each fixed frame: toward moveDirection at the body's speed on the ground, with gravity in
    /// the air. The ground is flat at the height where the body last stood.
    /// </summary>
    public class CharacterMotor : KinematicCharacterController.BaseCharacterController
    {
        public Vector3 velocity;
        public Vector3 rootMotion;
        public Vector3 moveDirection;
        public float mass = 100f;
        public float airControl = 0.25f;
        public bool useGravity = true;
        public bool isFlying;
        public int jumpCount;
        public bool disableAirControlUntilCollision;
        public bool isGrounded = true;
        public float lastGroundedTime;
        float groundHeight;
        bool groundKnown;

        static CharacterMotor()
        {
            HealthComponent.onForceTaken += (hc, force, alwaysApply, disableAirControl) =>
            {
                var motor = hc ? hc.GetComponent<CharacterMotor>() : null;
                if (motor) motor.ApplyForce(force, alwaysApply, disableAirControl);
            };
        }

        public CharacterBody body => GetComponent<CharacterBody>();

        public void ApplyForce(Vector3 force, bool alwaysApply = false, bool disableAirControlUntilCollision = false)
        {
            if (mass <= 0f) return;
            velocity += force / mass;
            if (disableAirControlUntilCollision) this.disableAirControlUntilCollision = true;
        }

        public void FixedUpdate()
        {
            float dt = Time.fixedDeltaTime;
            if (!groundKnown || (isGrounded && velocity.y <= 0f)) { groundHeight = transform.position.y; groundKnown = true; }
            var b = body;
            float speed = b ? b.moveSpeed * (b.isSprinting ? 1.45f : 1f) : 7f;
            var wanted = new Vector3(moveDirection.x, isFlying ? moveDirection.y : 0f, moveDirection.z) * speed;
            float control = isGrounded || isFlying ? 1f : disableAirControlUntilCollision ? 0f : airControl;
            var horizontal = Vector3.Lerp(new Vector3(velocity.x, 0, velocity.z), new Vector3(wanted.x, 0, wanted.z), control);
            float vertical = isFlying ? Mathf.Lerp(velocity.y, wanted.y, control) : velocity.y;
            if (velocity.y > 0f && isGrounded && !isFlying) isGrounded = false;
            if (!isGrounded && useGravity && !isFlying) vertical += Physics.gravity.y * dt;
            velocity = new Vector3(horizontal.x, vertical, horizontal.z);
            var next = transform.position + velocity * dt + rootMotion;
            rootMotion = Vector3.zero;
            if (!isGrounded && !isFlying && next.y <= groundHeight && velocity.y <= 0f)
            {
                next.y = groundHeight;
                velocity.y = 0f;
                isGrounded = true;
                jumpCount = 0;
                disableAirControlUntilCollision = false;
            }
            if (isGrounded) { velocity.y = Mathf.Max(0f, velocity.y); lastGroundedTime = Time.fixedTime; }
            transform.position = next;
        }
    }

    /// <summary>Turns the body (or its model) toward where it moves.</summary>
    public class CharacterDirection : MonoBehaviour
    {
        public Vector3 moveVector;
        public Transform targetTransform;
        public float yaw;
        Transform target => targetTransform ? targetTransform : transform;

        public Vector3 forward
        {
            get => Quaternion.Euler(0f, yaw, 0f) * Vector3.forward;
            set
            {
                var flat = new Vector3(value.x, 0f, value.z);
                if (flat.sqrMagnitude < 1e-6f) return;
                yaw = Mathf.Atan2(flat.x, flat.z) * Mathf.Rad2Deg;
                target.rotation = Quaternion.Euler(0f, yaw, 0f);
            }
        }
        public Vector3 animatorForward => forward;

        public void Start() => yaw = target.eulerAngles.y;
        public void FixedUpdate() { if (moveVector.sqrMagnitude > 1e-6f) forward = moveVector; }
    }

    /// <summary>The inputs a player or an AI gives its body: movement, aim and buttons.</summary>
    public class InputBankTest : MonoBehaviour
    {
        public struct ButtonState
        {
            public bool down, wasDown;
            public bool justPressed => down && !wasDown;
            /// <summary>Records this frame's value; the previous one becomes wasDown.</summary>
            public void PushState(bool newState) { wasDown = down; down = newState; }
        }

        Vector3 aimDirectionValue = Vector3.forward;
        public Vector3 moveVector;
        public Vector3 aimDirection { get => aimDirectionValue; set => aimDirectionValue = value.sqrMagnitude > 0f ? value.normalized : Vector3.forward; }
        public Vector3 aimOrigin
        {
            get
            {
                var body = GetComponent<CharacterBody>();
                if (body && body.aimOriginTransform) return body.aimOriginTransform.position;
                return body ? body.corePosition : transform.position;
            }
        }
        public ButtonState skill1, skill2, skill3, skill4, interact, jump, sprint, activateEquipment, ping;

        public Ray GetAimRay() => new Ray(aimOrigin, aimDirection);

        /// <summary>At the end of each frame a held button stops being "just pressed" (as if the same value were pushed again).</summary>
        public void LateUpdate()
        {
            skill1.wasDown = skill1.down; skill2.wasDown = skill2.down; skill3.wasDown = skill3.down; skill4.wasDown = skill4.down;
            interact.wasDown = interact.down; jump.wasDown = jump.down; sprint.wasDown = sprint.down;
            activateEquipment.wasDown = activateEquipment.down; ping.wasDown = ping.down;
        }
    }

    public partial class CharacterBody
    {
        public Transform aimOriginTransform;
    }

    /// <summary>A marker shown over a target: holds its prefab and target; an instance exists while active.</summary>
    public class Indicator
    {
        public GameObject owner;
        public Transform targetTransform;
        public GameObject visualizerInstance { get; private set; }
        GameObject prefab;
        bool isActive;

        public Indicator(GameObject owner, GameObject visualizerPrefab) { this.owner = owner; prefab = visualizerPrefab; }

        public GameObject visualizerPrefab
        {
            get => prefab;
            set { if (prefab == value) return; prefab = value; if (isActive) { Hide(); Show(); } }
        }
        public bool active
        {
            get => isActive;
            set { if (isActive == value) return; isActive = value; if (value) Show(); else Hide(); }
        }
        void Show() { if (prefab) visualizerInstance = UnityEngine.Object.Instantiate(prefab, targetTransform ? targetTransform.position : Vector3.zero, Quaternion.identity); }
        void Hide() { if (visualizerInstance) UnityEngine.Object.Destroy(visualizerInstance); visualizerInstance = null; }
    }

    /// <summary>The tracking component of a targeting survivor: holds its target and its indicator.</summary>
    public class HuntressTracker : MonoBehaviour
    {
        public Indicator indicator;
        public void Awake() => indicator = new Indicator(gameObject, null);
        public void OnDisable() { if (indicator != null) indicator.active = false; }
    }
}

namespace Rewired.ComponentControls.Effects
{
    /// <summary>Spins its object about one axis at a slow or fast rate (degrees per second).</summary>
    public class RotateAroundAxis : MonoBehaviour
    {
        public enum Speed { Stopped, Slow, Fast }
        public enum RotationAxis { X, Y, Z }
        public Speed speed = Speed.Fast;
        public float slowRotationSpeed = 15f, fastRotationSpeed = 35f;
        public RotationAxis rotateAroundAxis = RotationAxis.Y;
        public Space relativeTo = Space.Self;
        public bool reverse;

        public void Update()
        {
            float rate = speed == Speed.Slow ? slowRotationSpeed : speed == Speed.Fast ? fastRotationSpeed : 0f;
            var axis = rotateAroundAxis == RotationAxis.X ? Vector3.right : rotateAroundAxis == RotationAxis.Y ? Vector3.up : Vector3.forward;
            var turn = Quaternion.Euler(axis * rate * (reverse ? -1f : 1f) * Time.deltaTime);
            if (relativeTo == Space.Self) transform.localRotation = transform.localRotation * turn;
            else transform.rotation = turn * transform.rotation;
        }
    }
}

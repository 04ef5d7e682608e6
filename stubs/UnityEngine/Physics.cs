// Stand-in for Unity's physics: colliders are spheres or boxes at their transforms, Rigidbody keeps a
// velocity, and the overlap and ray queries test those shapes (no simulation, no terrain).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        internal virtual float Radius => 0.5f * transform.lossyScale.x;
        public Bounds bounds => new Bounds(transform.position, Vector3.one * Radius * 2);
    }
    public class SphereCollider : Collider { public float radius { get; set; } = 0.5f; internal override float Radius => radius * transform.lossyScale.x; }
    public class BoxCollider : Collider { public Vector3 size { get; set; } = Vector3.one; internal override float Radius => size.magnitude * 0.5f * transform.lossyScale.x; }
    public class CapsuleCollider : Collider { public float radius { get; set; } = 0.5f; public float height { get; set; } = 2; public Vector3 center { get; set; } public int direction { get; set; } = 1; internal override float Radius => radius * transform.lossyScale.x; }
    public class MeshCollider : Collider { public Mesh sharedMesh { get; set; } }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1;
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        /// <summary>
        /// Every mode but VelocityChange adds force / mass at once in this stub. In Unity, Force is
        /// also scaled by the fixed time step, Acceleration is scaled by it and ignores mass, and
        /// only Impulse is force / mass.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += mode == ForceMode.VelocityChange ? force : force / mass;
    }
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform => collider ? collider.transform : null;
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public const int AllLayers = -1;

        /// <summary>
        /// The QueryTriggerInteraction argument of each query is ignored here, so triggers are
        /// always hit; in Unity, Ignore leaves them out.
        /// </summary>
        static IEnumerable<Collider> Colliders(int mask) =>
            UnityEngine.Object.FindObjectsOfType<Collider>().Where(c => c.enabled && (mask & (1 << c.gameObject.layer)) != 0);

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) =>
            Colliders(layerMask).Where(c => (c.transform.position - position).magnitude <= radius + c.Radius).ToArray();
        /// <summary>
        /// In this stub the orientation is ignored and the box becomes a sphere of radius
        /// halfExtents.magnitude, where Unity tests the rotated box.
        /// </summary>
        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents, Quaternion orientation = default, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) =>
            OverlapSphere(center, halfExtents.magnitude, layerMask);

        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            var dir = direction.normalized;
            var hits = new List<RaycastHit>();
            foreach (var c in Colliders(layerMask))
            {
                var to = c.transform.position - origin;
                float along = Vector3.Dot(to, dir);
                if (along < 0 || along > maxDistance) continue;
                var closest = origin + dir * along;
                if ((c.transform.position - closest).magnitude > radius + c.Radius) continue;
                hits.Add(new RaycastHit { collider = c, point = closest, distance = along, normal = -dir });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            var hits = SphereCastAll(origin, radius, direction, maxDistance, layerMask);
            hitInfo = hits.FirstOrDefault();
            return hits.Length > 0;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => SphereCast(origin, 0, direction, out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(origin, direction, out _, maxDistance, layerMask);
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(start, end - start, (end - start).magnitude, layerMask);
    }
}

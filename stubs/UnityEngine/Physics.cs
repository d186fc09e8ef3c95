// Stand-in for UnityEngine's physics: colliders are boxes (world-aligned bounds of their transformed
// box), rigidbodies move by their velocity with no gravity, and trigger and collision messages go to
// both objects. Own code written from the game's calls, not Unity's.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial material;
        internal virtual Vector3 BoxSize { get { return Vector3.one; } }
        internal virtual Vector3 BoxCenter { get { return Vector3.zero; } }

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() is Rigidbody r) return r;
                return null;
            }
        }

        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            Matrix4x4 m = transform.localToWorldMatrix;
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = -min;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = BoxCenter + Vector3.Scale(BoxSize * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                Vector3 p = m.MultiplyPoint(corner);
                min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
                max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
        internal override Vector3 BoxSize { get { return size; } }
        internal override Vector3 BoxCenter { get { return center; } }
    }

    /// <summary>
    /// Only point, normal and collider are filled; Unity's WheelHit also carries force, slip and
    /// direction values.
    /// </summary>
    public struct WheelHit
    {
        public Vector3 point;
        public Vector3 normal;
        public Collider collider;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float suspensionDistance = 0.1f;
        public Vector3 center;
        internal override Vector3 BoxSize { get { return Vector3.one * (radius * 2f); } }
        internal override Vector3 BoxCenter { get { return center; } }

        // Casts down from the wheel's centre against other colliders within radius + suspensionDistance.
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            Vector3 origin = transform.TransformPoint(center);
            Rigidbody own = attachedRigidbody;
            if (!Physics.Cast(new Ray(origin, -transform.up), radius + suspensionDistance, c => c != this && !c.isTrigger && (own == null || c.attachedRigidbody != own), out RaycastHit rh))
                return false;
            hit.point = rh.point;
            hit.normal = rh.normal;
            hit.collider = rh.collider;
            return true;
        }
    }

    public class PhysicMaterial : Object { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public Vector3 centerOfMass;
        // Radians a second; the body turns about its centre of mass, its inertia taken as its mass.
        internal Vector3 angularVelocity;

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            velocity += force / mass * Time.fixedDeltaTime;
            angularVelocity += Vector3.Cross(position - transform.TransformPoint(centerOfMass), force) / mass * Time.fixedDeltaTime;
        }
    }

    /// <summary>
    /// Holds only the other collider; Unity's Collision also gives contact points, relative
    /// velocity and impulse.
    /// </summary>
    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static Collider[] Colliders()
        {
            return Engine.Objects.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            return Cast(ray, float.PositiveInfinity, c => true, out hit);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            return Cast(new Ray(origin, direction), maxDistance, c => true, out hit);
        }

        internal static bool Cast(Ray ray, float maxDistance, System.Func<Collider, bool> filter, out RaycastHit hit)
        {
            hit = new RaycastHit { distance = float.PositiveInfinity };
            foreach (Collider c in Colliders())
            {
                if (!filter(c)) continue;
                c.Bounds(out Vector3 min, out Vector3 max);
                // The search starts at distance 0, so a ray whose origin lies inside a box hits
                // that box at distance 0 with a zero normal; Unity's raycasts do not report
                // colliders that contain the origin.
                float near = 0f, far = maxDistance;
                Vector3 normal = Vector3.zero;
                bool missed = false;
                for (int axis = 0; axis < 3 && !missed; axis++)
                {
                    float o = axis == 0 ? ray.origin.x : axis == 1 ? ray.origin.y : ray.origin.z;
                    float d = axis == 0 ? ray.direction.x : axis == 1 ? ray.direction.y : ray.direction.z;
                    float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
                    float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
                    if (Mathf.Abs(d) < 1e-8f) { missed = o < lo || o > hi; continue; }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                    if (t1 > near)
                    {
                        near = t1;
                        normal = new Vector3(axis == 0 ? -Mathf.Sign(d) : 0, axis == 1 ? -Mathf.Sign(d) : 0, axis == 2 ? -Mathf.Sign(d) : 0);
                    }
                    far = Mathf.Min(far, t2);
                    missed = near > far;
                }
                if (!missed && near < hit.distance)
                    hit = new RaycastHit { collider = c, distance = near, point = ray.origin + ray.direction * near, normal = normal };
            }
            return hit.collider != null;
        }

        internal static void Step(float dt)
        {
            foreach (GameObject go in Engine.Objects.ToArray())
                if (go.GetComponent<Rigidbody>() is Rigidbody r)
                {
                    go.transform.position += r.velocity * dt;
                    if (r.angularVelocity.magnitude == 0f) continue;
                    Vector3 c = go.transform.TransformPoint(r.centerOfMass);
                    Quaternion q = Quaternion.Euler(r.angularVelocity * (dt * Mathf.Rad2Deg));
                    go.transform.rotation = q * go.transform.rotation;
                    go.transform.position = c + q * (go.transform.position - c);
                }

            Collider[] all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra == null && rb == null || ra != null && ra == rb) continue;
                    a.Bounds(out Vector3 amin, out Vector3 amax);
                    b.Bounds(out Vector3 bmin, out Vector3 bmax);
                    if (amin.x > bmax.x || bmin.x > amax.x || amin.y > bmax.y || bmin.y > amax.y || amin.z > bmax.z || bmin.z > amax.z) continue;
                    now.Add((a, b));
                    bool entered = !contacts.Contains((a, b));
                    // Overlapping pairs only get messages: no body is pushed apart or has its
                    // velocity changed, and OnCollisionStay and OnCollisionExit are never sent,
                    // whereas Unity resolves contacts and sends all three.
                    if (a.isTrigger || b.isTrigger) Both(a, b, entered ? "OnTriggerEnter" : "OnTriggerStay", false);
                    else if (entered) Both(a, b, "OnCollisionEnter", true);
                }
            foreach (var pair in contacts)
                if (!now.Contains(pair) && !pair.Item1.destroyed && !pair.Item2.destroyed && pair.Item1.gameObject.activeInHierarchy && pair.Item2.gameObject.activeInHierarchy
                    && (pair.Item1.isTrigger || pair.Item2.isTrigger))
                    Both(pair.Item1, pair.Item2, "OnTriggerExit", false);
            contacts = now;
        }

        static void Both(Collider a, Collider b, string message, bool collision)
        {
            Tell(a, b, message, collision);
            Tell(b, a, message, collision);
        }

        // The message goes to the collider's object and, for a part of a rigidbody, to the rigidbody's object.
        static void Tell(Collider self, Collider other, string message, bool collision)
        {
            object arg = collision ? (object)new Collision { collider = other } : other;
            var targets = new List<GameObject> { self.gameObject };
            Rigidbody body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject) targets.Add(body.gameObject);
            foreach (GameObject go in targets)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour m && m.awoken) Engine.Send(m, message, arg);
        }
    }
}

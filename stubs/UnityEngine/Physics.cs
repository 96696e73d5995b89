// Stand-in for the Unity engine: plain physics. A Rigidbody moves by its velocity each fixed step,
// solid boxes stop it, and overlapping boxes send trigger and collision messages to both objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezePosition = 14,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public float mass { get; set; } = 1f;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
        /// <summary>
        /// Velocity changes at once by force divided by mass, as with an impulse; Unity's default
        /// mode instead spreads the force over the physics step, scaling it by the fixed time step.
        /// </summary>
        public void AddForce(Vector3 force) { velocity += force / mass; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        /// <summary>
        /// Every collider shape is handled in this stub as a world axis-aligned box, so spheres and
        /// rotated boxes touch and get hit where Unity's exact shapes would not.
        /// </summary>
        internal virtual void GetBox(out Vector3 min, out Vector3 max)
        {
            min = max = transform.position;
        }

        public Bounds bounds
        {
            get
            {
                Vector3 min, max;
                GetBox(out min, out max);
                return new Bounds((min + max) / 2f, max - min);
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override void GetBox(out Vector3 min, out Vector3 max)
        {
            Vector3 half = size / 2f;
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = -min;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = center + new Vector3((i & 1) == 0 ? -half.x : half.x, (i & 2) == 0 ? -half.y : half.y, (i & 4) == 0 ? -half.z : half.z);
                Vector3 w = transform.TransformPoint(corner);
                min = new Vector3(Math.Min(min.x, w.x), Math.Min(min.y, w.y), Math.Min(min.z, w.z));
                max = new Vector3(Math.Max(max.x, w.x), Math.Max(max.y, w.y), Math.Max(max.z, w.z));
            }
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override void GetBox(out Vector3 min, out Vector3 max)
        {
            Vector3 c = transform.TransformPoint(center);
            Vector3 s = transform.lossyScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            min = c - new Vector3(r, r, r);
            max = c + new Vector3(r, r, r);
        }
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents { get { return size / 2f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics
    {
        /// <summary>Boxes this close count as touching, so a body resting against a wall keeps its contact.</summary>
        private const float Skin = 0.01f;
        private static readonly HashSet<long> contacts = new HashSet<long>();
        private static readonly Dictionary<long, KeyValuePair<Collider, Collider>> pairs = new Dictionary<long, KeyValuePair<Collider, Collider>>();

        private static List<Collider> ActiveColliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    Collider col = c as Collider;
                    if (col != null && col.enabled && !col.destroyed) list.Add(col);
                }
            }
            return list;
        }

        internal static void Simulate(float dt)
        {
            List<Collider> colliders = ActiveColliders();
            foreach (GameObject go in Engine.LiveObjects())
            {
                Rigidbody rb = go.GetComponent<Rigidbody>();
                if (rb == null || rb.isKinematic || !go.activeInHierarchy) continue;
                // Only velocity moves the body here: gravity, useGravity, drag and angular
                // velocity play no part, whereas Unity makes non-kinematic bodies fall under
                // gravity unless useGravity is false.
                Vector3 v = rb.velocity;
                RigidbodyConstraints fc = rb.constraints;
                if ((fc & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
                if ((fc & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
                if ((fc & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
                if (v.sqrMagnitude == 0f) continue;
                go.transform.position += v * dt;
                Resolve(rb, colliders);
            }

            HashSet<long> now = new HashSet<long>();
            List<Rigidbody> bodies = new List<Rigidbody>(colliders.Count);
            foreach (Collider c in colliders) bodies.Add(c.attachedRigidbody);
            for (int i = 0; i < colliders.Count; i++)
            {
                // A pair counts when either collider has any rigidbody, kinematic or not; Unity
                // sends collision messages only when at least one of the two bodies is
                // non-kinematic.
                if (bodies[i] == null) continue;
                for (int j = 0; j < colliders.Count; j++)
                {
                    // Pairs of two bodies are seen from the first one only.
                    if (bodies[j] == bodies[i] || (bodies[j] != null && j < i)) continue;
                    Collider a = colliders[i], b = colliders[j];
                    if (!Overlap(a, b, (a.isTrigger || b.isTrigger) ? 0f : Skin)) continue;
                    long key = Key(a, b);
                    now.Add(key);
                    if (contacts.Add(key))
                    {
                        pairs[key] = new KeyValuePair<Collider, Collider>(a, b);
                        Send(a, b, true);
                    }
                }
            }
            foreach (long key in new List<long>(contacts))
            {
                if (now.Contains(key)) continue;
                contacts.Remove(key);
                KeyValuePair<Collider, Collider> p = pairs[key];
                pairs.Remove(key);
                if (p.Key.destroyed || p.Value.destroyed || !p.Key.enabled || !p.Value.enabled) continue;
                if (!p.Key.gameObject.activeInHierarchy || !p.Value.gameObject.activeInHierarchy) continue;
                Send(p.Key, p.Value, false);
            }
        }

        /// <summary>Pushes a moving body out of solid boxes along the shallowest axis and stops it there.</summary>
        private static void Resolve(Rigidbody body, List<Collider> colliders)
        {
            // Overlaps are pushed out along X or Z only, never along Y, unlike Unity's solver,
            // which separates bodies in any direction and by their real shapes.
            foreach (Collider own in body.GetComponentsInChildren<Collider>())
            {
                if (own.isTrigger || !own.enabled) continue;
                foreach (Collider other in colliders)
                {
                    if (other.isTrigger || other.attachedRigidbody == body) continue;
                    Vector3 amin, amax, bmin, bmax;
                    own.GetBox(out amin, out amax);
                    other.GetBox(out bmin, out bmax);
                    float px = Math.Min(amax.x - bmin.x, bmax.x - amin.x);
                    float pz = Math.Min(amax.z - bmin.z, bmax.z - amin.z);
                    float py = Math.Min(amax.y - bmin.y, bmax.y - amin.y);
                    if (px <= 0f || py <= 0f || pz <= 0f) continue;
                    Vector3 pos = body.transform.position;
                    Vector3 v = body.velocity;
                    if (px < pz)
                    {
                        pos.x += (amin.x + amax.x < bmin.x + bmax.x) ? -px : px;
                        v.x = 0f;
                    }
                    else
                    {
                        pos.z += (amin.z + amax.z < bmin.z + bmax.z) ? -pz : pz;
                        v.z = 0f;
                    }
                    body.transform.position = pos;
                    body.velocity = v;
                }
            }
        }

        private static long Key(Collider a, Collider b)
        {
            int x = Math.Min(a.instanceId, b.instanceId), y = Math.Max(a.instanceId, b.instanceId);
            return ((long)x << 32) | (uint)y;
        }

        private static bool Overlap(Collider a, Collider b, float skin)
        {
            Vector3 amin, amax, bmin, bmax;
            a.GetBox(out amin, out amax);
            b.GetBox(out bmin, out bmax);
            return amin.x < bmax.x + skin && bmin.x < amax.x + skin
                && amin.y < bmax.y + skin && bmin.y < amax.y + skin
                && amin.z < bmax.z + skin && bmin.z < amax.z + skin;
        }

        private static void Send(Collider a, Collider b, bool enter)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            // Only enter and exit messages exist in this stub; Unity also sends OnTriggerStay and
            // OnCollisionStay on every physics step while a contact lasts.
            string message = trigger ? (enter ? "OnTriggerEnter" : "OnTriggerExit") : (enter ? "OnCollisionEnter" : "OnCollisionExit");
            Deliver(a, b, message, trigger);
            if (!a.destroyed && !b.destroyed) Deliver(b, a, message, trigger);
        }

        private static void Deliver(Collider self, Collider other, string message, bool trigger)
        {
            object arg = trigger ? (object)other : new Collision { collider = other };
            Engine.SendToScripts(self.gameObject, message, arg);
            Rigidbody rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) Engine.SendToScripts(rb.gameObject, message, arg);
        }

        internal static void Forget(GameObject go)
        {
            if (go == null) return;
            foreach (long key in new List<long>(contacts))
            {
                KeyValuePair<Collider, Collider> p = pairs[key];
                if (p.Key.owner == go || p.Value.owner == go)
                {
                    contacts.Remove(key);
                    pairs.Remove(key);
                }
            }
        }

        internal static void Clear()
        {
            contacts.Clear();
            pairs.Clear();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            RaycastHit[] hits = RaycastAll(origin, direction, maxDistance);
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            return RaycastAll(origin, direction, maxDistance).Length > 0;
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance)
        {
            Vector3 dir = direction.normalized;
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in ActiveColliders())
            {
                Vector3 min, max;
                c.GetBox(out min, out max);
                // Starting the interval at zero makes a ray that begins inside a box hit it at
                // distance zero; Unity's raycasts do not detect colliders that contain the ray's
                // origin.
                float tmin = 0f, tmax = maxDistance;
                bool hit = true;
                for (int axis = 0; axis < 3 && hit; axis++)
                {
                    float o = origin[axis], d = dir[axis];
                    if (Math.Abs(d) < 1e-8f)
                    {
                        if (o < min[axis] || o > max[axis]) hit = false;
                        continue;
                    }
                    float t1 = (min[axis] - o) / d, t2 = (max[axis] - o) / d;
                    if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                    tmin = Math.Max(tmin, t1);
                    tmax = Math.Min(tmax, t2);
                    if (tmin > tmax) hit = false;
                }
                if (hit) hits.Add(new RaycastHit { collider = c, distance = tmin, point = origin + dir * tmin });
            }
            hits.Sort((x, y) => x.distance.CompareTo(y.distance));
            return hits.ToArray();
        }
    }
}

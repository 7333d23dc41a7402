// Stand-in for Unity's UnityEngine.Physics (Raycast, RaycastNonAlloc, OverlapSphere), RaycastHit, and the contact
// types Collision, Collision2D, ContactPoint, ContactPoint2D, RaycastHit2D. Rays hit the colliders the
// code adds (enabled, on active objects, in the layer mask) and the ground plane y = 0, which counts as being on
// the Default layer and has no collider. Each fixed step, overlapping pairs where one collider is a trigger and
// one side has a Rigidbody or a CharacterController get OnTriggerEnter / OnTriggerStay / OnTriggerExit, as in Unity
// (a collider that is disabled, deactivated or destroyed while inside gets no exit message).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        // Every layer but Ignore Raycast (2).
        private const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            List<RaycastHit> hits = CastAll(ray, maxDistance, DefaultRaycastLayers);
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        // Fills results nearest first and returns how many were stored.
        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = CastAll(ray, maxDistance, layerMask);
            int count = Mathf.Min(hits.Count, results.Length);
            for (int i = 0; i < count; i++)
            {
                results[i] = hits[i];
            }
            return count;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            List<Collider> found = new List<Collider>();
            foreach (Collider c in LiveColliders())
            {
                if (Shape.Of(c).TouchesSphere(position, radius))
                {
                    found.Add(c);
                }
            }
            return found.ToArray();
        }

        private static bool InMask(Collider c, int layerMask)
        {
            return (layerMask & (1 << c.gameObject.layer)) != 0;
        }

        private static List<Collider> LiveColliders()
        {
            Collider.all.RemoveAll(c => c == null);
            List<Collider> live = new List<Collider>();
            foreach (Collider c in Collider.all)
            {
                if (c.IsLive)
                {
                    live.Add(c);
                }
            }
            return live;
        }

        private static List<RaycastHit> CastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            Vector3 origin = ray.origin;
            Vector3 dir = ray.direction.normalized;
            if (dir.sqrMagnitude == 0f)
            {
                return hits;
            }
            foreach (Collider c in LiveColliders())
            {
                float t;
                if (InMask(c, layerMask) && Shape.Of(c).Cast(origin, dir, out t) && t <= maxDistance)
                {
                    RaycastHit hit = new RaycastHit();
                    hit.point = origin + dir * t;
                    hit.distance = t;
                    hit.collider = c;
                    hits.Add(hit);
                }
            }
            // The ground plane y = 0, on the Default layer (0).
            if ((layerMask & 1) != 0 && dir.y != 0f)
            {
                float t = -origin.y / dir.y;
                if (t >= 0f && t <= maxDistance)
                {
                    RaycastHit ground = new RaycastHit();
                    ground.point = new Vector3(origin.x + dir.x * t, 0f, origin.z + dir.z * t);
                    ground.distance = t;
                    hits.Add(ground);
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits;
        }

        // A collider's shape in the world: a sphere for a SphereCollider, else an axis-aligned box.
        private struct Shape
        {
            public bool isSphere;
            public Vector3 center;
            public float radius;
            public Vector3 min;
            public Vector3 max;

            public static Shape Of(Collider c)
            {
                Shape s = new Shape();
                SphereCollider sphere = c as SphereCollider;
                if (sphere != null)
                {
                    s.isSphere = true;
                    s.center = sphere.transform.position;
                    s.radius = sphere.WorldRadius;
                }
                else
                {
                    c.GetWorldBox(out s.min, out s.max);
                }
                return s;
            }

            public bool TouchesSphere(Vector3 c, float r)
            {
                if (isSphere)
                {
                    float sum = radius + r;
                    return (center - c).sqrMagnitude <= sum * sum;
                }
                Vector3 closest = new Vector3(Mathf.Clamp(c.x, min.x, max.x), Mathf.Clamp(c.y, min.y, max.y), Mathf.Clamp(c.z, min.z, max.z));
                return (closest - c).sqrMagnitude <= r * r;
            }

            public bool Overlaps(Shape other)
            {
                if (isSphere)
                {
                    return other.TouchesSphere(center, radius);
                }
                if (other.isSphere)
                {
                    return TouchesSphere(other.center, other.radius);
                }
                return min.x <= other.max.x && max.x >= other.min.x && min.y <= other.max.y && max.y >= other.min.y
                    && min.z <= other.max.z && max.z >= other.min.z;
            }

            // Distance along the (normalised) ray to where it enters the shape; 0 when it starts inside.
            public bool Cast(Vector3 origin, Vector3 dir, out float t)
            {
                return isSphere ? CastSphere(origin, dir, out t) : CastBox(origin, dir, out t);
            }

            private bool CastSphere(Vector3 origin, Vector3 dir, out float t)
            {
                Vector3 oc = origin - center;
                float b = Vector3.Dot(oc, dir);
                float c = Vector3.Dot(oc, oc) - radius * radius;
                float disc = b * b - c;
                t = 0f;
                if (c <= 0f)
                {
                    return true;
                }
                if (disc < 0f || b > 0f)
                {
                    return false;
                }
                t = -b - Mathf.Sqrt(disc);
                return true;
            }

            // Slab test against the box.
            private bool CastBox(Vector3 origin, Vector3 dir, out float t)
            {
                float tMax = float.MaxValue;
                t = 0f;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = origin[axis];
                    float d = dir[axis];
                    if (Mathf.Abs(d) < 1e-8f)
                    {
                        if (o < min[axis] || o > max[axis])
                        {
                            return false;
                        }
                        continue;
                    }
                    float t1 = (min[axis] - o) / d;
                    float t2 = (max[axis] - o) / d;
                    t = Mathf.Max(t, Mathf.Min(t1, t2));
                    tMax = Mathf.Min(tMax, Mathf.Max(t1, t2));
                    if (t > tMax)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        // ---- trigger messages ----

        private struct Pair
        {
            public Collider a;
            public Collider b;
        }

        private static Dictionary<long, Pair> touching = new Dictionary<long, Pair>();

        // Called from every collider's FixedUpdate; the trigger pass runs once per fixed step, in the FixedUpdate of
        // the oldest collider that the frame loop updates.
        internal static void FixedTick(Collider caller)
        {
            foreach (Collider c in Collider.all)
            {
                if (!ReferenceEquals(c, null) && c.m_Live && c.m_Started && !c.m_Destroyed)
                {
                    if (ReferenceEquals(c, caller))
                    {
                        StepTriggers();
                    }
                    return;
                }
            }
        }

        private static void StepTriggers()
        {
            List<Collider> live = LiveColliders();
            int n = live.Count;
            Shape[] shapes = new Shape[n];
            Rigidbody[] bodies = new Rigidbody[n];
            bool[] isBody = new bool[n];
            for (int i = 0; i < n; i++)
            {
                shapes[i] = Shape.Of(live[i]);
                bodies[i] = live[i].attachedRigidbody;
                isBody[i] = bodies[i] != null || live[i] is CharacterController;
            }

            // Every pair holds a trigger: each trigger is tried against every collider (two triggers once).
            Dictionary<long, Pair> now = new Dictionary<long, Pair>();
            for (int i = 0; i < n; i++)
            {
                if (!live[i].isTrigger)
                {
                    continue;
                }
                for (int j = 0; j < n; j++)
                {
                    if (j == i || (live[j].isTrigger && j < i) || (!isBody[i] && !isBody[j]))
                    {
                        continue;
                    }
                    if (bodies[i] != null && ReferenceEquals(bodies[i], bodies[j]))
                    {
                        continue;
                    }
                    if (shapes[i].Overlaps(shapes[j]))
                    {
                        Pair p = new Pair();
                        bool inOrder = live[i].GetInstanceID() < live[j].GetInstanceID();
                        p.a = inOrder ? live[i] : live[j];
                        p.b = inOrder ? live[j] : live[i];
                        now[((long)p.a.GetInstanceID() << 32) ^ (uint)p.b.GetInstanceID()] = p;
                    }
                }
            }

            Dictionary<long, Pair> before = touching;
            touching = now;
            foreach (KeyValuePair<long, Pair> kv in now)
            {
                Send(kv.Value, before.ContainsKey(kv.Key) ? "OnTriggerStay" : "OnTriggerEnter");
            }
            foreach (KeyValuePair<long, Pair> kv in before)
            {
                if (!now.ContainsKey(kv.Key) && kv.Value.a.IsLive && kv.Value.b.IsLive)
                {
                    Send(kv.Value, "OnTriggerExit");
                }
            }
        }

        private static void Send(Pair p, string method)
        {
            SendTo(p.a, p.b, method);
            SendTo(p.b, p.a, method);
        }

        // Unity tells the collider's object and, when it differs, the object of its rigidbody.
        private static void SendTo(Collider self, Collider other, string method)
        {
            if (self == null || other == null)
            {
                return;
            }
            GameObject go = self.gameObject;
            Rigidbody body = self.attachedRigidbody;
            StandIn.Messages.Send(go, method, other);
            if (body != null && body.gameObject != go)
            {
                StandIn.Messages.Send(body.gameObject, method, other);
            }
        }
    }

    // A hit on the ground plane has no collider.
    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }

        public Collider collider { get; internal set; }

        internal float distance;
    }

    // The types below are named by the game only as framework generic arguments: collision messages are not
    // simulated (no game code listens to them).
    public struct RaycastHit2D
    {
    }

    public struct ContactPoint
    {
    }

    public struct ContactPoint2D
    {
    }

    public class Collision
    {
    }

    public class Collision2D
    {
    }
}

// Stand-in for Unity's colliders (UnityEngine.Collider, BoxCollider, SphereCollider, CapsuleCollider,
// CharacterController, Collider2D, BoxCollider2D, CircleCollider2D): each collider keeps its shape and works out
// its world bounds from its transform; Physics uses them for raycasts, OverlapSphere and trigger messages, and the
// 2D colliders send their own trigger messages.
// A sphere collider is a sphere; the other 3D shapes are taken as the box that holds them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        internal static readonly List<Collider> all = new List<Collider>();

        public bool enabled { get; set; } = true;

        public bool isTrigger { get; set; }

        public Collider()
        {
            all.Add(this);
        }

        public Rigidbody attachedRigidbody
        {
            get { return GetComponentInParent<Rigidbody>(); }
        }

        public Bounds bounds
        {
            get
            {
                Vector3 min;
                Vector3 max;
                GetWorldBox(out min, out max);
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }

        // Local box of the shape (centre and half size along each local axis).
        internal virtual void GetLocalBox(out Vector3 center, out Vector3 extents)
        {
            center = Vector3.zero;
            extents = new Vector3(0.5f, 0.5f, 0.5f);
        }

        // World axis-aligned box around the local box carried by the transform (rotation and scale).
        internal void GetWorldBox(out Vector3 min, out Vector3 max)
        {
            Vector3 center;
            Vector3 extents;
            GetLocalBox(out center, out extents);
            Transform t = transform;
            Vector3 worldCenter = t.TransformPoint(center);
            Quaternion rotation = t.rotation;
            Vector3 scale = t.lossyScale;
            Vector3 ax = rotation * new Vector3(extents.x * scale.x, 0f, 0f);
            Vector3 ay = rotation * new Vector3(0f, extents.y * scale.y, 0f);
            Vector3 az = rotation * new Vector3(0f, 0f, extents.z * scale.z);
            Vector3 half = new Vector3(
                Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
                Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y),
                Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
            min = worldCenter - half;
            max = worldCenter + half;
        }

        // Enabled, and awake on an active object of the scene (not a prefab template).
        internal bool IsLive
        {
            get { return this != null && enabled && m_Live; }
        }

        // Once per fixed step, one collider's FixedUpdate runs the trigger pass for all.
        private void FixedUpdate()
        {
            Physics.FixedTick(this);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;

        public Vector3 size { get; set; } = Vector3.one;

        internal override void GetLocalBox(out Vector3 c, out Vector3 extents)
        {
            c = center;
            extents = size * 0.5f;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;

        internal override void GetLocalBox(out Vector3 c, out Vector3 extents)
        {
            c = Vector3.zero;
            extents = new Vector3(radius, radius, radius);
        }

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            }
        }
    }

    // Unity's default capsule: upright, radius 0.5, height 2.
    public class CapsuleCollider : Collider
    {
        internal override void GetLocalBox(out Vector3 c, out Vector3 extents)
        {
            c = Vector3.zero;
            extents = new Vector3(0.5f, 1f, 0.5f);
        }
    }

    // A character controller is an upright capsule of radius 0.5; Unity counts it as a body for trigger contacts.
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;

        public float height { get; set; } = 2f;

        public float slopeLimit { get; set; } = 45f;

        public float stepOffset { get; set; } = 0.3f;

        internal override void GetLocalBox(out Vector3 c, out Vector3 extents)
        {
            c = center;
            extents = new Vector3(0.5f, Mathf.Max(height * 0.5f, 0.5f), 0.5f);
        }
    }

    // 2D colliders lie in the x-y plane, each taken as the axis-aligned box that holds it. Each fixed step,
    // overlapping pairs where one collider is a trigger and one side has a Rigidbody2D get OnTriggerEnter2D /
    // OnTriggerStay2D / OnTriggerExit2D, as the 3D ones do.
    public class Collider2D : Behaviour
    {
        private static readonly List<Collider2D> all = new List<Collider2D>();
        private static Dictionary<long, Collider2D[]> touching = new Dictionary<long, Collider2D[]>();

        public bool isTrigger { get; set; }

        public Collider2D()
        {
            all.Add(this);
        }

        internal Vector2 Center
        {
            get { return transform.position; }
        }

        // Half size of the box that holds the shape.
        internal virtual Vector2 WorldHalfSize
        {
            get { return Vector2.zero; }
        }

        private bool IsLive
        {
            get { return isActiveAndEnabled && m_Live; }
        }

        private bool Overlaps(Collider2D other)
        {
            Vector2 half = WorldHalfSize + other.WorldHalfSize;
            return Mathf.Abs(Center.x - other.Center.x) <= half.x && Mathf.Abs(Center.y - other.Center.y) <= half.y;
        }

        // The first live collider runs the trigger pass for all, once per fixed step.
        private void FixedUpdate()
        {
            all.RemoveAll(c => c == null);
            List<Collider2D> live = all.FindAll(c => c.IsLive && c.m_Started);
            if (live.Count == 0 || !ReferenceEquals(live[0], this))
            {
                return;
            }
            Dictionary<long, Collider2D[]> now = new Dictionary<long, Collider2D[]>();
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    Rigidbody2D a = live[i].GetComponentInParent<Rigidbody2D>();
                    Rigidbody2D b = live[j].GetComponentInParent<Rigidbody2D>();
                    if ((live[i].isTrigger || live[j].isTrigger) && (a != null || b != null) && !ReferenceEquals(a, b) && live[i].Overlaps(live[j]))
                    {
                        now[((long)live[i].GetInstanceID() << 32) ^ (uint)live[j].GetInstanceID()] = new[] { live[i], live[j] };
                    }
                }
            }
            Dictionary<long, Collider2D[]> before = touching;
            touching = now;
            foreach (KeyValuePair<long, Collider2D[]> kv in now)
            {
                Send(kv.Value, before.ContainsKey(kv.Key) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            }
            foreach (KeyValuePair<long, Collider2D[]> kv in before)
            {
                if (!now.ContainsKey(kv.Key) && kv.Value[0].IsLive && kv.Value[1].IsLive)
                {
                    Send(kv.Value, "OnTriggerExit2D");
                }
            }
        }

        private static void Send(Collider2D[] pair, string method)
        {
            StandIn.Messages.Send(pair[0].gameObject, method, pair[1]);
            StandIn.Messages.Send(pair[1].gameObject, method, pair[0]);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;

        internal override Vector2 WorldHalfSize
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Vector2(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y)) * 0.5f;
            }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override Vector2 WorldHalfSize
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y));
                return new Vector2(r, r);
            }
        }
    }
}

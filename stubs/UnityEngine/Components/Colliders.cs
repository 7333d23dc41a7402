// Stand-in for Unity's colliders (UnityEngine.Collider, BoxCollider, SphereCollider, CapsuleCollider,
// CharacterController, Collider2D, BoxCollider2D, CircleCollider2D): each collider keeps its shape and works out
// its world bounds from its transform; Physics uses them for raycasts, OverlapSphere and trigger messages.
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
            Register();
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

        internal void Register()
        {
            if (!all.Contains(this))
            {
                all.Add(this);
            }
        }

        private void Awake()
        {
            Register();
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
        public Vector3 center { get; set; } = Vector3.zero;

        public float radius { get; set; } = 0.5f;

        internal override void GetLocalBox(out Vector3 c, out Vector3 extents)
        {
            c = center;
            extents = new Vector3(radius, radius, radius);
        }

        internal Vector3 WorldCenter
        {
            get { return transform.TransformPoint(center); }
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

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;

        public float radius { get; set; } = 0.5f;

        public float height { get; set; } = 2f;

        // 0 = X, 1 = Y, 2 = Z axis.
        public int direction { get; set; } = 1;

        internal override void GetLocalBox(out Vector3 c, out Vector3 extents)
        {
            c = center;
            float half = Mathf.Max(height * 0.5f, radius);
            extents = new Vector3(direction == 0 ? half : radius, direction == 1 ? half : radius, direction == 2 ? half : radius);
        }
    }

    // A character controller is an upright capsule; Unity counts it as a body for trigger contacts.
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;

        public float radius { get; set; } = 0.5f;

        public float height { get; set; } = 2f;

        public float slopeLimit { get; set; } = 45f;

        public float stepOffset { get; set; } = 0.3f;

        internal override void GetLocalBox(out Vector3 c, out Vector3 extents)
        {
            c = center;
            extents = new Vector3(radius, Mathf.Max(height * 0.5f, radius), radius);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }
}

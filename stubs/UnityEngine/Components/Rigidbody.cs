// Stand-in for Unity's UnityEngine.Rigidbody and Rigidbody2D. A Rigidbody (of mass 1) makes its colliders count as a
// body for trigger contacts; a non-kinematic one moves its transform by its velocity each fixed step (gravity added
// when useGravity is on) and comes to rest on the ground plane y = 0. AddExplosionForce pushes it away from the
// blast, less with distance and not at all beyond the radius. Rigidbody2D keeps its values and makes its 2D
// colliders a body.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        private Vector3 velocity;

        public bool isKinematic { get; set; }

        public bool useGravity { get; set; } = true;

        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            if (isKinematic)
            {
                return;
            }
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (explosionRadius > 0f && distance > explosionRadius)
            {
                return;
            }
            float falloff = explosionRadius > 0f ? 1f - distance / explosionRadius : 1f;
            Vector3 dir = distance > 0f ? away * (1f / distance) : Vector3.up;
            // A force acts over one fixed step: the change in velocity is force / mass * step.
            velocity = velocity + dir * (explosionForce * falloff * Time.fixedDeltaTime);
        }

        private void FixedUpdate()
        {
            if (isKinematic)
            {
                return;
            }
            float dt = Time.fixedDeltaTime;
            if (useGravity)
            {
                velocity.y -= 9.81f * dt;
            }
            Vector3 before = transform.position;
            Vector3 after = before + velocity * dt;
            if (before.y >= 0f && after.y < 0f)
            {
                after.y = 0f;
                velocity.y = 0f;
            }
            transform.position = after;
        }
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1f;

        public bool isKinematic { get; set; }
    }
}

// Stand-in for Unity's UnityEngine.AI.NavMeshAgent and ObstacleAvoidanceType. There is no navigation mesh: the
// whole ground counts as walkable, so an agent is always on it, a path is found at once (pathPending is never
// true) and it is the straight line to the destination. Each frame an enabled agent with a path that is not
// stopped walks its transform toward its destination at its speed, turning it toward the way it walks at its
// angular speed, and drops the path once it is within stoppingDistance. updatePosition / updateRotation off leave
// the transform's position / rotation alone.
namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance = 0
    }

    public class NavMeshAgent : Behaviour
    {
        private Vector3 target;

        public float speed { get; set; } = 3.5f;

        public float angularSpeed { get; set; } = 120f;

        public float stoppingDistance { get; set; }

        public float baseOffset { get; set; }

        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; }

        public bool updatePosition { get; set; } = true;

        public bool updateRotation { get; set; } = true;

        public bool isStopped { get; set; }

        public bool hasPath { get; private set; }

        public bool pathPending
        {
            get { return false; }
        }

        public bool isOnNavMesh
        {
            get { return true; }
        }

        public Vector3 velocity { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            this.target = target;
            hasPath = true;
            return true;
        }

        public void ResetPath()
        {
            hasPath = false;
            velocity = Vector3.zero;
        }

        // Moves the agent (and its transform) there at once and drops its path.
        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            ResetPath();
            return true;
        }

        // Obsolete Unity calls, still used by the game: the same as isStopped = true / false.
        public void Stop(bool stopUpdates)
        {
            isStopped = true;
        }

        public void Resume()
        {
            isStopped = false;
        }

        private void OnDisable()
        {
            ResetPath();
        }

        private void Update()
        {
            if (!hasPath || isStopped)
            {
                velocity = Vector3.zero;
                return;
            }
            Vector3 position = transform.position;
            Vector3 toTarget = target - position;
            float distance = toTarget.magnitude;
            float dt = Time.deltaTime;
            Vector3 step = Vector3.zero;
            bool arrived = distance <= stoppingDistance;
            if (!arrived && dt > 0f)
            {
                float walk = speed * dt;
                arrived = walk >= distance;
                step = arrived ? toTarget : toTarget * (walk / distance);
            }
            velocity = dt > 0f ? step * (1f / dt) : Vector3.zero;
            position = position + step;
            if (updatePosition)
            {
                transform.position = position;
            }
            Vector3 flat = new Vector3(step.x, 0f, step.z);
            if (updateRotation && flat.sqrMagnitude > 0f)
            {
                Quaternion look = Quaternion.LookRotation(flat, Vector3.up);
                transform.rotation = Quaternion.RotateTowards(transform.rotation, look, angularSpeed * dt);
            }
            if (arrived || (target - position).magnitude <= stoppingDistance)
            {
                hasPath = false;
            }
        }
    }
}

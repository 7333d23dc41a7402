// Stand-in for Unity's UnityEngine.AI.NavMeshAgent and ObstacleAvoidanceType. There is no navigation mesh: the
// whole ground counts as walkable, so an agent is always on it, a path is found at once (pathPending is never
// true) and it is the straight line to the destination. Each frame an enabled agent with a path that is not
// stopped walks toward its destination at its speed, turning its transform toward the way it walks at its angular
// speed, and drops the path once it is within stoppingDistance. updatePosition / updateRotation off leave the
// transform alone (the agent then walks its own nextPosition).
namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance = 0,
        LowQualityObstacleAvoidance = 1,
        MedQualityObstacleAvoidance = 2,
        GoodQualityObstacleAvoidance = 3,
        HighQualityObstacleAvoidance = 4
    }

    public class NavMeshAgent : Behaviour
    {
        private Vector3 target;
        private Vector3 simulatedPosition;
        private bool positionKnown;

        public float speed { get; set; } = 3.5f;

        public float angularSpeed { get; set; } = 120f;

        public float stoppingDistance { get; set; }

        public float baseOffset { get; set; }

        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; } = ObstacleAvoidanceType.HighQualityObstacleAvoidance;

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

        public Vector3 velocity { get; private set; } = Vector3.zero;

        // Where the agent is: its transform, or its own position while updatePosition is off.
        private Vector3 nextPosition
        {
            get { return updatePosition || !positionKnown ? transform.position : simulatedPosition; }
        }

        public float remainingDistance
        {
            get { return hasPath ? (target - nextPosition).magnitude : 0f; }
        }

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
            simulatedPosition = newPosition;
            positionKnown = true;
            ResetPath();
            return true;
        }

        // Obsolete Unity calls, still used by the game: the same as isStopped = true / false.
        public void Stop()
        {
            isStopped = true;
        }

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
            if (!enabled || !hasPath || isStopped)
            {
                velocity = Vector3.zero;
                return;
            }
            Vector3 position = nextPosition;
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
            simulatedPosition = position;
            positionKnown = true;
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

// Stand-in for the flocking asset's FlockChild (one bird of a flock): it flies at `speed` toward its waypoint;
// Wander(delay) makes it pick, `delay` seconds later, a new random waypoint within `wanderRadius` of where it
// started.
using UnityEngine;

public class FlockChild : MonoBehaviour
{
    public float speed = 2f;
    public float wanderRadius = 5f;

    private Vector3 home;
    private Vector3 waypoint;
    private float wanderTime = -1f;

    public void Wander(float delay)
    {
        wanderTime = Time.time + delay;
    }

    private void Start()
    {
        home = transform.position;
        waypoint = home;
    }

    private void Update()
    {
        if (wanderTime >= 0f && Time.time >= wanderTime)
        {
            wanderTime = -1f;
            waypoint = home + Random.insideUnitSphere * wanderRadius;
        }

        Vector3 toWaypoint = waypoint - transform.position;
        float step = speed * Time.deltaTime;

        if (toWaypoint.magnitude <= step)
        {
            transform.position = waypoint;
        }
        else
        {
            transform.position = transform.position + toWaypoint.normalized * step;
        }
    }
}

// Stand-in for the flocking asset's FlockChild (one bird of a flock): it flies at 2 units a second toward its
// waypoint; Wander makes it pick a new random waypoint within 5 units of where it started.
using UnityEngine;

public class FlockChild : MonoBehaviour
{
    private const float Speed = 2f;
    private const float WanderRadius = 5f;

    private Vector3 home;
    private Vector3 waypoint;

    // The game asks for a new waypoint at once (a delay of 0).
    public void Wander(float delay)
    {
        waypoint = home + Random.insideUnitSphere * WanderRadius;
    }

    private void Start()
    {
        home = transform.position;
        waypoint = home;
    }

    private void Update()
    {
        Vector3 toWaypoint = waypoint - transform.position;
        float step = Speed * Time.deltaTime;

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

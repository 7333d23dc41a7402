/*
 * Tells a FlockChild to wander again and again, using one random period that each instance picks
 * once at start.
 */
using UnityEngine;

public class FlockWaypointTrigger : MonoBehaviour {

    public FlockChild _flockChild;
    public float _timer = 1f;

    public void Start()
    {
        if (_flockChild == null)
        {
            _flockChild = transform.parent.GetComponent<FlockChild>();
        }

        // With _timer at 1, the first delay and the repeat period are the same value between 1 and
        // 3 seconds.
        float randTime = Random.Range(_timer, _timer * 3f);

        InvokeRepeating("Trigger", randTime, randTime);
    }

    public void Trigger()
    {
        _flockChild.Wander(0f);
    }

}

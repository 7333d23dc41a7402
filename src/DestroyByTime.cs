/*
 * Counts lifetime down by frame time and destroys its object once it reaches zero or below.
 */
using UnityEngine;

public class DestroyByTime : MonoBehaviour
{
    public float lifetime;

    private void Update()
    {
        lifetime -= Time.deltaTime;
        if (lifetime <= 0)
        {
            Destroy(gameObject);
        }
    }
}

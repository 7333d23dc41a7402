/*
 * Swings the object's Euler angles between from and to, using the same sine timing as the position
 * oscillator.
 */
using UnityEngine;

public class OscillateRotation : MonoBehaviour
{
    public Vector3 from = new Vector3(0, -8, 0);
    public Vector3 to = new Vector3(0, 8, 0);
    public float speed = 0.05f;

    private float time;

    // Use this for initialization
    void Start()
    {
        time = 0f;
    }

    void Update()
    {
        time += Time.deltaTime;
        float lerpRatio = (Mathf.Sin(time * speed * Mathf.PI * 2) + 1) / 2f;
        // The angles are set outright, not added to the starting rotation, so any rotation the
        // object started with is replaced.
        transform.eulerAngles = Vector3.Lerp(from, to, lerpRatio);
    }
}

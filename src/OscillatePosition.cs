/*
 * Moves the object back and forth between the from and to offsets, measured from where it started,
 * along a smooth sine curve.
 */
using UnityEngine;

public class OscillatePosition : MonoBehaviour
{
    public Vector3 from = new Vector3(0, -1, 0);
    public Vector3 to = new Vector3(0, 1, 0);
    public float speed = 0.05f;

    private float time;
    private Vector3 initialPos;

    // Use this for initialization
    void Start()
    {
        time = 0f;
        initialPos = gameObject.transform.position;
    }

    void Update()
    {
        time += Time.deltaTime;
        // The sine output is mapped to 0..1. At speed 0.05 one full cycle takes 1 / 0.05 = 20
        // seconds.
        float lerpRatio = (Mathf.Sin(time * speed * Mathf.PI * 2) + 1) / 2f;
        transform.position = Vector3.Lerp(from, to, lerpRatio) + initialPos;
    }
}

/*
 * Moves the object along its own local axes every frame, at each axis speed in units per second,
 * by scaling with frame time.
 */
using UnityEngine;

public class LowPolyRocks_CameraControl : MonoBehaviour {

	[Range(-10.0f, 10.0f)]
	public float cameraMoveSpeed_x;
	[Range(-10.0f, 10.0f)]
	public float cameraMoveSpeed_y;
	[Range(-10.0f, 10.0f)]
	public float cameraMoveSpeed_z;

	void Update() {

		gameObject.transform.Translate(cameraMoveSpeed_x * Time.deltaTime, cameraMoveSpeed_y * Time.deltaTime, cameraMoveSpeed_z * Time.deltaTime);
		         
    }

}

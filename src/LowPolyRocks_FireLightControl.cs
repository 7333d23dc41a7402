/*
 * Flickers a Light's intensity between the two bounds by sampling smooth Perlin noise along time.
 */
using UnityEngine;

public class LowPolyRocks_FireLightControl : MonoBehaviour {

	[Range(0.0f, 8.0f)]
	public float minIntensity = 1.5f;
	[Range(0.0f, 8.0f)]
	public float maxIntensity = 2.5f;

	private Light fireLight;
	private float randomValue;

	void Start() {

		fireLight = GetComponent<Light>();
		// A random noise row gives each fire its own flicker pattern.
		randomValue = Random.Range(0.0f, 65000.0f);

    }

	void Update() {
    
		float noise = Mathf.PerlinNoise(randomValue, Time.time);
		fireLight.intensity = Mathf.Lerp(minIntensity, maxIntensity, noise);

    }

}

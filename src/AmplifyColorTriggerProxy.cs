/*
 * Places a tiny, kinematic, gravity-free 3D trigger sphere on the Reference transform. Amplify
 * Color volumes can then detect it and notify its OwnerEffect.
 */
using UnityEngine;

[RequireComponent ( typeof ( Rigidbody ) )]
[RequireComponent ( typeof ( SphereCollider ) )]
[AddComponentMenu("")]
public class AmplifyColorTriggerProxy : AmplifyColorTriggerProxyBase
{
	SphereCollider sphereCollider;
	Rigidbody rigidBody;

	void Start()
	{
		sphereCollider = GetComponent<SphereCollider>();
		sphereCollider.radius = 0.01f;
		sphereCollider.isTrigger = true;

		rigidBody = GetComponent<Rigidbody>();
		rigidBody.useGravity = false;
		rigidBody.isKinematic = true;
	}

	/// <summary>
	/// Runs after the frame's Update calls, so the proxy copies the Reference's final pose for that
	/// frame.
	/// </summary>
	private void LateUpdate()
	{
		transform.position = Reference.position;
		transform.rotation = Reference.rotation;
	}
}

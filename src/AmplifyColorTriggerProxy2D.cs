/*
 * Places a tiny, kinematic, gravity-free 2D trigger circle on the Reference transform. Amplify
 * Color 2D volumes can then detect it and notify its OwnerEffect.
 */
using UnityEngine;

[RequireComponent( typeof( Rigidbody2D ) )]
[RequireComponent( typeof( CircleCollider2D ) )]
[AddComponentMenu("")]
public class AmplifyColorTriggerProxy2D : AmplifyColorTriggerProxyBase
{
	CircleCollider2D circleCollider;
	Rigidbody2D rigidBody;

	void Start()
	{
		circleCollider = GetComponent<CircleCollider2D>();
		circleCollider.radius = 0.01f;
		circleCollider.isTrigger = true;

		rigidBody = GetComponent<Rigidbody2D>();
		rigidBody.gravityScale = 0;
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

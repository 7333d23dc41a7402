/*
 * Holds the transform a trigger proxy follows and the effect it reports to.
 */
using UnityEngine;

[AddComponentMenu("")]
public class AmplifyColorTriggerProxyBase : MonoBehaviour
{
	public Transform Reference = null;
	public AmplifyColorBase OwnerEffect = null;
}

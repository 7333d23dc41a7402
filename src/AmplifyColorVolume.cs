/*
 * A 3D box trigger that tells a proxy's effect when the proxy enters or leaves it. It does so only
 * if that effect uses volumes and its mask includes this object's layer.
 */
using UnityEngine;


[AddComponentMenu( "Image Effects/Amplify Color Volume" )]
[RequireComponent( typeof( BoxCollider ) )]
public class AmplifyColorVolume : AmplifyColorVolumeBase
{
	void OnTriggerEnter( Collider other )
	{
		AmplifyColorTriggerProxy triggerProxy = other.GetComponent<AmplifyColorTriggerProxy>();

		// Layer test example: an object on layer 8 gives 1 << 8 = 256, so VolumeCollisionMask must
		// have bit 256 set, or the proxy is ignored.
		if ( triggerProxy != null && triggerProxy.OwnerEffect.UseVolumes && ( ( triggerProxy.OwnerEffect.VolumeCollisionMask & ( 1 << gameObject.layer ) ) != 0 ) )
		{
			triggerProxy.OwnerEffect.EnterVolume( this );
		}
	}

	void OnTriggerExit( Collider other )
	{
		AmplifyColorTriggerProxy triggerProxy = other.GetComponent<AmplifyColorTriggerProxy>();

		if ( triggerProxy != null && triggerProxy.OwnerEffect.UseVolumes && ( ( triggerProxy.OwnerEffect.VolumeCollisionMask & ( 1 << gameObject.layer ) ) != 0 ) )
		{
			triggerProxy.OwnerEffect.ExitVolume( this );
		}
	}
}

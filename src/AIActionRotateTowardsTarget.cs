/*
 * Turns a stopped unit toward its target once the target is within weapon range, at up to 720
 * degrees per second. Unlike most actions it spans several Perform calls, ending once the target
 * is in front or is no longer valid and in range.
 */
using UnityEngine;

public class AIActionRotateTowardsTarget : AIActionBase
{
	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			AIGenericConsiderations.HasValidTarget( Entity ) == true &&
			AIGenericConsiderations.IsTargetInWeaponRange( Entity ) )
		{
			rank = 0.5f;
		}
	}

	public override void Perform( float dt )
	{
		base.Perform( dt );

		// Cleared each frame so the brain keeps calling Perform until one of the finishing
		// branches sets it.
		IsDone = false;
		Entity targetEntity = null;
		if ( EntityUtils.GetValidTarget( Entity, ref targetEntity ) &&
			EntityUtils.IsTargetInWeaponRange( Entity, targetEntity ) )
		{
			if ( EntityUtils.IsTargetInFront( Entity, targetEntity.Position ) )
			{
				IsDone = true;
				return;
			}

			Vector3 directionTowardsTarget = ( targetEntity.Position - Entity.Position ).normalized;
			directionTowardsTarget.y = 0.0f; //flatten to ground
			Quaternion requiredRotation = Quaternion.LookRotation( directionTowardsTarget, Vector3.up );
			Entity.GO.transform.rotation = Quaternion.RotateTowards( Entity.GO.transform.rotation, requiredRotation, 720.0f * dt );
		}
		else
		{
			//no valid target, shouldn't be trying to do this
			IsDone = true;
		}
	}
}

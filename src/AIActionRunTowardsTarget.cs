/*
 * Moves a stopped unit whose valid target is out of weapon range to a point just inside that
 * range, then finishes and stays in cooldown for one second.
 */
using UnityEngine;

public class AIActionRunTowardsTarget : AIActionBase
{
	public override void Initialize()
	{
		base.Initialize();

		cooldownTime = 1.0f;
	}

	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		if ( AIGenericConsiderations.HasValidTarget( Entity ) == true &&
			AIGenericConsiderations.IsMoving( Entity ) == false &&
			AIGenericConsiderations.IsTargetInWeaponRange( Entity ) == false )
		{
			rank = 0.6f;
		}
	}

	public override void Perform( float dt )
	{
		base.Perform( dt );

		if ( Entity.Get<TargetComponent>( ComponentType.TargetComponent ).IsTargetValid() == false )
		{
			IsDone = true;
			return;
		}

		Vector3 targetDiff = ( Entity.Get<TargetComponent>( ComponentType.TargetComponent ).Target.Position - Entity.Position );
		// Stops 0.2 inside weapon range: a target 10 away with range 3 gives 10 + 0.2 - 3 = 7.2,
		// ending 2.8 from the target.
		float destinationDistance = targetDiff.magnitude + 0.2f - Entity.Get<WeaponComponent>( ComponentType.WeaponComponent ).WeaponRange;
		Vector3 destination = Entity.Position + targetDiff.normalized * destinationDistance;
		Entity.Get<MoveComponent>( ComponentType.MoveComponent ).StartMovingTo( destination );
		IsDone = true;
	}
}

/*
 * While the unit is moving and its target is within weapon range, ranks 0.5 and halts movement in
 * one Perform.
 */
using UnityEngine;

public class AIActionStopMovingIfTargetFound : AIActionBase
{
	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		if ( AIGenericConsiderations.IsMoving( Entity ) == true &&
			AIGenericConsiderations.IsTargetInWeaponRange( Entity ) )
		{
			rank = 0.5f;
		}
	}

	public override void Perform( float dt )
	{
		base.Perform( dt );
		Entity.Get<MoveComponent>( ComponentType.MoveComponent ).StopMoving( false );
		IsDone = true;
	}
}

/*
 * When the unit is stopped and has no valid target, ranks 0.5 and, in a single Perform, orders a
 * move to the world origin and finishes.
 */
using UnityEngine;

public class AIActionGoToMapCenter : AIActionBase
{
	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			AIGenericConsiderations.HasValidTarget( Entity ) == false )
		{
			rank = 0.5f;
		}
	}

	public override void Perform( float dt )
	{
		base.Perform( dt );

		Entity.Get<MoveComponent>( ComponentType.MoveComponent ).StartMovingTo( Vector3.zero );

		IsDone = true;
	}
}

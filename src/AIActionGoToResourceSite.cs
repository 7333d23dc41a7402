/*
 * Starts moving a stopped villager toward its resource site when it has a valid one and is not
 * there yet, then finishes at once; arrival is judged later by the considerations.
 */
using UnityEngine;

public class AIActionGoToResourceSite : AIActionBase
{
	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			AIGenericConsiderations.HasResourceSite( Entity ) == true &&
			AIGenericConsiderations.IsAtResourceSite( Entity ) == false )
		{
			rank = 0.5f;
		}
	}

	public override void Perform( float dt )
	{
		base.Perform( dt );

		Entity resourceSite = Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceSiteEntity;

		// A missing or dead site ends the action without a move.
		if ( resourceSite == null || EntityUtils.IsValidAndAlive( resourceSite ) == false )
		{
			IsDone = true;
			return;
		}

		EntityUtils.MoveTowardsEntity( Entity, resourceSite );
		IsDone = true;
	}
}

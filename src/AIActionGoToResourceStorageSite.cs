/*
 * Mirror of the resource-site move for the storage site: a stopped villager with a valid storage
 * site it has not reached starts moving toward it, and the action finishes in the same Perform.
 */
using UnityEngine;

public class AIActionGoToResourceStorageSite : AIActionBase
{
	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			AIGenericConsiderations.HasResourceStorageSite( Entity) == true &&
			AIGenericConsiderations.IsAtResourceStorageSite( Entity ) == false )
		{
			rank = 0.5f;
		}
	}

	public override void Perform( float dt )
	{
		base.Perform( dt );

		Entity resourceStorageSite = Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceStorageSiteEntity;

		// A missing or dead storage site ends the action without issuing a move.
		if ( resourceStorageSite == null || EntityUtils.IsValidAndAlive( resourceStorageSite ) == false )
		{
			IsDone = true;
			return;
		}

		EntityUtils.MoveTowardsEntity( Entity, resourceStorageSite );
		IsDone = true;
	}
}

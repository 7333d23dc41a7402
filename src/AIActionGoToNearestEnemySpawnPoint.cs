/*
 * Sends a unit with no valid target toward the nearest spawn-point building across all enemy
 * teams, issuing the move and finishing in one Perform call.
 */
using System.Collections.Generic;
using UnityEngine;

public class AIActionGoToNearestEnemySpawnPoint : AIActionBase
{
	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			AIGenericConsiderations.HasValidTarget( Entity ) == false )
		{
			// Same 0.5 rank and conditions as the map-center action, so the brain manager's strict
			// comparison picks whichever comes first in the brain's action list.
			rank = 0.5f;
		}
	}

	public override void Perform( float dt )
	{
		base.Perform( dt );

		Entity bestTarget = null;
		float sqrDistanceToBestTarget = float.PositiveInfinity;
		List<EntityTeam> enemyTeams = Context.Me.TeamManager.GetEnemyTeams( Entity.TeamId );
		for ( int i = 0; i < enemyTeams.Count; i++ )
		{
			EntityTeam enemyTeam = enemyTeams[i];
			List<Entity> entities = enemyTeam.EntityList;
			if ( entities != null )
			{
				for ( int j = 0; j < entities.Count; j++ )
				{
					Entity otherEntity = entities[j];
					//find closest one if more than one
					if ( otherEntity.Has<BuildingComponent>( ComponentType.BuildingComponent ) &&
						 otherEntity.Get<BuildingComponent>( ComponentType.BuildingComponent ).BuildingType == BuildingType.SpawnPoint )
					{
						float sqrDistanceToOtherEntity = ( otherEntity.Position - Entity.Position ).sqrMagnitude;
						if ( sqrDistanceToOtherEntity < sqrDistanceToBestTarget )
						{
							sqrDistanceToBestTarget = sqrDistanceToOtherEntity;
							bestTarget = otherEntity;
						}
					}
				}

				// The best target carries over between teams, so a move is issued after each team
				// with the nearest found so far; spawn points 10 then 5 units away in two teams
				// give a move to the first, then one to the second.
				if ( bestTarget != null )
				{
					Entity.Get<MoveComponent>( ComponentType.MoveComponent ).StartMovingTo( bestTarget.Position );
				}
			}
		}

		IsDone = true;
	}
}

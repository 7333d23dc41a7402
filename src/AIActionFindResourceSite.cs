/*
 * Picks, within the villager's own team, the nearest resource-producing building of the type the
 * villager gathers and stores it as the villager's resource site. The search and assignment happen
 * in a single Perform call, after which the action is done.
 */
using System.Collections.Generic;
using UnityEngine;

public class AIActionFindResourceSite : AIActionBase
{
	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		// Ranked 0.5 for a stopped, non-idle villager that has no valid resource site.
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			AIGenericConsiderations.HasResourceSite( Entity ) == false &&
			EntityUtils.IsVillagerIdle( Entity ) == false )
		{
			rank = 0.5f;
		}
	}

	public override void Perform( float dt )
	{
		base.Perform( dt );

		Entity bestTarget = null;
		float sqrDistanceToBestTarget = float.PositiveInfinity;

		// Without a resource component the type stays Nothing, so only buildings of that type
		// could match.
		ResourceType resourceType = ResourceType.Nothing;
		if ( Entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
		{
			resourceType = Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceType;
		}

		EntityTeam myTeam = Context.Me.TeamManager.GetTeam( Entity.TeamId );
		List<Entity> entities = myTeam.EntityList;
		if ( entities != null )
		{
			for ( int i = 0; i < entities.Count; i++ )
			{
				Entity otherEntity = entities[i];
				if ( otherEntity.Has<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ) )
				{
					BuildingResourceComponent buildingResourceComponent = otherEntity.Get<BuildingResourceComponent>( ComponentType.BuildingResourceComponent );
					// Storage buildings are excluded; only producers of the same resource type are
					// considered.
					if ( buildingResourceComponent.IsStorage == false &&
						 buildingResourceComponent.ResourceType == resourceType )
					{
						// Squared distance keeps the same ordering as real distance without a
						// square root; on a tie the strict comparison keeps the earlier building.
						float sqrDistanceToOtherEntity = ( otherEntity.Position - Entity.Position ).sqrMagnitude;
						if ( sqrDistanceToOtherEntity < sqrDistanceToBestTarget )
						{
							sqrDistanceToBestTarget = sqrDistanceToOtherEntity;
							bestTarget = otherEntity;
						}
					}
				}
			}

			if ( bestTarget != null )
			{
				Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).SetResourceSiteEntity( bestTarget );
			}
		}
		// Done even when nothing matched, which leaves the previous site in place and lets
		// Evaluate rank this action again while no valid site exists.
		IsDone = true;
	}
}

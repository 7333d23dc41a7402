/*
 * Chooses a storage building for the villager's resource type, taking the one nearest the
 * villager's resource site rather than the villager, and stores it on the villager. The work is
 * done in one Perform call, which ends early without searching when the resource site is no longer
 * valid and alive.
 */
using System.Collections.Generic;
using UnityEngine;

public class AIActionFindResourceStorageSite : AIActionBase
{
	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		// Ranked 0.5 when the villager is stopped and not idle and has a valid resource site but
		// no valid storage site.
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			AIGenericConsiderations.HasResourceStorageSite( Entity ) == false &&
			AIGenericConsiderations.HasResourceSite( Entity ) &&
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

		//find a storage site for the resource and set it
		ResourceType resourceType = ResourceType.Nothing;
		Entity resourceSiteEntity = null;
		if ( Entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
		{
			resourceType = Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceType;
			resourceSiteEntity = Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceSiteEntity;
		}

		//this entity is tasked to gather some resource but it has lost some important information
		if ( EntityUtils.IsValidAndAlive( resourceSiteEntity ) == false )
		{
			IsDone = true;
			return;
		}

		EntityTeam myTeam = Context.Me.TeamManager.GetTeam( Entity.TeamId );
		List<Entity> entities = myTeam.EntityList;
		if ( entities != null )
		{
			for ( int i = 0; i < entities.Count; i++ )
			{
				Entity otherEntity = entities[i];
				if ( EntityUtils.CanStoreResourceOfType( otherEntity, resourceType ) )
				{
					// Distance is measured from the resource site: with storages 3 and 8 units
					// from it, the 3-unit one wins even if the villager stands beside the other.
					float sqrDistanceToOtherEntity = ( otherEntity.Position - resourceSiteEntity.Position ).sqrMagnitude;
					if ( sqrDistanceToOtherEntity < sqrDistanceToBestTarget )
					{
						sqrDistanceToBestTarget = sqrDistanceToOtherEntity;
						bestTarget = otherEntity;
					}
				}
			}

			if ( bestTarget != null )
			{
				Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).SetResourceStorageSiteEntity( bestTarget );
			}
		}
		// Finishes whether or not a storage was found.
		IsDone = true;
	}
}

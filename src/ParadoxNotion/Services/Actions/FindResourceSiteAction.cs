using System;
using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Gives a villager that gathers a resource but has lost its site the closest site of its team
	/// that yields that resource; when there is none the villager becomes idle and the action fails.
	/// </summary>
	public class FindResourceSiteAction : ActionTask {

		protected override void OnExecute() {
			Entity entity = blackboard.GetEntity();
			CharacterResourceComponent characterResource = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
			Entity bestSite = FindClosest( entity, site => site.Has<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ) &&
				site.Get<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ).IsResourceSiteBuilding() &&
				site.Get<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ).ResourceType == characterResource.ResourceType );

			if( bestSite != null ) {
				characterResource.SetResourceSiteEntity( bestSite );
			}
			else {
				EntityUtils.SetVillagerIdle( entity );
			}
			EndAction( bestSite != null );
		}

		/// <summary>
		/// The living entity of the entity's team closest to it that matches, or null.
		/// </summary>
		public static Entity FindClosest( Entity entity, Predicate<Entity> match ) {
			Entity best = null;
			float bestSqrDistance = float.PositiveInfinity;

			List<Entity> entities = Context.Me.TeamManager.GetTeam( entity.TeamId ).EntityList;
			for( int i = 0; i < entities.Count; i++ ) {
				Entity other = entities[i];
				float sqrDistance = ( other.Position - entity.Position ).sqrMagnitude;
				if( EntityUtils.IsValidAndAlive( other ) && sqrDistance < bestSqrDistance && match( other ) ) {
					bestSqrDistance = sqrDistance;
					best = other;
				}
			}
			return best;
		}
	};
};

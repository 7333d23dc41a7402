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
			Entity bestSite = null;
			float bestSqrDistance = float.PositiveInfinity;

			List<Entity> entities = Context.Me.TeamManager.GetTeam( entity.TeamId ).EntityList;
			for( int i = 0; i < entities.Count; i++ ) {
				Entity site = entities[i];
				if( EntityUtils.IsValidAndAlive( site ) && site.Has<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ) ) {
					BuildingResourceComponent buildingResource = site.Get<BuildingResourceComponent>( ComponentType.BuildingResourceComponent );
					float sqrDistance = ( site.Position - entity.Position ).sqrMagnitude;
					if( buildingResource.IsResourceSiteBuilding() && buildingResource.ResourceType == characterResource.ResourceType && sqrDistance < bestSqrDistance ) {
						bestSqrDistance = sqrDistance;
						bestSite = site;
					}
				}
			}

			if( bestSite != null ) {
				characterResource.SetResourceSiteEntity( bestSite );
			}
			else {
				EntityUtils.SetVillagerIdle( entity );
			}
			EndAction( bestSite != null );
		}
	};
};

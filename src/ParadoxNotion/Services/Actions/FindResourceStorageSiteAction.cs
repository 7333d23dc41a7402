using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Gives a villager the closest building of its team that stores the resource it gathers (the
	/// town centre stores everything); fails when there is none.
	/// </summary>
	public class FindResourceStorageSiteAction : ActionTask {

		protected override void OnExecute() {
			Entity entity = blackboard.GetEntity();
			CharacterResourceComponent characterResource = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
			Entity bestStorage = null;
			float bestSqrDistance = float.PositiveInfinity;

			List<Entity> entities = Context.Me.TeamManager.GetTeam( entity.TeamId ).EntityList;
			for( int i = 0; i < entities.Count; i++ ) {
				Entity storage = entities[i];
				float sqrDistance = ( storage.Position - entity.Position ).sqrMagnitude;
				if( EntityUtils.IsValidAndAlive( storage ) && EntityUtils.CanStoreResourceOfType( storage, characterResource.ResourceType ) && sqrDistance < bestSqrDistance ) {
					bestSqrDistance = sqrDistance;
					bestStorage = storage;
				}
			}

			if( bestStorage != null ) {
				characterResource.SetResourceStorageSiteEntity( bestStorage );
			}
			EndAction( bestStorage != null );
		}
	};
};

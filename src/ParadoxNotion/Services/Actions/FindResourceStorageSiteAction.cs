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
			Entity bestStorage = FindResourceSiteAction.FindClosest( entity, storage => EntityUtils.CanStoreResourceOfType( storage, characterResource.ResourceType ) );

			if( bestStorage != null ) {
				characterResource.SetResourceStorageSiteEntity( bestStorage );
			}
			EndAction( bestStorage != null );
		}
	};
};

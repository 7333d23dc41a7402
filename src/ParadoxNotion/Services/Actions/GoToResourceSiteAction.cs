using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Walks a standing villager to its resource site, or to its storage site; fails when that site
	/// is gone.
	/// </summary>
	public class GoToResourceSiteAction : ActionTask {

		public bool isStorageSite;

		protected override void OnExecute() {
			Entity entity = blackboard.GetEntity();
			CharacterResourceComponent characterResource = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
			Entity site = isStorageSite ? characterResource.ResourceStorageSiteEntity : characterResource.ResourceSiteEntity;

			if( !EntityUtils.IsValidAndAlive( site ) ) {
				EndAction( false );
				return;
			}

			if( !EntityUtils.IsMoving( entity ) ) {
				EntityUtils.MoveTowardsEntity( entity, site );
			}
			EndAction( true );
		}
	};
};

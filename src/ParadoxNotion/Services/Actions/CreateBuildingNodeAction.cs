/*
 * Behaviour-tree action that buys a building. It creates the building at an available site and
 * charges its cost against the new entity, but only when the id is non-empty and its data entry
 * has a cost the player can afford. It ends successfully either way, so a skipped purchase never
 * fails the tree.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Creates a building.
	/// </summary>
	public class CreateBuildingNodeAction : ActionTask {

		public BBParameter<string> buildingId;

		protected override void OnExecute() {
			if( !string.IsNullOrEmpty( buildingId.value ) ) {
				PlayerContext playerContext = blackboard.GetVariable<PlayerContext>( "PlayerContext" ).value;
				BuildingManager buildingManager = playerContext.BuildingManager;
				EntityVO buildingVO = BaseVO.GetVO<EntityVO>( buildingId.value );
				// Affordability is checked before anything is created, so nothing is built when
				// the cost cannot be paid, and an entry with no cost id is never built.
				if( buildingVO != null && !string.IsNullOrEmpty( buildingVO.CostId ) && playerContext.ResourceManager.IsCostAffordable( buildingVO.CostId ) ) {
					Entity createdBuilding = buildingManager.CreateBuildingAtAvailableSite( buildingId.value );
					playerContext.ResourceManager.TryConsumingCost( buildingVO.CostId, createdBuilding );
				}
			}
			EndAction( true );
		}
	};
};

/*
 * Condition that counts the blackboard player's team entities whose building data id equals
 * buildingId, and passes when that count is at least numSites.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasReachedMaxBuildingNum : ConditionTask {

		override protected bool OnCheck() {
			PlayerContext playerContext = blackboard.PlayerContext();
			if( Utils.GetEntityCount( Context.Me.TeamManager.GetTeam( playerContext.TeamId ).EntityList, IsBuildingOfType ) >= numSites.value ) {
				return true;
			}
			return false;
		}

		public BBParameter<int> numSites;
		public BBParameter<string> buildingId;
		
		
		/// <summary>
		/// Predicate for Utils.GetEntityCount; an entity counts only if it is valid and has a
		/// BuildingComponent, so team members without one are skipped.
		/// </summary>
		private bool IsBuildingOfType( Entity entity ) {
			if( EntityUtils.IsValid( entity ) && entity.Has<BuildingComponent>( ComponentType.BuildingComponent ) && entity.Get<BuildingComponent>( ComponentType.BuildingComponent ).DataVO.Id == buildingId.value ) {
				return true;
			}
			return false;
		}
	};
};

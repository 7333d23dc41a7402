/*
 * Condition that counts the team's valid members whose CharacterComponent row id equals entityId,
 * and passes once the count is at least maxNum; with maxNum 3 it passes at three matches and fails
 * at two.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]

	/// <summary>
	/// Checks if the team has reached a certain limit ( maxNum ) for a category of characters.
	/// </summary>
	public class HasReachedMaxCharacterType : ConditionTask {
		
		public BBParameter<int> maxNum;
		public BBParameter<string> entityId;

		override protected bool OnCheck() {

			PlayerContext playerContext = blackboard.PlayerContext();
			if( Utils.GetEntityCount( Context.Me.TeamManager.GetTeam( playerContext.TeamId ).EntityList, IsCharacterOfType ) >= maxNum.value ) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Predicate passed to Utils.GetEntityCount; entities lacking a CharacterComponent never
		/// match, whatever their id.
		/// </summary>
		private bool IsCharacterOfType( Entity entity ) {
			if( EntityUtils.IsValid( entity ) && entity.Has<CharacterComponent>( ComponentType.CharacterComponent ) && entity.Get<CharacterComponent>( ComponentType.CharacterComponent ).CharacterRow.Id == entityId.value ) {
				return true;
			}
			return false;
		}
	};
};

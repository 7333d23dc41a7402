/*
 * Behaviour-tree action that buys a character for the blackboard player. For a non-empty,
 * affordable character id it spawns the character near the team's village base, charges the cost,
 * and requests a follow-team-leader stance for it. It always ends successfully.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Spawns a character.
	/// </summary>
	public class SpawnCharacterAction : ActionTask {

		public BBParameter<string> characterId;

		protected override void OnExecute() {
			if( !string.IsNullOrEmpty( characterId.value ) ) {
				PlayerContext newPlayerContext = blackboard.GetVariable<PlayerContext>( "PlayerContext" ).value;

				EntityVO entityVO = BaseVO.GetVO<EntityVO>( characterId.value );
				if( entityVO != null && !string.IsNullOrEmpty( entityVO.CostId ) && newPlayerContext.ResourceManager.IsCostAffordable( entityVO.CostId ) ) {
					// The spawn point starts from the village base position of the player's team
					// and is randomized by Utils.RandomizePosition with a 3 argument.
					UnityEngine.Vector3 spawnVillagePosition = Utils.RandomizePosition( Context.Me.GameplayManager.GameModeObject.GetVillageBasePos( newPlayerContext.TeamId ), 3f );
					Entity buyCharEntity = Context.Me.SpawnManager.SpawnCharacter( characterId.value, spawnVillagePosition, newPlayerContext.TeamId );
					newPlayerContext.ResourceManager.TryConsumingCost( entityVO.CostId, buyCharEntity );
					if( buyCharEntity != null ) {
						// Reads the StanceChangeEvent held by the CookieManager and fills it with
						// the FollowTeamLeader stance and the new entity before sending it as
						// StanceChangeRequested.
						StanceChangeEvent stanceChangeEvent = Context.Me.CookieManager.StanceChangeEvent;
						stanceChangeEvent.SetParams( StanceType.FollowTeamLeader, buyCharEntity );
						Context.Me.EventManager.SendEvent( EventId.StanceChangeRequested, (GameEvent)stanceChangeEvent );
					}
				}
			}
			EndAction( true );
		}
	};
};

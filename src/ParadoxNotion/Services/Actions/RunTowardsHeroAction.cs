using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Sets a random destination close to the owner.
	/// </summary>
	public class RunTowardsHeroAction : ActionTask {


		protected override void OnExecute() {

			Entity entity = blackboard.GetEntity();
			if( !EntityUtils.IsValid( entity ) ) {
				EndAction( false );
				return;
			}

			MoveComponent move = entity.Get<MoveComponent>( ComponentType.MoveComponent );

			// while already moving, pick a new destination at most once per second
			if( nextValidTimestamp > Time.time && move.IsMoving ) {
				EndAction( true );
				return;
			}

			Entity heroEntity = EntityUtils.GetPetOwnerOrTeamLeader( entity );
			Vector3 heroPosition = EntityUtils.IsValid( heroEntity ) ? heroEntity.Position : entity.Position;

			//If IsEqual check was true, that means the hero is not moving. Maintains distance. Doing this stops minions from running closer and closer when hero is running
			if( !Utils.IsEqual( heroPosition, move.Destination, 4.0f ) ) {
				//Only move if we are outside our preferred distance. This creates a more natural look than following at a open leash. Stops minions being stuck on you and never leave.

				if( !EntityUtils.IsPositionTooClose( entity, heroPosition, 7f * 7f ) ) {
					Vector3 posNearTheHero = Utils.RandomizePosition( heroPosition, 1.0f );

					// more away from the leader ! 
					posNearTheHero = heroPosition + ( posNearTheHero - heroPosition ).normalized * Random.Range( 1f, 2f );
					move.StartMovingTo( posNearTheHero );

					// Send an event telling the others too, we are returning to our owner
					Context.Me.EventManager.SendEvent( EventId.EntityStartedMovingTowardsOwner, entity );
					nextValidTimestamp = Time.time + 1.0f;
				}
			}

			EndAction( true );
		}


		private float nextValidTimestamp;
	};
};

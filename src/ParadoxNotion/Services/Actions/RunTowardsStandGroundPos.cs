/*
 * Behaviour-tree action that sends a valid entity back toward a randomized point near its stance's
 * stand-ground position. It fails only when the entity is invalid.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Sets a random destination close to the stand ground origin position.
	/// </summary>
	public class RunTowardsStandGroundPos : ActionTask {

		override protected void OnExecute() {

			Entity entity = blackboard.GetEntity();
			if( !EntityUtils.IsValid( entity ) ) {
				EndAction( false );
				return;
			}

			Vector3 standGroundPos = entity.Get<StanceComponent>( ComponentType.StanceComponent ).StandGroundPosition;
			MoveComponent move = entity.Get<MoveComponent>( ComponentType.MoveComponent );
			// No new move is issued if the current destination is already within 3 units of the
			// stand-ground point or the entity is already close to it, so repeated ticks do not
			// keep re-randomizing the destination.
			if( !Utils.IsEqual( standGroundPos, move.Destination, 3.0f ) && !EntityUtils.IsPositionTooClose( entity, standGroundPos, 4f ) ) {
				move.StartMovingTo( Utils.RandomizePosition( standGroundPos, 0.5f ) );
			}

			EndAction( true );
		}
	};
};

using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Sets a random destination close to the target.
	/// </summary>
	public class RunTowardsTargetAction : ActionTask {


		public bool isManualTarget;

		protected override void OnExecute() {

			Entity entity = blackboard.GetEntity();

			// target ( manual or normal ) can be destroyed it will make this node's state to be fail
			if( !EntityUtils.IsValid( entity )
				|| ( isManualTarget && !entity.Get<TargetComponent>( ComponentType.TargetComponent ).IsManualTargetValid() )
				|| ( !isManualTarget && !entity.Get<TargetComponent>( ComponentType.TargetComponent ).IsTargetValid() ) ) {
				EndAction( false );
				return;
			}

			MoveComponent move = entity.Get<MoveComponent>( ComponentType.MoveComponent );

			// while already moving, pick a new destination at most once per second
			if( nextValidTimestamp > Time.time && move.IsMoving ) {
				EndAction( true );
				return;
			}


			Vector3 targetPosition = !isManualTarget ? entity.Get<TargetComponent>( ComponentType.TargetComponent ).Target.Position : entity.Get<TargetComponent>( ComponentType.TargetComponent ).ManualTarget.Position;
			if( !Utils.IsEqual( targetPosition, move.Destination, 3.0f ) && !EntityUtils.IsPositionTooClose( entity, targetPosition, 3f * 3f ) ) {
				targetPosition = Utils.RandomizePosition( targetPosition, 0.5f );
				move.StartMovingTo( targetPosition );
				nextValidTimestamp = Time.time + 1f;
			}

			EndAction( true );
		}

		private float nextValidTimestamp;
	};
};

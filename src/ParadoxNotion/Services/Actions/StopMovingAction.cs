/*
 * Behaviour-tree action that has EntityUtils stop the blackboard entity's movement, then ends
 * successfully in the same call.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]
	public class StopMovingAction : ActionTask {

		protected override void OnExecute() {
			EntityUtils.StopMoving( blackboard.GetEntity() );
			EndAction( true );
		}
	};
};

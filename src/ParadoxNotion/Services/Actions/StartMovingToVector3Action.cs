/*
 * Behaviour-tree action that sets the blackboard entity's destination to finalPos, which defaults
 * to the origin, then ends successfully at once.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]
	public class StartMovingToVector3Action : ActionTask {

		protected override void OnExecute() {
			EntityUtils.SetDestination( blackboard.GetEntity(), finalPos.value );
			EndAction( true );
		}

		public BBParameter<Vector3> finalPos = Vector3.zero;
	};
};

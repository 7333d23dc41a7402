/*
 * Condition that defers to AIGenericConsiderations.HasResourceInHand for the blackboard entity and
 * returns its answer unchanged.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasResourceInHand : ConditionTask {

		protected override bool OnCheck() {
			if( AIGenericConsiderations.HasResourceInHand( blackboard.GetEntity() ) ) {
				return true;
			}
			return false;
		}
	};
};

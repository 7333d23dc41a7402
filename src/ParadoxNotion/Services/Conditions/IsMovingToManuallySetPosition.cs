/*
 * Condition that returns AIGenericConsiderations.IsMovingToManuallySetPosition for the entity
 * stored on this task's blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsMovingToManuallySetPosition : ConditionTask {

		protected override bool OnCheck() {
			return AIGenericConsiderations.IsMovingToManuallySetPosition( blackboard.GetEntity() );
		}

	};
};

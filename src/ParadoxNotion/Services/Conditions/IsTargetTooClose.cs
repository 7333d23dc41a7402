/*
 * Condition that returns AIGenericConsiderations.IsTargetTooClose for the entity on this task's
 * blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsTargetTooClose : ConditionTask {

		protected override bool OnCheck()
		{
			return AIGenericConsiderations.IsTargetTooClose( blackboard.GetEntity() );
		}
	}
}

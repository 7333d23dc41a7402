/*
 * Condition that returns AIGenericConsiderations.IsMoving for the entity on this task's
 * blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsMoving : ConditionTask {

		protected override bool OnCheck()
		{
			return AIGenericConsiderations.IsMoving( blackboard.GetEntity() );
		}
	};
};

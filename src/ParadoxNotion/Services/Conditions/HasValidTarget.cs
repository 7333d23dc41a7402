/*
 * Condition that returns AIGenericConsiderations.HasValidTarget for the entity on this task's
 * blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasValidTarget : ConditionTask {

		override protected bool OnCheck() {
			return AIGenericConsiderations.HasValidTarget( blackboard.GetEntity() );
		}
	};
};

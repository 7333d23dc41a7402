/*
 * Condition that returns AIGenericConsiderations.HasValidManualTarget for the entity on this
 * task's blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasValidManualTarget : ConditionTask {

		protected override bool OnCheck() {
			return AIGenericConsiderations.HasValidManualTarget( blackboard.GetEntity() );
		}
	};
};

/*
 * Condition that returns AIGenericConsiderations.HasResourceSite for the entity stored on this
 * task's blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasResourceSite : ConditionTask {

		protected override bool OnCheck() {

			return AIGenericConsiderations.HasResourceSite( blackboard.GetEntity() );
		}
	};
};

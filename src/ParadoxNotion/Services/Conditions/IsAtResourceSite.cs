/*
 * Condition that returns AIGenericConsiderations.IsAtResourceSite for the entity on this task's
 * blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsAtResourceSite : ConditionTask {

		override protected bool OnCheck() {

			return AIGenericConsiderations.IsAtResourceSite( blackboard.GetEntity() );
		}
	};
};

/*
 * Condition that returns AIGenericConsiderations.IsAtResourceStorageSite for the entity stored on
 * this task's blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsAtResourceStorageSite : ConditionTask {

		override protected bool OnCheck() {

			return AIGenericConsiderations.IsAtResourceStorageSite( blackboard.GetEntity() );
		}
	};
};

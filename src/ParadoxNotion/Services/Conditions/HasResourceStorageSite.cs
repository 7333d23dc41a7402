/*
 * Condition that returns AIGenericConsiderations.HasResourceStorageSite for the entity stored on
 * this task's blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasResourceStorageSite : ConditionTask {

		override protected bool OnCheck() {

			return AIGenericConsiderations.HasResourceStorageSite( blackboard.GetEntity() );
		}
	};
};

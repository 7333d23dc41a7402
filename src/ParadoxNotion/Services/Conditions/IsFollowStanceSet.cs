/*
 * Condition that fails for a null blackboard entity and otherwise asks EntityUtils whether its
 * stance is follow.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsFollowStanceSet : ConditionTask {

		override protected bool OnCheck() {
			Entity entity = blackboard.GetEntity();
			return entity != null && EntityUtils.IsStanceFollow( entity );
		}
	};
};

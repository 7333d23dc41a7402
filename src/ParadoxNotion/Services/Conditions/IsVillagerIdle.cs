/*
 * Condition that returns EntityUtils.IsVillagerIdle for the entity on this task's blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsVillagerIdle : ConditionTask {

		protected override bool OnCheck()
		{
			return EntityUtils.IsVillagerIdle( blackboard.GetEntity() );
		}
	};
};

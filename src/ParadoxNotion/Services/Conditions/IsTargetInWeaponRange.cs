/*
 * Condition that returns AIGenericConsiderations.IsTargetInWeaponRange for the entity on this
 * task's blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsTargetInWeaponRange : ConditionTask {

		override protected bool OnCheck() {
			return AIGenericConsiderations.IsTargetInWeaponRange( blackboard.GetEntity() );
		}
	};
};

/*
 * Condition that passes only for a valid entity whose valid target, fetched through
 * GetValidTarget's ref argument, is both within weapon range and in front of it.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsTargetInFront : ConditionTask {

		override protected bool OnCheck() {

			Entity entity = blackboard.GetEntity();
			if( !EntityUtils.IsValid( entity ) ) {
				return false;
			}

			Entity target = null;
			// The && chain short-circuits, so range and facing are checked only after a target has
			// been found and assigned.
			if( EntityUtils.GetValidTarget( entity, ref target ) && EntityUtils.IsTargetInWeaponRange( entity, target ) && EntityUtils.IsTargetInFront( entity, target.Position ) ) {
				return true;
			}
			return false;
		}
	};
};

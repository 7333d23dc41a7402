/*
 * Condition that passes once the gameplay manager's day count is at least days, which defaults to
 * 1.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasReachedDay : ConditionTask {

		override protected bool OnCheck() {
			if( Context.Me.GameplayManager.Days >= days ) {
				return true;
			}
			return false;
		}
		public int days = 1;
	}
};

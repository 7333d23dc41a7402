/*
 * Condition that returns the global context's IsGameplayActive answer, independent of the
 * blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsGameplayActive : ConditionTask {

		protected override bool OnCheck() {
			return Context.Me.IsGameplayActive();
		}
	};
};

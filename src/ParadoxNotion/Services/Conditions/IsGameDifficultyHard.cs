/*
 * Condition that returns whether the gameplay manager reports hard difficulty.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsGameDifficultyHard : ConditionTask {

		protected override bool OnCheck()
		{
			return Context.Me.GameplayManager.IsDifficultyHard();
		}
	}
}

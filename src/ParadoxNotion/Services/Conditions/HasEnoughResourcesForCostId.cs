/*
 * Condition that passes only when costId is non-empty and the blackboard player's resource manager
 * reports that cost as affordable; an empty id fails without querying.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasEnoughResourcesForCostId : ConditionTask {
		
		public BBParameter<string> costId;

		protected override bool OnCheck()
		{
			if (!string.IsNullOrEmpty(costId.value) && blackboard.PlayerContext().ResourceManager.IsCostAffordable(costId.value))
			{
				return true;
			}
			return false;
		}
	}
}

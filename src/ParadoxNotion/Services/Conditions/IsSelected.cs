/*
 * Condition that passes only when the blackboard entity is non-null and is the selection manager's
 * currently selected entity.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsSelected : ConditionTask {

		protected override bool OnCheck() {
			Entity entity = blackboard.GetEntity();
			return entity != null && entity == Context.Me.SelectionManager.SelectedEntity;
		}
	};
};

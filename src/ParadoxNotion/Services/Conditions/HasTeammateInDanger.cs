/*
 * Condition that fails for a null blackboard entity and otherwise asks EntityUtils whether any
 * teammate of that entity is in danger.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class HasTeammateInDanger : ConditionTask {

		override protected bool OnCheck() {
			Entity entity = blackboard.GetEntity();
			return entity != null && EntityUtils.HasTeammateInDanger( entity );
		}
	};
};

/*
 * Condition that returns EntityUtils.IsEntityControllableLocally for the entity stored on this
 * task's blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsEntityControllableLocally : ConditionTask {

		override protected bool OnCheck() {
			return EntityUtils.IsEntityControllableLocally( blackboard.GetEntity() );
		}
	};
};

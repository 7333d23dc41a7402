/*
 * Condition that fails for a null entity and otherwise asks EntityUtils whether the entity is
 * beyond its follow distance scaled by distanceMultiplier.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Conditions {
	[Category("Custom/Conditions")]
	public class IsFurtherThanFollowDistanceIfStanceIsFollow : ConditionTask {

		override protected bool OnCheck() {

			Entity entity = blackboard.GetEntity();
			if( entity != null ) {
				// Clamps the multiplier to at least 0.1, so 0 or -2 both act as 0.1.
				float multiplier = Mathf.Max( distanceMultiplier.value, 0.1f );
				return EntityUtils.IsFurtherThanFollowDistance( entity, multiplier );
			}
			return false;
		}


		public BBParameter<float> distanceMultiplier = 1.0f;
	};
};

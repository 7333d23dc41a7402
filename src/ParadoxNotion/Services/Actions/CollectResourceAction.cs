using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Works at the resource site for collectTime seconds, then takes one load of it into the
	/// villager's hands; fails when the site is gone or empty.
	/// </summary>
	public class CollectResourceAction : ActionTask {

		public float collectTime = 3f;

		protected override void OnExecute() {
			collectEndTime = Time.time + collectTime;
		}

		protected override void OnUpdate() {
			CharacterResourceComponent characterResource = blackboard.GetEntity().Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
			Entity site = characterResource.ResourceSiteEntity;

			if( !EntityUtils.IsValidAndAlive( site ) ) {
				EndAction( false );
			}
			else if( Time.time >= collectEndTime ) {
				characterResource.SetResourceAmount( site.Get<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ).CollectResource() );
				EndAction( characterResource.HasResourceInHand() );
			}
		}

		private float collectEndTime;
	};
};

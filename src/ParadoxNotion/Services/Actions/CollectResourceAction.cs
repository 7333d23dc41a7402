using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;


namespace ParadoxNotion.Services.Actions {
	[Category("Custom/Actions")]

	/// <summary>
	/// Works at the resource site for collectTime seconds, then takes one load of it into the
	/// villager's hands; fails when the site is gone or empty. The work sends the animation events
	/// of AIActionCollectResource at its steps: StartAction, PerformAction, FinishAction, then
	/// CarryItem as the load is taken.
	/// </summary>
	public class CollectResourceAction : ActionTask {

		public float collectTime = 3f;

		// The steps after StartAction and when each begins, as AIActionCollectResource times them.
		private static readonly string[] workSteps = { "PerformAction", "FinishAction" };
		private static readonly float[] workStepTimes = { 0.4f, 1.6f };

		protected override void OnExecute() {
			Entity entity = blackboard.GetEntity();
			startTime = Time.time;
			nextWorkStep = 0;
			Context.Me.EventManager.SendEvent( EventId.ResourceCollectionStarted, entity );
			SendWorkStep( entity, "StartAction" );
		}

		protected override void OnUpdate() {
			Entity entity = blackboard.GetEntity();
			CharacterResourceComponent characterResource = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
			Entity site = characterResource.ResourceSiteEntity;

			if( !EntityUtils.IsValidAndAlive( site ) ) {
				EndAction( false );
			}
			else if( Time.time >= startTime + collectTime ) {
				Context.Me.EventManager.SendEvent( EventId.ResourceCollectionAboutToCarryItem, entity );
				characterResource.SetResourceAmount( site.Get<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ).CollectResource() );
				SendWorkStep( entity, "CarryItem" );
				EndAction( characterResource.HasResourceInHand() );
			}
			else if( nextWorkStep < workSteps.Length && Time.time >= startTime + workStepTimes[nextWorkStep] ) {
				SendWorkStep( entity, workSteps[nextWorkStep++] );
			}
		}

		/// <summary>
		/// Sets the work animation's type (10 for food) and subtype (one of two swings at random for
		/// stone and wood), then triggers the step.
		/// </summary>
		private static void SendWorkStep( Entity entity, string step ) {
			ResourceType resourceType = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceType;
			int actionSubType = 0;
			if( resourceType == ResourceType.Stone ) {
				actionSubType = Random.value > 0.5f ? 1 : 2;
			}
			else if( resourceType == ResourceType.Wood ) {
				actionSubType = Random.value > 0.5f ? 0 : 1;
			}
			Context.Me.EventManager.SendEvent( EventId.ResourceCollectionActionTypeSet, entity, resourceType == ResourceType.Food ? 10 : 0 );
			Context.Me.EventManager.SendEvent( EventId.ResourceCollectionActionSubTypeSet, entity, actionSubType );
			Context.Me.EventManager.SendEvent( EventId.ResourceCollectionStateChanged, entity, step );
		}

		private float startTime;
		private int nextWorkStep;
	};
};

/*
 * Runs a villager's resource gathering as a timed sequence of states: a short start, turning to
 * face the site, then start, perform and finish phases that send named state events, then
 * carrying, when the resource is taken from the site into the villager's hands. Perform advances
 * one state whenever actionTimer, counted down by the base DoUpdate, reaches zero, and reaching
 * LastState marks the action done. Each state change also sends an action type and a randomised
 * subtype for the current resource.
 */
using UnityEngine;

public class AIActionCollectResource : AIActionBase
{
	private enum ResourceCollectionState
	{
		Initialize = 0,
		RotateTowardsResource,
		StartCollecting,
		PerformAction,
		FinishCollecting,
		CarryItem,
		LastState
	}
	private ResourceCollectionState state = ResourceCollectionState.Initialize;

	public override void Initialize()
	{
		base.Initialize();
		// Base StartAction copies this into actionTimer, but SwitchState(Initialize) replaces it
		// with 0.2 straight away.
		this.actionTime = 3.0f;
	}

	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		// Rank 0.6 is given only to a stopped, non-idle villager with empty hands standing at a
		// valid site of its resource type, which beats the 0.5 rank of the move and search
		// actions.
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			 AIGenericConsiderations.HasResourceSite( Entity ) == true &&
			 AIGenericConsiderations.IsAtResourceSite( Entity ) == true &&
			 Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).HasResourceInHand() == false &&
			 EntityUtils.IsVillagerIdle( Entity ) == false )
		{
			rank = 0.6f;
		}
	}

	public override void StartAction()
	{
		base.StartAction();
		SwitchState( ResourceCollectionState.Initialize );
	}

	/// <summary>
	/// Sets the timer for the new state and sends its events; the named state event goes out only
	/// for states that assign eventName.
	/// </summary>
	private void SwitchState( ResourceCollectionState state )
	{
		this.state = state;
		string eventName = null;
		int actionType = GetActionType();
		int actionSubType = GetActionSubType();

		switch ( state )
		{
			case ResourceCollectionState.Initialize:
				actionTimer = 0.2f;
				break;
			case ResourceCollectionState.RotateTowardsResource:
				actionTimer = 0.2f;
				// Pausing keeps the 0.2 s from elapsing until Perform finds the villager facing
				// the site or too close to it.
				IsActionTimerPaused = true;
				break;
			case ResourceCollectionState.StartCollecting:
				actionTimer = 0.4f;
				eventName = "StartAction";
				Context.Me.EventManager.SendEvent( EventId.ResourceCollectionStarted, Entity );
				break;
			case ResourceCollectionState.PerformAction:
				actionTimer = 1.2f;
				eventName = "PerformAction";
				break;
			case ResourceCollectionState.FinishCollecting:
				actionTimer = 1.2f;
				eventName = "FinishAction";
				break;
			case ResourceCollectionState.CarryItem:
				Context.Me.EventManager.SendEvent( EventId.ResourceCollectionAboutToCarryItem, Entity );
				actionTimer = 1.0f;
				if ( Entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
				{
					CharacterResourceComponent characterResourceComponent = Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
					if ( EntityUtils.IsValidAndAlive( characterResourceComponent.ResourceSiteEntity ) &&
						characterResourceComponent.ResourceSiteEntity.Has<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ) )
					{
						// This is the only place the villager receives a resource: the amount
						// returned by the site's CollectResource is stored on the villager.
						characterResourceComponent.SetResourceAmount( characterResourceComponent.ResourceSiteEntity.Get<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ).CollectResource() );
					}
				}
				eventName = "CarryItem";
				break;
			case ResourceCollectionState.LastState:
				IsDone = true;
				break;
		}

		// Type and subtype are sent on every state change, LastState included.
		Context.Me.EventManager.SendEvent( EventId.ResourceCollectionActionTypeSet, Entity, actionType );
		Context.Me.EventManager.SendEvent( EventId.ResourceCollectionActionSubTypeSet, Entity, actionSubType );

		if ( string.IsNullOrEmpty( eventName ) == false )
		{
			Context.Me.EventManager.SendEvent( EventId.ResourceCollectionStateChanged, Entity, eventName );
		}
	}

	private int GetActionType()
	{
		int actionType = 0;
		if ( Entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) &&
			Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceType == ResourceType.Food )
		{
			// Food gives 10 and every other resource gives 0.
			actionType = 10;
		}
		return actionType;
	}

	private int GetActionSubType()
	{
		int actionSubType = 0;
		if ( Entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
		{
			ResourceType resourceType = Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceType;
			if ( resourceType == ResourceType.Stone )
			{
				// Stone picks 1 or 2 and wood 0 or 1, each with roughly even odds; other resources
				// keep 0.
				actionSubType = ( ( Random.value > 0.5f ) ? 1 : 2 );
			}
			else if ( resourceType == ResourceType.Wood )
			{
				actionSubType = ( ( Random.value > 0.5f ) ? 0 : 1 );
			}
		}
		return actionSubType;
	}

	public override void Perform( float dt )
	{
		if ( this.state == ResourceCollectionState.RotateTowardsResource )
		{
			Entity resourceToBeCollected = Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).ResourceSiteEntity;
			// Keeps turning while the site is neither in front, by the 0.98 threshold, nor within
			// 0.5 of the villager; otherwise the paused timer is released.
			if ( EntityUtils.IsValidAndAlive( resourceToBeCollected ) &&
				EntityUtils.IsPositionInFront( Entity, resourceToBeCollected.Position, 0.98f ) == false &&
				EntityUtils.IsPositionTooClose( Entity, resourceToBeCollected.Position, 0.5f ) == false )
			{
				Vector3 directionTowardsTarget = ( resourceToBeCollected.Position - Entity.Position ).normalized;
				// Zeroing y keeps the turn around the vertical axis; the turn rate is 180 degrees
				// per second.
				directionTowardsTarget.y = 0.0f;
				Quaternion requiredRotation = Quaternion.LookRotation( directionTowardsTarget, Vector3.up );
				Entity.GO.transform.rotation = Quaternion.RotateTowards( Entity.GO.transform.rotation, requiredRotation, 180.0f * dt );
			}
			else
			{
				IsActionTimerPaused = false;
			}
		}

		if ( actionTimer <= 0.0f && state != ResourceCollectionState.LastState )
		{
			// Relies on the enum's declared order, so from Initialize each state is visited in
			// turn, and the LastState check stops it there.
			SwitchState( state + 1 );
		}
	}
}

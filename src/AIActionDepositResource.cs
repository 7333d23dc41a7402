/*
 * Drops a carried resource at a storage site in three timed steps: a put-down phase that sends a
 * named state event, a deposit step that empties the villager's hands and sends ResourceDeposited,
 * then LastState, which marks the action done. Perform moves to the next state each time
 * actionTimer, counted down by the base DoUpdate, reaches zero.
 */
using UnityEngine;

public class AIActionDepositResource : AIActionBase
{
	private enum ResourceCollectionState
	{
		PutDownItem = 0,
		DepositItem,
		LastState
	}
	private ResourceCollectionState state = ResourceCollectionState.PutDownItem;

	public override void Initialize()
	{
		base.Initialize();
		// SwitchState(PutDownItem) overwrites this with 1.2 right after base StartAction.
		this.actionTime = 1.0f;
	}

	public override void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 1.0f;
		// Ranked 0.6 for a stopped, non-idle villager standing at a valid storage site with a
		// resource in hand.
		if ( AIGenericConsiderations.IsMoving( Entity ) == false &&
			 AIGenericConsiderations.HasResourceStorageSite( Entity ) == true &&
			 AIGenericConsiderations.IsAtResourceStorageSite( Entity ) == true &&
			 Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).HasResourceInHand() == true &&
			 EntityUtils.IsVillagerIdle( Entity ) == false )
		{
			rank = 0.6f;
		}
	}

	public override void StartAction()
	{
		base.StartAction();
		SwitchState( ResourceCollectionState.PutDownItem );
	}

	private void SwitchState( ResourceCollectionState state )
	{
		this.state = state;
		string eventName = null;
		switch ( state )
		{
			case ResourceCollectionState.PutDownItem:
				actionTimer = 1.2f;
				eventName = "PutDownItem";
				break;
			case ResourceCollectionState.DepositItem:
				actionTimer = 1.0f;
				if ( Entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
				{
					// The deposit happens on entering this state, so the following 1.0 s is only a
					// pause before the action finishes.
					Entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).DepositResource();
					Context.Me.EventManager.SendEvent( EventId.ResourceDeposited, Entity );
				}
				break;
			case ResourceCollectionState.LastState:
				IsDone = true;
				break;
		}

		if ( string.IsNullOrEmpty( eventName ) == false )
		{
			Context.Me.EventManager.SendEvent( EventId.ResourceCollectionStateChanged, Entity, eventName );
		}
	}

	public override void Perform( float dt )
	{
		if ( actionTimer <= 0.0f && state != ResourceCollectionState.LastState )
		{
			SwitchState( state + 1 );
		}
	}
}

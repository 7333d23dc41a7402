/*
 * Drives one entity's AI, whose child components are the actions, bound to the entity as they are
 * added. While an action is current it is performed each frame until it reports done; with no
 * action, the brain queues itself with the brain manager at most every 0.1 seconds, and the
 * manager hands back the winner through OnActionFound, which starts it. Updates stop while the AI
 * is disabled, the entity is selected or canUpdate is false.
 */
using System.Collections.Generic;
using UnityEngine;

public class AIBrainComponent : EntityComponentBase, IAIBrainComponent
{
	const float ACTION_EVALUATION_INTERVAL = 0.1f;
	float actionEvaluationTimer = 0.0f;

	public AIActionBase CurrentAction { get; private set; } = null;
	bool IsEnabled { get; set; } = true;

	public override void Initialize()
	{
		base.Initialize();
		CurrentAction = null;
		actionEvaluationTimer = 0.0f;
		IsEnabled = true;
	}

	protected override void OnComponentAdded<T>( T component )
	{
		(component as AIActionBase).SetEntity( Entity );
	}

	public void OnActionFound( AIActionBase action )
	{
		if ( action == null )
		{
			return;
		}

		CurrentAction = action;
		if ( CurrentAction != null )
		{
			CurrentAction.StartAction();
		}
	}

	public List<GameComponentBase> GetComponents()
	{
		return ComponentList;
	}

	public void EnableAI( bool enable )
	{
		IsEnabled = enable;
	}

	private bool CanUpdate()
	{
		return IsEnabled && EntityUtils.IsSelected( Entity ) == false && canUpdate;
	}

	public override void DoUpdate( float dt )
	{
		base.DoUpdate( dt );

		if ( this.CanUpdate() == false )
		{
			return;
		}

		if ( CurrentAction != null )
		{
			CurrentAction.Perform( dt );
			if ( CurrentAction.IsDone == true )
			{
				CurrentAction = null;
			}
		}
		else if ( actionEvaluationTimer <= 0.0f )
		{
			actionEvaluationTimer = ACTION_EVALUATION_INTERVAL;
			Context.Me.AIBrainManager.QueueBrain( this );
		}

		if ( actionEvaluationTimer > 0.0f )
		{
			actionEvaluationTimer -= dt;
		}
	}
}

/*
 * Spreads action evaluation over frames: brains queue themselves, the set rejects a brain already
 * waiting, and each update evaluates at most five in arrival order.
 */
using System.Collections.Generic;
using UnityEngine;

public class AIBrainManager : ManagerBase
{
	private Queue<IAIBrainComponent> brainQueue;
	private HashSet<IAIBrainComponent> brainHash;
	const int NUM_BRAINS_PER_FRAME = 5;

	public override void Initialize()
	{
		brainQueue = new Queue<IAIBrainComponent>();
		brainHash = new HashSet<IAIBrainComponent>();
	}

	public override void DoUpdate( float dt )
	{
		for ( int i = 0; i < NUM_BRAINS_PER_FRAME; i++ )
		{
			if ( TryProcessNextBrain() == false )
			{
				break;
			}
		}
	}
	
	public void QueueBrain( IAIBrainComponent brainComponent )
	{
		if ( brainHash.Contains( brainComponent ) == false )
		{
			brainQueue.Enqueue( brainComponent );
			brainHash.Add( brainComponent );
		}
	}

	private bool TryProcessNextBrain()
	{
		if ( brainQueue.Count <= 0 )
		{
			return false;
		}
		IAIBrainComponent nextBrain = brainQueue.Dequeue();
		// Removing it here lets the brain be queued again on a later request.
		brainHash.Remove( nextBrain );
		AIActionBase bestAction = null;
		float bestRank = 0.0f;
		float currentRank = 0.0f;
		float currentWeight = 0.0f;
		List<GameComponentBase> actions = nextBrain.GetComponents();
		for( int i = 0; i < actions.Count; i++ )
		{
			AIActionBase action = actions[i] as AIActionBase;
			if ( action.IsInCooldown == false )
			{
				action.Evaluate( out currentRank, out currentWeight );
				// A rank must beat the best so far, which starts at 0, so rank-0 actions are never
				// chosen and ties keep the earlier action; weight only gates, needing to be
				// positive.
				if ( currentRank > bestRank && currentWeight > 0.0f )
				{
					bestRank = currentRank;
					bestAction = action;
				}
			}
		}

		if ( bestAction != null )
		{
			nextBrain.OnActionFound( bestAction );
		}

		return true;
	}

	public override void Destroy()
	{
		brainQueue.Clear();
		brainHash.Clear();
	}
}

/*
 * Base for AI actions that a brain ranks and runs: Evaluate reports a rank and weight, StartAction
 * arms the timers, Perform does the per-frame work until IsDone is set, and DoUpdate counts the
 * timers down.
 */
using UnityEngine;

public class AIActionBase : GameComponentBase
{
	public float actionTime = 0.0f;
	public float actionTimer = 0.0f;

	public float cooldownTime = 0.0f;
	public float cooldownTimer = 0.0f;

	public Entity Entity { get; private set; }
	public bool IsDone { get; protected set; } = false;
	/// <summary>
	/// The brain manager skips actions for which this is true, so a finished action with a cooldown
	/// cannot be picked again until DoUpdate clears IsDone.
	/// </summary>
	public bool IsInCooldown => IsDone && cooldownTimer > 0;
	public bool IsActionTimerPaused { get; set; } = false;

	public void SetEntity( Entity entity )
	{
		this.Entity = entity;
	}

	public virtual void Evaluate( out float rank, out float weight )
	{
		rank = 0.0f;
		weight = 0.0f;
	}

	public virtual void StartAction()
	{
		actionTimer = actionTime;
		cooldownTimer = cooldownTime;
		IsDone = false;
		IsActionTimerPaused = false;
	}

	public override void Initialize()
	{
		base.Initialize();
		this.actionTimer = 0.0f;
		this.cooldownTimer = 0.0f;
		this.actionTime = 0.0f;
		this.cooldownTime = 0.0f;
		this.IsDone = false;
	}

	public virtual void Perform( float dt )
	{
	}

	public override void DoUpdate( float dt )
	{
		base.DoUpdate( dt );

		if ( actionTimer > 0.0f && !IsActionTimerPaused )
		{
			actionTimer -= dt;
		}

		// Cooldown runs only once the action is done; with cooldownTime 1.0 it takes about one
		// second of updates before IsDone goes back to false.
		if ( IsDone && cooldownTimer > 0.0f )
		{
			cooldownTimer -= dt;
			if ( cooldownTimer <= 0.0f )
			{
				//cooldown has finished
				IsDone = false;
			}
		}
	}
}

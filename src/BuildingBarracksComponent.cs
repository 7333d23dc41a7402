using UnityEngine;
using Object = System.Object;

/// <summary>
/// Counts frame time and sends WarriorNeeded for its entity every 30 seconds.
/// </summary>
public class BuildingBarracksComponent : EntityComponentBase
{
	private float WARRIOR_RESPAWN_DELAY = 30f;
	private float warriorRespawnTimer = 0f;

	public override void Initialize()
	{
		base.Initialize();
	}

	public override void DoUpdate(float dt)
	{
		base.DoUpdate (dt);
		// The timer resets to 0 as soon as it reaches the delay, so this check always passes.
		// Overshoot is dropped: 29.9 + 0.5 = 30.4 sends the event, and counting restarts from 0,
		// not 0.4.
		if(warriorRespawnTimer < WARRIOR_RESPAWN_DELAY)
		{
			warriorRespawnTimer += dt;

			if(warriorRespawnTimer >= WARRIOR_RESPAWN_DELAY)
			{
				warriorRespawnTimer = 0f;
				Context.Me.EventManager.SendEvent(EventId.WarriorNeeded, Entity);
			}
		}
	}
}

/*
 * Runs a score-driven survival mode with no days, no mob, no night spawns, no building sites or
 * build button, no villager training and no win condition, on an offline-generated level whose
 * spawn positions come from the level. Each update it relays the elapsed time as two events, and
 * game over as one event, so listening components carry out the mode's work.
 */
using UnityEngine;

public class GameModeQuickSurvival : GameModeObject
{
	public GameModeQuickSurvival () : base(global::GameMode.QuickSurvival)
	{
	}

	/// <summary>
	/// Forwards dt twice: once on the survival event and once on the resource accumulation event.
	/// </summary>
	public override void DoUpdate (float dt)
	{
		Context.Me.EventManager.SendEventFloat(EventId.QuickSurvivalDoUpdate, dt);
		Context.Me.EventManager.SendEventFloat(EventId.ResourceAccumulationDoUpdate, dt);
	}

	public override void HandleGameOver ()
	{
		Context.Me.EventManager.SendEvent(EventId.QuickSurvivalGameOver);
	}

	public override bool ShouldSpawnMob ()
	{
		return false;
	}

	/// <summary>
	/// Starts with only the village fire: no start buildings and no villagers, unlike the base
	/// mode.
	/// </summary>
	public override void HandleNewGameStarted ()
	{
		Context.Me.PlayerContextManager.GetMainPlayer().BuildingManager.CreateVillageFire();
	}

	public override bool ShouldSpawnEnemiesAtNight ()
	{
		return false;
	}

	public override bool ShouldShowBuildingSites (TeamID teamId)
	{
		return false;
	}

	public override bool ShouldShowBuildButton ()
	{
		return false;
	}

	public override bool HasLimitedPopulationSpace ()
	{
		return false;
	}

	public override bool ShouldShowScore ()
	{
		return true;
	}

	public override bool ShouldShowDays ()
	{
		return false;
	}

	public override bool IsWinnableGameMode ()
	{
		return false;
	}

	public override bool IsGameModeClassicGameplay ()
	{
		return false;
	}

	/// <summary>
	/// Uses the debug settings kept for quick survival; any other resource type starts at 0.
	/// </summary>
	public override int GetResourceInitial (ResourceType resourceType)
	{
		int amount = 0;

		switch (resourceType)
		{
			case ResourceType.Food:
			amount = DebugEngine.Instance.resourceFoodQuickSurvival;
			break;
			case ResourceType.Wood:
			amount = DebugEngine.Instance.resourceWoodQuickSurvival;
			break;
			case ResourceType.Stone:
			amount = DebugEngine.Instance.resourceGoldQuickSurvival;
			break;
		}

		return amount;
	}

	public override bool CanTrainVillagers ()
	{
		return false;
	}

	public override bool AreAllUnitsUnlockedByDefault ()
	{
		return true;
	}

	public override GameLevelType GetGameLevelType ()
	{
		return GameLevelType.GeneratedOffline;
	}

	public override bool ShouldGetSpawnPositionsFromLevel ()
	{
		return true;
	}
}

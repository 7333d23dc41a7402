/*
 * Supplies the default rules of a game mode: a set of virtual queries that other systems consult
 * for spawning, UI, camera, resources and level generation, plus handlers that react to entity
 * initialization and death. Subclasses change a mode by overriding single answers and keep the
 * rest. Wins and losses from the death handler go through EndGame, which asks CanReviveFailedGame
 * before either offering a revive by event or ending the game through the gameplay manager. Load
 * and Save are empty here, so a mode that does not override them persists nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameModeObject : GameComponentBase, ISaveable
{
	public GameMode GameMode{ get; private set; }

	// Base behaviour
	protected bool hasLimitlessResources;
	/// <summary>
	/// Left null here; a subclass fills it while generating its rooms.
	/// </summary>
	protected List<Coord> roomCoords;

    public GameModeObject (GameMode gameMode)
	{
		GameMode = gameMode;
	}

	/// <summary>
	/// When the local team's mage house is initialized, every valid enemy within 8 units of the
	/// local village base is killed, clearing the area around it. A null entity is skipped before
	/// any type check.
	/// </summary>
	public virtual void HandleEntityInitialization(Entity argsEntity)
	{
		// Kill enemies within a certain radius of the mage house
		if (argsEntity != null && EntityUtils.IsBuildingType(argsEntity, BuildingType.MageHouse, Context.Me.PlayerContextManager.LocalPlayerTeamId))
		{
			KillEnemiesInRadius(GetVillageBasePos(Context.Me.PlayerContextManager.LocalPlayerTeamId), 8f);
		}
	}

	/// <summary>
	/// Losing the local team's town center announces the event and then ends the game as a loss;
	/// destroying an enemy spawn point only announces its event. The death of any other entity does
	/// nothing here.
	/// </summary>
	public virtual void HandleEntityDeath(Entity entity)
	{
		if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, Context.Me.PlayerContextManager.LocalPlayerTeamId))
		{
			Context.Me.EventManager.SendEvent(EventId.BuildingTownCenterDestroyed, entity);
			EndGame(false);
		}
		else if (EntityUtils.IsBuildingType(entity, BuildingType.SpawnPoint, TeamID.Enemy))
		{
			Context.Me.EventManager.SendEvent(EventId.BuildingEnemySpawnPointDestroyed, entity);
		}
	}

	/// <summary>
	/// Creates a new village fire for the main player and kills enemies within 20 units of where it
	/// stands.
	/// </summary>
	public virtual void ReviveGame()
	{
		Vector3 mageHousePos = Context.Me.PlayerContextManager.GetMainPlayer().BuildingManager.CreateVillageFire().Position;
		KillEnemiesInRadius(mageHousePos, 20f);
	}

	/// <summary>
	/// Walks every entity of every team hostile to the local team and kills the valid ones near
	/// pos. The radius is squared before it is passed on, so 8 becomes 64 and 20 becomes 400.
	/// </summary>
	protected void KillEnemiesInRadius(Vector3 pos, float radius)
	{
		List<EntityTeam> enemyTeamList = Context.Me.TeamManager.GetEnemyTeams(Context.Me.PlayerContextManager.LocalPlayerTeamId);
		for (int enemyIdx = 0; enemyIdx < enemyTeamList.Count; enemyIdx++)
		{
			EntityTeam team = enemyTeamList[enemyIdx];
			for (int entityIdx = 0; entityIdx < team.EntityList.Count; entityIdx++)
			{
				Entity entity = team.EntityList[entityIdx];
				if (EntityUtils.IsValid(entity) && EntityUtils.IsPositionTooClose(entity, pos, radius * radius))
				{
					entity.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
				}
			}
		}
	}

	// Called when the user is given a chance to replay the failed game she just lost in progress.
	// The game is considered failed when she loses the town center.
	public virtual bool CanReviveFailedGame()
	{
		if (DebugEngine.Instance.canReviveFailedGames)
		{
			return true;		
		}
		
		return false;
	}

	public virtual bool IsWinnableGameMode()
	{
		return true;
	}

	/// <summary>
	/// A loss with reviving allowed only sends RevivableGameEnded and leaves the game running; a
	/// win, or a loss with no revive, ends it through the gameplay manager.
	/// </summary>
	protected void EndGame(bool won)
	{
		bool canRevive = false;
		canRevive = CanReviveFailedGame();

		if (!won && canRevive)
		{
			Context.Me.EventManager.SendEvent(EventId.RevivableGameEnded);
		}
		else
		{
			Context.Me.GameplayManager.EndGame(won);
		}
	}

	public virtual void HandleDayStarted()
	{
		// Stub for derived classes to act independently.
	}

	public virtual void HandleNightStarted()
	{
		// Stub for derived classes to act independently
	}

	public virtual void HandleGameOver()
	{
		// Stub for derived classes to act independently
	}

	public virtual bool ShouldMoveOnToNextLevel()
	{
		return false;
	}

	public virtual bool HasFiniteDaysLeft()
	{
		return false;
	}

	public virtual bool ShouldDisplayShip()
	{
		return false;
	}

	public virtual bool ShouldIncreaseDifficulty()
	{
		return true;
	}

	public virtual bool ShouldSpawnEnemiesOnTheMap()
	{
		return true;
	}

	public virtual bool ShouldSpawnEnemiesAtNight()
	{
		return true;
	}

	public virtual void HandleNewGameStarted()
	{
		TeamID teamId = Context.Me.PlayerContextManager.LocalPlayerTeamId;
		Context.Me.PlayerContextManager.GetPlayer(teamId).BuildingManager.CreateGameStartBuildings();
		
		// Spawn starting villagers
		Context.Me.SpawnManager.SpawnCharacter("charVillager", new Vector3(Random.Range(-3f, 3f), 0f, Random.Range(-3f, 3f)), teamId);
		Context.Me.SpawnManager.SpawnCharacter("charVillager", new Vector3(Random.Range(-3f, 3f), 0f, Random.Range(-3f, 3f)), teamId);
	}

	public virtual bool ShouldShowBuildingSites(TeamID teamId)
	{
		return true;
	}

	public virtual bool ShouldShowBuildButton()
	{
		return true;
	}

	public virtual int GetMaxBuildingSiteRowColSize(TeamID teamId)
	{
		return 3;
	}

	public virtual bool HasInputViewportBounds()
	{
		return false;
	}

	/// <summary>
	/// Only the first two components are set: 0 and 1 here, the full width, which SameDevice1v1
	/// narrows per team.
	/// </summary>
	public virtual Vector3 GetInputViewPortXBounds(TeamID teamId)
	{
		return new Vector3(0f, 1f, 0f);
	}

	/// <summary>
	/// Passing false leaves the flag as it is, so once this object is limitless it stays limitless.
	/// </summary>
	public virtual void SetLimitlessResources(bool isLimitless)
	{
		if (isLimitless == true)
		{
			hasLimitlessResources = true;
		}
	}

	public bool HasLimitedResources()
	{
		return !hasLimitlessResources;
	}

	public virtual bool ShouldSpawnMob()
	{
		return true;
	}

	public virtual bool HasLimitedPopulationSpace()
	{
		return true;
	}

	public virtual bool ShouldShowScore()
	{
		return false;
	}

	public virtual bool ShouldShowGoal()
	{
		return false;
	}

	public virtual string GetGoalText()
	{
		return string.Empty;
	}

	public virtual bool ShouldShowDays()
	{
		return true;
	}


	public virtual bool HasMultipleVillages()
	{
		return false;
	}

	public virtual bool IsMultiplayerMode()
	{
		return false;
	}

	public virtual bool DidMultiplayerOpponentDisconnect()
	{
		return false;
	}

	public virtual bool ShouldUseAIManager()
	{
		return false;
	}

	public virtual string GetAIBehaviourName()
	{
		return null;
	}

	/// <summary>
	/// By default only the local player's team gets the default stance.
	/// </summary>
	public virtual bool ShouldSetDefaultStance(TeamID teamId)
	{
		return teamId == Context.Me.PlayerContextManager.LocalPlayerTeamId;
	}

	/// <summary>
	/// Reads starting amounts from the debug settings; any resource type outside the three cases
	/// starts at 0.
	/// </summary>
	public virtual int GetResourceInitial(ResourceType resourceType)
	{
		int amount = 0;

		switch (resourceType)
		{
			case ResourceType.Food:
			amount = DebugEngine.Instance.resourceFood;
			break;
			case ResourceType.Wood:
			amount = DebugEngine.Instance.resourceWood;
			break;
			case ResourceType.Stone:
			amount = DebugEngine.Instance.resourceGold;
			break;
		}

		return amount;
	}

	public virtual bool CanTrainVillagers()
	{
		return true;
	}

	public virtual bool IsGameModeClassicGameplay()
	{
		return true;
	}

	public virtual bool AreAllUnitsUnlockedByDefault()
	{
		return false;
	}

	/// <summary>
	/// Defaults to the village base, which is the origin unless a subclass overrides
	/// GetVillageBasePos.
	/// </summary>
	public virtual Vector3 GetUnitSpawnPos(TeamID teamId)
	{
		return GetVillageBasePos(teamId);
	}

	public virtual Vector3 GetVillageBasePos(TeamID teamId)
	{
		return Vector3.zero;
	}

	public virtual Vector3 GetCameraInitialPosition()
	{
		return Vector3.zero;
	}

	public virtual bool ShouldShowMinimap()
	{
		return true;
	}

	public virtual bool ShouldCenterCameraOnPlayer()
	{
		return true;
	}

	public virtual bool ShouldSpawnEnemyTowers()
	{
		return false;
	}

	public virtual void OnAllEnemyTowersDestroyed()
	{
		// Handled in child classes
	}

	public virtual bool IsCameraStatic()
	{
		return false;
	}

	public virtual Vector3 GetCameraInitialRotation()
	{
		// Default
		return new Vector3(40f, -135f, 0f);
	}

	public virtual float GetCameraInitialZoom()
	{
		// Default
		return 20f;
	}

	public virtual GameLevelType GetGameLevelType()
	{
		return GameLevelType.DefaultSquare;
	}

	/// <summary>
	/// An ordinary pick is an archer when Random.value is below 0.2, so about 20% archers and 80%
	/// plain enemies. With shouldSpawnBoss, each following line rolls a fresh value and may
	/// override the earlier pick, so the last hit wins. For chanceForBoss 0.6: wizard at 60% else
	/// boss, then a queen replaces it at 30%, a witch at 30% and a dragon at 20%.
	/// </summary>
	public virtual string GetNextEnemyId(float chanceForBoss, bool shouldSpawnBoss)
	{
		string characterId = Random.value < 0.2f ? "charEnemyArcher" : "charEnemy";
		if (shouldSpawnBoss)
		{
			characterId = Random.value < chanceForBoss ? "charEnemyWizard" : "charEnemyBoss";
			// Change some stuffs up
			characterId = Random.value < chanceForBoss / 2f ? "charEnemyPlayerQueen" : characterId;
			characterId = Random.value < chanceForBoss / 2f ? "charEnemyWitch" : characterId;
			characterId = Random.value < chanceForBoss / 3f ? "charEnemyDragonUnka" : characterId;
		}
		
		return characterId;
	}

	public virtual bool ShouldGetSpawnPositionsFromLevel()
	{
		return false;
	}

	public virtual Vector3 GetPirateBasePos()
	{
		return new Vector3(60f, 0f, -60f);
	}

	public virtual Vector3 GetBarbarianBasePos()
	{
		return new Vector3(-60f, 0f, -60f);
	}

	public virtual Vector3 GetGangFightPos()
	{
		return new Vector3(0f, 0f, -45f);
	}

	public virtual void SetMultipleEnemies(bool hasMultipleEnemies)
	{
	}

	public virtual bool IsEnemyTeamInPlay(TeamID teamId)
	{
		return (teamId == TeamID.Enemy);
	}


	/// <summary>
	/// The default map gets a single circular room at the center.
	/// </summary>
	public virtual void GenerateCustomRooms(MapGenerator mapGenerator)
	{
		mapGenerator.CreateDefaultCircleRoomAtCenter();
	}

	public virtual List<Coord> GetRoomCoords()
	{
		return null;
	}

	public virtual void GenerateLevelInfo()
	{
	}

	/// <summary>
	/// Builds new info on every call with a fresh seed drawn between int.MinValue+1 and
	/// int.MaxValue-1, so two calls give different levels.
	/// </summary>
	public virtual LevelInfo GetLevelInfo()
	{
		return new LevelInfo(80, 80, Random.Range(int.MinValue + 1, int.MaxValue-1), 48, 4);
	}

	public virtual void Load(ES2Reader reader)
	{
	}

	public virtual void Save(ES2Writer writer)
	{
	}

}

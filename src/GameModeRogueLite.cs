/*
 * Runs a roguelite game on a level generated at runtime: GenerateLevelInfo picks an 80 by 80 map
 * with a random seed, GenerateCustomRooms carves the player's start room, an enemy village room
 * opposite it, pirate and barbarian rooms and fifteen scattered rooms, and the LevelLoaded event
 * then fills the enemy village and the scattered rooms with buildings. Destroying the enemy town
 * center wins and flags the move to the next level; the hero's death is a loss that can always be
 * revived. Save keeps the level info and the normalized room positions, so on a saved game
 * GenerateCustomRooms rebuilds the same rooms instead of rolling new ones, which needs Load to
 * have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameModeRogueLite : GameModeObject
{
	private LevelInfo levelInfo;
	private bool isLevelInfoGenerated;
	private bool isInitialSpawnPosSet;
	/// <summary>
	/// World position of the start room; GetVillageBasePos returns it for the local team and for
	/// any team other than Enemy.
	/// </summary>
	private Vector3 initialSpawnPos;
	private Coord initialSpawnCoord;
	private Coord exitSpawnCoord;

	/// <summary>
	/// Room centres as fractions of map width and height from 0 to 1; these, not world positions,
	/// are what Save keeps.
	/// </summary>
	private Vector2 exitNormalizedPos = Vector2.zero;
	private Vector2 spawnNormalizedPos = Vector2.zero;
	private Vector2 pirateSpawnNormalizedPos = Vector2.zero;
	private Vector2 barbarianSpawnNormalizedPos = Vector2.zero;

	private Vector3 exitSpawnPos;
	private Vector3 pirateSpawnPos = Vector3.zero;
	private Vector3 barbarianSpawnPos = Vector3.zero;

	/// <summary>
	/// Parallel lists: index i in each describes the same scattered room, so they must keep the
	/// same length.
	/// </summary>
	private List<Vector2> generalNormalizedSpawnPosList;
	private List<int> generalRoomSizeList;
	private List<Vector3> generalSpawnPosList;

	/// <summary>
	/// Set only when the enemy town center dies; Initialize clears it.
	/// </summary>
	protected bool shouldMoveOnToNextLevel;


	public GameModeRogueLite () : base(global::GameMode.RogueLite)
	{
	}

	public override void Initialize ()
	{
		shouldMoveOnToNextLevel = false;
	}

	public override void DoUpdate (float dt)
	{
		base.DoUpdate(dt);
		Context.Me.EventManager.SendEventFloat(EventId.ResourceAccumulationDoUpdate, dt);
	}

	public override void RegisterEvents ()
	{
		ObserveEvent(EventId.PlayerEntityDied);
		ObserveEvent(EventId.LevelLoaded);
		ObserveEvent(EventId.EntityReachedAdventureExit);
		ObserveEvent(EventId.SpawnedRandomEnemyOnMap);
	}

	public override void OnEvent (EventId eventId, GameEvent args)
	{
		switch (eventId)
		{
			// Only for a new game: builds the enemy village in the exit room, then gives each
			// scattered room a capturable fire with chance 0.2 or a chest otherwise. Needs
			// GenerateCustomRooms to have filled generalSpawnPosList first.
			case EventId.LevelLoaded:
				if (!Context.Me.GameplayManager.IsSavedGame)
				{
					// Create village
					CreateVillage(TeamID.Enemy, false);

					for (int i = 0; i < generalSpawnPosList.Count; i++)
					{
						Vector3 pos = generalSpawnPosList[i];
						if (Random.value < 0.2f)
						{
							Context.Me.SpawnManager.SpawnBuilding("bldCapturableFire", pos, TeamID.Enemy);
						}
						else
						{
							Context.Me.SpawnManager.SpawnBuilding("itemChest", pos, TeamID.Enemy);
						}
					}
				}
			break;
			// Enemies spawned at random on the map are switched to the wandering stance by
			// request; the event object comes from the cookie manager and is filled in just before
			// sending.
			case EventId.SpawnedRandomEnemyOnMap:
				if (args.Entity != null && args.Entity.TeamId == TeamID.Enemy)
				{
					StanceChangeEvent stanceChangeEvent = Context.Me.CookieManager.StanceChangeEvent;
					stanceChangeEvent.SetParams(StanceType.DefaultWander, args.Entity);
					Context.Me.EventManager.SendEvent(EventId.StanceChangeRequested, stanceChangeEvent);
				}
			break;
			// Only the main player's own hero counts. Its death calls EndGame with a loss, and
			// since CanReviveFailedGame is always true here this sends RevivableGameEnded instead
			// of ending the game.
			case EventId.PlayerEntityDied:
				if (args.Entity != null && args.Entity == Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player)
				{
					EndGame(false);
				}
			break;
		}
	}

	public override bool ShouldUseAIManager()
	{
		return true;
	}

	public override string GetAIBehaviourName()
	{
		return "BehaviourTree_AIManager_Adventure";
	}

	/// <summary>
	/// Places the team's start buildings and two villagers on the team's village base.
	/// </summary>
	private void CreateVillage(TeamID teamId, bool showSites)
	{
		Context.Me.PlayerContextManager.GetPlayer(teamId).BuildingManager.CreateGameStartBuildings();

		Vector3 mageHousePos = GetVillageBasePos(teamId);

		// Spawn villagers
		Context.Me.SpawnManager.SpawnCharacter("charVillager", mageHousePos, teamId);
		Context.Me.SpawnManager.SpawnCharacter("charVillager", mageHousePos, teamId);
	}

	/// <summary>
	/// Replaces the base rules entirely: only the enemy town center matters, and its death sets the
	/// next-level flag before ending the game as a win, so ShouldMoveOnToNextLevel is already true
	/// when the game ends.
	/// </summary>
	public override void HandleEntityDeath(Entity entity)
	{
		if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, TeamID.Enemy))
		{
			shouldMoveOnToNextLevel = true;
			EndGame(true);
		}
	}

	public override bool HasMultipleVillages()
	{
		return true;
	}

	public override bool ShouldMoveOnToNextLevel()
	{
		return shouldMoveOnToNextLevel;
	}

	public override void HandleGameOver()
	{
	}

	public override bool ShouldSpawnMob()
	{
		return true;
	}

	public override void HandleNewGameStarted()
	{
	}

	// DEBUG
	private void DebugSpawnEnemy(int tileX, int tileY, float chanceForBoss)
	{
	}

	/// <summary>
	/// For each main room, requests a cube of scale 1 on every tile, then larger markers on the
	/// centre, rightmost, topmost and bottommost tiles.
	/// </summary>
	private void DebugViewRooms(List<MapRoom> rooms)
	{
		for (int i = 0; i < rooms.Count; i++)
		{
			MapRoom room = rooms[i];
			if (room.isMainRoom)
			{
				for (int t = 0; t < room.tiles.Count; t++)
				{
					DebugCreateCubeAtTilePos(room.tiles[t].tileX, room.tiles[t].tileY, 1);
				}
				DebugCreateCubeAtTilePos(room.CenterX, room.CenterY, 7);
				DebugCreateCubeAtTilePos(room.RightMostTile.tileX, room.RightMostTile.tileY, 3);
				DebugCreateCubeAtTilePos(room.TopMostTile.tileX, room.TopMostTile.tileY, 5);
				DebugCreateCubeAtTilePos(room.BottomMostTile.tileX, room.BottomMostTile.tileY, 3);
			}
		}
	}

	private void DebugCreateCubeAtTilePos(int tileX, int tileY, float scale)
	{
	}

	public override bool ShouldSpawnEnemyTowers()
	{
		return true;
	}

	public override Vector3 GetPirateBasePos()
	{
		return pirateSpawnPos;
	}

	public override Vector3 GetBarbarianBasePos()
	{
		return barbarianSpawnPos;
	}

	public override Vector3 GetGangFightPos()
	{
		return Vector3.zero;
	}

	public override bool ShouldGetSpawnPositionsFromLevel()
	{
		return true;
	}

	public override bool ShouldSpawnEnemiesAtNight()
	{
		return false;
	}

	public override bool ShouldShowBuildButton()
	{
		return false;
	}

	public override bool AreAllUnitsUnlockedByDefault()
	{
		return true;
	}

	public override bool HasLimitedPopulationSpace()
	{
		return false;
	}

	public override bool ShouldShowScore()
	{
		return true;
	}

	public override bool ShouldShowDays()
	{
		return false;
	}

	public override bool IsWinnableGameMode()
	{
		return true;
	}

	public override bool CanTrainVillagers()
	{
		return true;
	}

	public override bool CanReviveFailedGame()
	{
		return true;
	}

	/// <summary>
	/// Clears enemies within 20 units of the start room, respawns the hero, then sends the hero HUD
	/// select click event.
	/// </summary>
	public override void ReviveGame()
	{
		KillEnemiesInRadius(GetVillageBasePos(Context.Me.PlayerContextManager.LocalPlayerTeamId), 20f);

		// Respawn the player at the center
		Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.ForceRespawn();

		Context.Me.EventManager.SendEvent(EventId.UIHeroHUDSelectButtonClicked);
	}

	public override GameLevelType GetGameLevelType()
	{
		return GameLevelType.GeneratedRuntime;
	}

	/// <summary>
	/// Kept in a field so that GetLevelInfo and Save return the same seed until it is generated
	/// again.
	/// </summary>
	public override void GenerateLevelInfo()
	{
		int mapSize = 80;

		levelInfo = new LevelInfo(mapSize, mapSize, Random.Range(int.MinValue + 1, int.MaxValue-1), 50, 3);
		isLevelInfoGenerated = true;
	}

	public override LevelInfo GetLevelInfo()
	{
		return levelInfo;
	}

	public override void GenerateCustomRooms(MapGenerator mapGenerator)
	{
		// Pick two points that are 180 degrees (on a normalized scale) opposite of each other
		int numEnemyPositions = 15;

		if (!Context.Me.GameplayManager.IsSavedGame)
		{
			// Angles stay in degrees until multiplied by 0.017453292, the degrees-to-radians
			// factor. Exit and start sit 180 degrees apart, with pirate and barbarian at minus and
			// plus 90, all on a circle of radius 0.3 around the map centre. For baseRads 0: exit
			// (0.2, 0.5), start (0.8, 0.5), pirate (0.5, 0.8), barbarian (0.5, 0.2).
			float baseRads = Random.Range(0f, 180f);
			float otherSpawnRads = 180f + baseRads;

			float pirateRads = 0.017453292f * (baseRads - 90f);
			float barbarianRads = 0.017453292f * (baseRads + 90f);

			float rads = baseRads * 0.017453292f;
			float otherSpawnRadians = otherSpawnRads * 0.017453292f;

			const float spawnRadiusPercent = 0.3f;
			exitNormalizedPos = new Vector2(0.5f - Mathf.Cos(rads) * spawnRadiusPercent, 0.5f - Mathf.Sin(rads) * spawnRadiusPercent);
			spawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(otherSpawnRadians) * spawnRadiusPercent, 0.5f - Mathf.Sin(otherSpawnRadians) * spawnRadiusPercent);

			pirateSpawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(pirateRads) * spawnRadiusPercent, 0.5f - Mathf.Sin(pirateRads) * spawnRadiusPercent);
			barbarianSpawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(barbarianRads) * spawnRadiusPercent, 0.5f - Mathf.Sin(barbarianRads) * spawnRadiusPercent);
			generalNormalizedSpawnPosList = new List<Vector2>(numEnemyPositions);
			generalRoomSizeList = new List<int>(numEnemyPositions);
			for (int i = 0; i < numEnemyPositions; i++)
			{
				// Integer Random.Range excludes its maximum, so radii are 3, 4 or 5; centres are
				// kept at least 0.1 from each edge in normalized terms.
				int roomRadius = Random.Range(3, 6);
				generalRoomSizeList.Add(roomRadius);
				generalNormalizedSpawnPosList.Add(new Vector2(Random.Range(0.1f, 0.9f), Random.Range(0.1f, 0.9f)));
			}
		}

		// Also runs for saved games, using the normalized positions restored by Load, so the same
		// rooms are carved again.
		initialSpawnPos = mapGenerator.CreateCircleRoom(spawnNormalizedPos.x, spawnNormalizedPos.y, 8, out initialSpawnCoord);
		isInitialSpawnPosSet = true;

		exitSpawnPos = mapGenerator.CreateCircleRoom(exitNormalizedPos.x, exitNormalizedPos.y, 8, out exitSpawnCoord);
		// Records the grid coordinates of the start and exit rooms only.
		roomCoords = new List<Coord>(){initialSpawnCoord, exitSpawnCoord};
		pirateSpawnPos = mapGenerator.CreateCircleRoom(pirateSpawnNormalizedPos.x, pirateSpawnNormalizedPos.y, 5);
		barbarianSpawnPos = mapGenerator.CreateCircleRoom(barbarianSpawnNormalizedPos.x, barbarianSpawnNormalizedPos.y, 5);

		mapGenerator.CreateCircleRoom(0.5f, 0.5f, 4);
		generalSpawnPosList = new List<Vector3>(numEnemyPositions);
		for (int i = 0; i < numEnemyPositions; i++)
		{
			Vector2 normalizedPos = generalNormalizedSpawnPosList[i];
			Vector3 pos = mapGenerator.CreateCircleRoom(normalizedPos.x, normalizedPos.y, generalRoomSizeList[i]);
			generalSpawnPosList.Add(pos);
		}
	}

	/// <summary>
	/// Picks a point within 3 units of the hero while it is valid; otherwise it falls back to the
	/// village base.
	/// </summary>
	public override Vector3 GetUnitSpawnPos(TeamID teamId)
	{
		if (EntityUtils.IsValid(Context.Me.PlayerContextManager.GetPlayer(teamId).PlayerManager.Player))
		{
			return Utils.RandomizePosition(Context.Me.PlayerContextManager.GetPlayer(teamId).PlayerManager.Player.Position, 3);
		}
		else
		{
			return GetVillageBasePos(teamId);
		}
	}

	/// <summary>
	/// The enemy village sits in the exit room, while the local team and every other team share the
	/// start room.
	/// </summary>
	public override Vector3 GetVillageBasePos(TeamID teamId)
	{
		Vector3 pos;

		if (teamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
		{
			pos = initialSpawnPos;
		}
		else if (teamId == TeamID.Enemy)
		{
			pos = exitSpawnPos;
		}
		else
		{
			pos = initialSpawnPos;
		}
		
		return pos;
	}

	/// <summary>
	/// Enemy building sites use a 2-wide grid; every other team keeps the base size of 3.
	/// </summary>
	public override int GetMaxBuildingSiteRowColSize(TeamID teamId)
	{
		if (teamId == TeamID.Enemy)
		{
			return 2;
		}
		else
		{
			return base.GetMaxBuildingSiteRowColSize(teamId);
		}
	}

	/// <summary>
	/// Every resource type starts at 70.
	/// </summary>
	public override int GetResourceInitial(ResourceType resourceType)
	{
		return 70;
	}

	// Debug
	void OnDrawGizmos()
	{
	}

	/// <summary>
	/// Reads in exactly the order Save writes; any change to one must be mirrored in the other, or
	/// every later value is read from the wrong place.
	/// </summary>
	public override void Load(ES2Reader reader)
	{
		isLevelInfoGenerated = reader.Read<bool>();
		if (isLevelInfoGenerated)
		{
			levelInfo.Load(reader);
		}
		else
		{
			// With no saved level info, a new one with a fresh seed is generated, so the map
			// differs from the saved one.
			Debug.LogErrorFormat("Error: Couldn't find saved level info!");
			GenerateLevelInfo();
		}

		isInitialSpawnPosSet = reader.Read<bool>();
		// When the flag is false, initialSpawnPos keeps its current value until
		// GenerateCustomRooms sets it.
		if (isInitialSpawnPosSet)
		{
			initialSpawnPos = reader.Read<Vector3>();
		}

		spawnNormalizedPos = reader.Read<Vector2>();
		exitNormalizedPos = reader.Read<Vector2>();
		pirateSpawnNormalizedPos = reader.Read<Vector2>();
		barbarianSpawnNormalizedPos = reader.Read<Vector2>();

		// Each entry is a room radius followed by its normalized position.
		int normalizedSpawnPosListCount = reader.Read<int>();

		generalRoomSizeList = new List<int>(normalizedSpawnPosListCount);
		generalNormalizedSpawnPosList = new List<Vector2>(normalizedSpawnPosListCount);
		for (int i = 0; i < normalizedSpawnPosListCount; i++)
		{
			generalRoomSizeList.Add(reader.Read<int>());
			Vector2 normalizedSpawnPos = reader.Read<Vector2>();
			generalNormalizedSpawnPosList.Add(normalizedSpawnPos);
		}
	}

	public override void Save(ES2Writer writer)
	{
		writer.Write(isLevelInfoGenerated);
		if (isLevelInfoGenerated)
		{
			levelInfo.Save(writer);
		}

		writer.Write(isInitialSpawnPosSet);
		if (isInitialSpawnPosSet)
		{
			writer.Write(initialSpawnPos);
		}

		writer.Write(spawnNormalizedPos);
		writer.Write(exitNormalizedPos);
		writer.Write(pirateSpawnNormalizedPos);
		writer.Write(barbarianSpawnNormalizedPos);

		// The room size list is indexed with the same count, relying on both lists being built
		// together.
		int normalizedSpawnPosListCount = generalNormalizedSpawnPosList.Count;

		writer.Write(normalizedSpawnPosListCount);		
		for (int i = 0; i < normalizedSpawnPosListCount; i++)
		{
			writer.Write(generalRoomSizeList[i]);
			Vector2 normalizedSpawnPos = generalNormalizedSpawnPosList[i];
			writer.Write(normalizedSpawnPos);
		}
	}
}

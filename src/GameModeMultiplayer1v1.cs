/*
 * Configures a networked one-on-one match. When initialized it deletes the local save and turns
 * off Photon offline mode, and on level load it builds the local player's village. A town center
 * loss or an opponent disconnect ends the game as a loss or win. The map comes from a shared seed:
 * GenerateLevelInfo sizes a 60x60 level with it, and GenerateCustomRooms reseeds Unity's generator
 * so each client carves the same rooms in the same order. The two village bases are the spawn room
 * and the exit room. Most other overrides switch off single-player features such as mobs, enemy
 * towers, night spawns and score.
 */
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class GameModeMultiplayer1v1 : GameModeObject
{
    /// <summary>
    /// Set only when the opponent leaves during a started game; reported through
    /// DidMultiplayerOpponentDisconnect.
    /// </summary>
    private bool didOpponentDisconnect;
    private LevelInfo levelInfo;
    private bool isLevelInfoGenerated;
    
    // Map Generation Spawn points.
    private bool isInitialSpawnPosSet;
    /// <summary>
    /// Village base for TeamID.Friendly and for any team without its own case.
    /// </summary>
    private Vector3 initialSpawnPos;
    private Coord initialSpawnCoord;
    private Coord exitSpawnCoord;
    /// <summary>
    /// Village base for TeamID.Friendly2.
    /// </summary>
    private Vector3 exitSpawnPos; // multiplayer level exit position.
    /// <summary>
    /// Normalized 0–1 map positions, computed in GenerateCustomRooms only when the game is not a
    /// saved game.
    /// </summary>
    private Vector2 exitNormalizedPos = Vector2.zero;
    private Vector2 spawnNormalizedPos = Vector2.zero;
    private Vector2 pirateSpawnNormalizedPos = Vector2.zero;
    private Vector2 barbarianSpawnNormalizedPos = Vector2.zero;
    private Vector3 pirateSpawnPos = Vector3.zero;
    private Vector3 barbarianSpawnPos = Vector3.zero;
    /// <summary>
    /// Parallel to generalRoomSizeList: entry i of each describes the same general room.
    /// </summary>
    private List<Vector2> generalNormalizedSpawnPosList;
    private List<int> generalRoomSizeList;
    private List<Vector3> generalSpawnPosList;

    public GameModeMultiplayer1v1()
        : base(GameMode.Multiplayer1v1)
    {
    }

    /// <summary>
    /// Resets only the disconnect flag and does not call the base Initialize.
    /// </summary>
    public override void Initialize()
    {
        didOpponentDisconnect = false;
    }

    protected override void OnInitialized()
    {
        // Deleted before base initialization, so no local save from an earlier game remains during
        // the match.
        Context.Me.SaveGameManager.DeleteSaveFile();
        PhotonNetwork.offlineMode = false;

        base.OnInitialized();
    }

    public override void Destroy()
    {
        // Leaves the multiplayer session before the base teardown.
        MultiplayerManager.Instance.Disconnect();

        base.Destroy();
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.LevelLoaded);
        ObserveEvent(EventId.EntityReachedAdventureExit);
        ObserveEvent(EventId.SpawnedRandomEnemyOnMap);
        ObserveEvent(EventId.MultiplayerOpponentDisconnected); // 1V1
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.LevelLoaded:
                // Each client builds only its own team's village.
                CreateVillage(Context.Me.PlayerContextManager.LocalPlayerTeamId, false);
                break;
            case EventId.SpawnedRandomEnemyOnMap:
                // Enemies spawned on the map are switched to the default wandering stance.
                if (args.Entity != null && 
                    args.Entity.TeamId == TeamID.Enemy)
                {
                    var stanceChangeEvent = Context.Me.CookieManager.StanceChangeEvent;
                    stanceChangeEvent.SetParams(StanceType.DefaultWander, args.Entity);
                    Context.Me.EventManager.SendEvent(EventId.StanceChangeRequested, stanceChangeEvent);
                }
                break;
            case EventId.MultiplayerOpponentDisconnected:
                // If the player is still inside the level and the game is still going on when the opponent disconnects, end the game.
                if (Context.Me.GameplayManager.HasGameStarted())
                {
                    // Set before ending the game so the result can be told apart from a town
                    // center win.
                    didOpponentDisconnect = true;
                    HandleGameEnd(won: true);
                }
                break;
        }
    }

    public override bool ShouldUseAIManager()
    {
        return false;
    }

    public override string GetAIBehaviourName()
    {
        return "BehaviourTree_AIManager_Adventure";
    }

    /// <summary>
    /// Creates the team's starting buildings, then two villagers at the base returned by
    /// GetVillageBasePos.
    /// </summary>
    private void CreateVillage(TeamID teamId, bool showSites)
    {
        Context.Me.PlayerContextManager.GetPlayer(teamId).BuildingManager.CreateGameStartBuildings();

        Vector3 basePos = GetVillageBasePos(teamId);

        Context.Me.SpawnManager.SpawnCharacter("charVillager", basePos, teamId);
        Context.Me.SpawnManager.SpawnCharacter("charVillager", basePos, teamId);
    }

    public override void HandleEntityDeath(Entity entity)
    {
        // The local team losing its town center is a loss, and the opposing team losing its town
        // center is a win.
        if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, Context.Me.PlayerContextManager.LocalPlayerTeamId))
        {
            HandleGameEnd(won: false);
        }
        else if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, Context.Me.PlayerContextManager.LocalPlayerEnemyTeamId))
        {
            HandleGameEnd(won: true);
        }
    }

    private void HandleGameEnd(bool won) 
    {
        EndGame(won);
    }

    public override bool HasMultipleVillages()
    {
        return true;
    }

    public override bool IsMultiplayerMode()
    {
        return true;
    }

    public override bool DidMultiplayerOpponentDisconnect()
    {
        return didOpponentDisconnect;
    }

    public override bool ShouldMoveOnToNextLevel()
    {
        return false;
    }

    public override void HandleGameOver()
    {
    }

    public override bool ShouldSpawnMob()
    {
        return false;
    }

    public override void HandleNewGameStarted()
    {
    }

    private void DebugSpawnEnemy(int tileX, int tileY, float chanceForBoss)
    {
    }

    /// <summary>
    /// Marks every tile of each main room at scale 1, its center at 7, and its right, top and
    /// bottom tiles at 3, 5 and 3.
    /// </summary>
    private void DebugViewRooms(List<MapRoom> rooms) 
    {
        for (int i = 0; i < rooms.Count; i++)
        {
            MapRoom room = rooms[i];
            if (room.isMainRoom)
            {
                for (int j = 0; j < room.tiles.Count; j++)
                {
                    DebugCreateCubeAtTilePos(room.tiles[j].tileX, room.tiles[j].tileY, 1.0f);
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
        return false;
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

    public override bool ShouldSpawnEnemiesOnTheMap()
    {
        return false;
    }

    public override bool ShouldSpawnEnemiesAtNight()
    {
        return false;
    }

    public override bool ShouldShowBuildingSites(TeamID teamId)
    {
        // Building sites appear only for the local player's team.
        return teamId == Context.Me.PlayerContextManager.LocalPlayerTeamId;
    }

    public override bool HasLimitedPopulationSpace()
    {
        return true;
    }

    public override bool ShouldShowScore()
    {
        return false;
    }

    public override bool ShouldShowDays()
    {
        return true;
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
        return false;
    }

    public override GameLevelType GetGameLevelType()
    {
        return GameLevelType.GeneratedRuntime;
    }

    public override void GenerateLevelInfo()
    {
        // Seed is currently set randomly in the lobby.
        int dungeonSize = 60; // Generate a small map.
        // A 60x60 level using the lobby's shared seed, so each client builds the same base map.
        levelInfo = new LevelInfo(dungeonSize, dungeonSize, MultiplayerManager.Instance.randomSeed, 50, 3);
        isLevelInfoGenerated = true;
    }

    public override LevelInfo GetLevelInfo()
    {
        return levelInfo;
    }

    /// <summary>
    /// Every client must make the same Random calls in the same order after the reseed, or their
    /// maps diverge. Exit and friendly spawn sit at opposite ends of a circle of radius 0.3 around
    /// the map center, with pirate and barbarian rooms a quarter-turn to each side. With degOffset
    /// 0 they land at (0.2,0.5), (0.8,0.5), (0.5,0.8) and (0.5,0.2).
    /// </summary>
    public override void GenerateCustomRooms(MapGenerator mapGenerator)
    {
        // All players must generate the same custom rooms.
        int numSpawnPoints = 15;
        if (!Context.Me.GameplayManager.IsSavedGame) {
            // Reseeding the global generator also fixes later Random results on this client.
            UnityEngine.Random.InitState(MultiplayerManager.Instance.randomSeed);
            float degOffset = UnityEngine.Random.Range(0f, 180f);
            float degFriendlySpawn = 180f + degOffset;
            float spawnDistFromCenter = 0.3f;
            float degPirateSpawn = (degOffset - 90f) * Mathf.Deg2Rad; //90 degrees offset (1/4 of the circle)
            float degBarbarianSpawn = (degOffset + 90f) * Mathf.Deg2Rad; //90 degrees offset (1/4 of the circle)
            float degOffsetRad = degOffset * Mathf.Deg2Rad;
            float degFriendlySpawnRad = degFriendlySpawn * Mathf.Deg2Rad;
            exitNormalizedPos = new Vector2(0.5f - Mathf.Cos(degOffsetRad) * spawnDistFromCenter, 0.5f - Mathf.Sin(degOffsetRad) * spawnDistFromCenter);
            spawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(degFriendlySpawnRad) * spawnDistFromCenter, 0.5f - Mathf.Sin(degFriendlySpawnRad) * spawnDistFromCenter);
            pirateSpawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(degPirateSpawn) * spawnDistFromCenter, 0.5f - Mathf.Sin(degPirateSpawn) * spawnDistFromCenter);
            barbarianSpawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(degBarbarianSpawn) * spawnDistFromCenter, 0.5f - Mathf.Sin(degBarbarianSpawn) * spawnDistFromCenter);
            generalNormalizedSpawnPosList = new List<Vector2>(numSpawnPoints);
            generalRoomSizeList = new List<int>(numSpawnPoints);
            for (int i = 0; i < numSpawnPoints; i++)
            {
                // Choose the general Spawn Room size.
                int roomSize = Random.Range(3, 6);
                generalRoomSizeList.Add(roomSize); // 3 - 5.
                generalNormalizedSpawnPosList.Add(new Vector2(Random.Range(0.1f, 0.9f), Random.Range(0.1f, 0.9f))); // Normalized positions, avoiding the map edges.
            }
        }

        //Initial Level Spawn.
        initialSpawnPos = mapGenerator.CreateCircleRoom(spawnNormalizedPos.x, spawnNormalizedPos.y, 8, out initialSpawnCoord);
        isInitialSpawnPosSet = true;

        // Spawn and exit rooms both have radius 8, and their coordinates are stored in the base
        // roomCoords list.
        exitSpawnPos = mapGenerator.CreateCircleRoom(exitNormalizedPos.x, exitNormalizedPos.y, 8, out exitSpawnCoord);
        roomCoords = new List<Coord>() { initialSpawnCoord, exitSpawnCoord };

        // Pirate and barbarian rooms have radius 5; their centers become the pirate and barbarian
        // base positions.
        pirateSpawnPos = mapGenerator.CreateCircleRoom(pirateSpawnNormalizedPos.x, pirateSpawnNormalizedPos.y, 5);
        barbarianSpawnPos = mapGenerator.CreateCircleRoom(barbarianSpawnNormalizedPos.x, barbarianSpawnNormalizedPos.y, 5);

        // A radius-4 room at the exact center; its position is not kept.
        mapGenerator.CreateCircleRoom(0.5f, 0.5f, 4); //middle spawn.
        
        generalSpawnPosList = new List<Vector3>(numSpawnPoints);
        // Carves the general rooms from the precomputed positions and sizes, keeping their world
        // positions in the same order.
        for (int i = 0; i < numSpawnPoints; i++)
        {
            Vector2 normalizedRoomPos = generalNormalizedSpawnPosList[i];
            Vector3 generalSpawnPos = mapGenerator.CreateCircleRoom(normalizedRoomPos.x, normalizedRoomPos.y, generalRoomSizeList[i]);
            generalSpawnPosList.Add(generalSpawnPos);
        }
    }

    public override Vector3 GetUnitSpawnPos(TeamID teamId)
    {
        // If the team's player character is valid, units spawn within 3 units of it; otherwise
        // they spawn at the team's village base.
        if (EntityUtils.IsValid(Context.Me.PlayerContextManager.GetPlayer(teamId).PlayerManager.Player))
        {
            return Utils.RandomizePosition(Context.Me.PlayerContextManager.GetPlayer(teamId).PlayerManager.Player.Position, 3f);
        }

        return GetVillageBasePos(teamId);
    }

    public override Vector3 GetVillageBasePos(TeamID teamId) 
    {
        switch (teamId)
        {
            case TeamID.Friendly:
                return initialSpawnPos;
            case TeamID.Friendly2:
                return exitSpawnPos;
        }
        // Teams other than the two players also get the initial spawn room.
        return initialSpawnPos;
    }

    public override int GetMaxBuildingSiteRowColSize(TeamID teamId)
    {
        // The enemy team gets 2-wide building sites on level 0 and 3 afterwards; every other team
        // gets 3.
        if (teamId == TeamID.Enemy)
        {
            if (Context.Me.GameplayManager.GetLevelNumber() == 0)
            {
                return 2;
            }
            return 3;
        }

        return 3;
    }

    public override int GetResourceInitial(ResourceType resourceType)
    {
        // Every resource type starts at 70.
        return 70;
    }

    /// <summary>
    /// Nothing of this mode's state is stored or restored.
    /// </summary>
    public override void Load(ES2Reader reader)
    {
    }

    public override void Save(ES2Writer writer)
    {
    }
}

/*
 * Runs the campaign game mode on a runtime-generated 50 by 50 map whose LevelInfo always uses seed
 * 1. GenerateCustomRooms carves a spawn room, an exit room for the enemy base and 15 prop rooms.
 * Their normalized positions are random on a new game and restored by Load on a saved one. The
 * LevelLoaded handler fills the prop rooms with chests or capturable fires. Unlike the adventure
 * mode, the handlers create no villages, no pirate or barbarian rooms are carved, and a town
 * center death ends the game without any next-level flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameModeCampaign : GameModeObject {
    /// <summary>
    /// isLevelInfoGenerated tells Save whether levelInfo has data to write, and tells Load whether
    /// to read it.
    /// </summary>
    LevelInfo levelInfo;
    bool isLevelInfoGenerated = false;

    /// <summary>
    /// Only initialSpawnPos is saved, guarded by this flag. exitSpawnPos returns when
    /// GenerateCustomRooms carves the exit room again.
    /// </summary>
    bool isInitialSpawnPosSet = false;
    Vector3 initialSpawnPos;
    Vector3 exitSpawnPos;
    /// <summary>
    /// Parallel lists: entry i of the size list is the radius of the prop room centered at entry i
    /// of the normalized list.
    /// </summary>
    List<Vector2> generalNormalizedSpawnPosList;
    List<int> generalRoomSizeList;

    /// <summary>
    /// World positions of the prop rooms, filled by GenerateCustomRooms and read by the LevelLoaded
    /// handler.
    /// </summary>
    List<Vector3> generalSpawnPosList;

    /// <summary>
    /// Pirate and barbarian normalized positions are computed and saved, but no room is carved from
    /// them.
    /// </summary>
    Vector2 exitNormalizedPos = Vector2.zero;
    Vector2 spawnNormalizedPos = Vector2.zero;
    Vector2 pirateSpawnNormalizedPos = Vector2.zero;
    Vector2 barbarianSpawnNormalizedPos = Vector2.zero;

    /// <summary>
    /// Not assigned after their initializers, so GetPirateBasePos and GetBarbarianBasePos return
    /// Vector3.zero.
    /// </summary>
    Vector3 pirateSpawnPos = Vector3.zero;
    Vector3 barbarianSpawnPos = Vector3.zero;

    public GameModeCampaign()
        : base(GameMode.Campaign) {
    }

    public override void Initialize() {
    }

    /// <summary>
    /// After the base update, passes each frame's time on to resource accumulation as an event.
    /// </summary>
    public override void DoUpdate(float dt) {
        base.DoUpdate(dt);

        Context.Me.EventManager.SendEventFloat(EventId.ResourceAccumulationDoUpdate, dt);
    }

    public override void RegisterEvents() {
        ObserveEvent(EventId.LevelLoaded);
        ObserveEvent(EventId.EntityReachedAdventureExit);
        ObserveEvent(EventId.SpawnedRandomEnemyOnMap);
    }

    public override void OnEvent(EventId eventId, GameEvent args) {
        switch (eventId) {
            case EventId.LevelLoaded:
                // A saved game gets no new props here; only a new game spawns them.
                if (Context.Me.GameplayManager.IsSavedGame) {
                    break;
                }

                // spawn chests (and other props) in the general locations:
                for (int i = 0; i < generalSpawnPosList.Count; ++i) {
                    Vector3 spawnPos = generalSpawnPosList[i];

                    // Each prop room gets one enemy-team building: a capturable fire with about a
                    // 20% chance, otherwise a chest.
                    if (UnityEngine.Random.value < 0.2f) {
                        Context.Me.SpawnManager.SpawnBuilding("bldCapturableFire", spawnPos, TeamID.Enemy);
                    } else {
                        Context.Me.SpawnManager.SpawnBuilding("itemChest", spawnPos, TeamID.Enemy);
                    }
                }
                break;
            case EventId.SpawnedRandomEnemyOnMap:
                // An enemy-team entity spawned at random gets the DefaultWander stance through the
                // StanceChangeEvent from CookieManager. Entities of other teams, or a null entity,
                // are skipped.
                if (args.Entity != null && args.Entity.TeamId == TeamID.Enemy) {
                    StanceChangeEvent evt = Context.Me.CookieManager.StanceChangeEvent;
                    evt.SetParams(StanceType.DefaultWander, args.Entity);
                    Context.Me.EventManager.SendEvent(EventId.StanceChangeRequested, evt);
                }
                break;
        }
    }

    public override bool ShouldUseAIManager() {
        return true;
    }

    public override string GetAIBehaviourName() {
        return "BehaviourTree_AIManager_Adventure_MiniVillage";
    }

    /// <summary>
    /// Creates the team's start buildings and spawns two villagers at the base position from
    /// GetVillageBasePos.
    /// </summary>
    void CreateVillage(TeamID teamId, bool showSites) {
        Context.Me.PlayerContextManager.GetPlayer(teamId).BuildingManager.CreateGameStartBuildings();

        Vector3 basePos = GetVillageBasePos(teamId);

        Context.Me.SpawnManager.SpawnCharacter("charVillager", basePos, teamId);
        Context.Me.SpawnManager.SpawnCharacter("charVillager", basePos, teamId);
    }

    /// <summary>
    /// The local town center's death loses the game and the enemy's wins it; no next-level flag is
    /// set.
    /// </summary>
    public override void HandleEntityDeath(Entity entity) {
        if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, Context.Me.PlayerContextManager.LocalPlayerTeamId)) {
            this.EndGame(false);
        }
        else if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, TeamID.Enemy)) {
            this.EndGame(true);
        }
    }

    public override bool HasMultipleVillages() {
        return true;
    }

    public override void HandleGameOver() {
    }

    /// <summary>
    /// No mob spawning, unlike the adventure mode.
    /// </summary>
    public override bool ShouldSpawnMob() {
        return false;
    }

    public override void HandleNewGameStarted() {
    }

    private void DebugSpawnEnemy(int tileX, int tileY, float chanceForBoss) {
    }

    /// <summary>
    /// Marks only main rooms. Tiles get scale 1, the center scale 7, the right and bottom extremes
    /// scale 3 and the top extreme scale 5.
    /// </summary>
    private void DebugViewRooms(List<MapRoom> rooms) {
        for (int i = 0; i < rooms.Count; ++i) {
            MapRoom room = rooms[i];
            if (room.isMainRoom) {
                // a) all MAIN tiles
                for (int k = 0; k < room.tiles.Count; ++k) {
                    DebugCreateCubeAtTilePos(room.tiles[k].tileX, room.tiles[k].tileY, 1);
                }

                // b) center
                DebugCreateCubeAtTilePos(room.CenterX, room.CenterY, 7);

                // c) right, top and bottom extremes
                DebugCreateCubeAtTilePos(room.RightMostTile.tileX, room.RightMostTile.tileY, 3f);
                DebugCreateCubeAtTilePos(room.TopMostTile.tileX, room.TopMostTile.tileY, 5f);
                DebugCreateCubeAtTilePos(room.BottomMostTile.tileX, room.BottomMostTile.tileY, 3f);
            }
        }
    }

    private void DebugCreateCubeAtTilePos(int tileX, int tileY, float scale) {
    }

    public override bool ShouldSpawnEnemyTowers() {
        return true;
    }

    public override Vector3 GetPirateBasePos() {
        return pirateSpawnPos;
    }

    public override Vector3 GetBarbarianBasePos() {
        return barbarianSpawnPos;
    }

    public override Vector3 GetGangFightPos() {
        return Vector3.zero;
    }

    public override bool ShouldGetSpawnPositionsFromLevel() {
        return true;
    }

    public override bool ShouldSpawnEnemiesAtNight() {
        return true;
    }

    public override bool HasLimitedPopulationSpace() {
        return true;
    }

    public override bool ShouldShowScore() {
        return false;
    }

    public override bool ShouldShowDays() {
        return true;
    }

    public override bool IsWinnableGameMode() {
        return true;
    }

    public override bool CanTrainVillagers() {
        return true;
    }

    public override bool CanReviveFailedGame() {
        return true;
    }

    public override GameLevelType GetGameLevelType() {
        return GameLevelType.GeneratedRuntime;
    }

    /// <summary>
    /// Every call builds the same 50 by 50 LevelInfo: seed 1, 53 percent fill and 2 room tries.
    /// </summary>
    public override void GenerateLevelInfo() {
        int size = 50;
        int maxRows = size;
        int maxCols = size;
        int seed = 1;
        int fillPercent = 53;
        int numRoomTries = 2;

        levelInfo = new LevelInfo(maxRows, maxCols, seed, fillPercent, numRoomTries);
        isLevelInfoGenerated = true;
    }

    public override LevelInfo GetLevelInfo() {
        return levelInfo;
    }

    public override void GenerateCustomRooms(MapGenerator mapGenerator) {
        int numGeneralSpawnPositions = 15;

        // A new game picks random positions. A saved game keeps the values Load restored, so the
        // rooms are carved in the same places.
        if (!Context.Me.GameplayManager.IsSavedGame) {
            // Generate random values for positions for next level spawn, unit spawn and base spawn, while forcing it to guarantee a diagonal line:
            float angle = Random.Range(0, 180f);
            // Exit and spawn are 180 degrees apart on a circle of radius 0.3 around the center.
            // For angle 0: exit (0.2, 0.5) and spawn (0.8, 0.5).
            float angle2 = angle + 180;
            float angle3 = angle - 90f;
            float angle4 = angle + 90f;

            float spawnRadians = angle * Mathf.Deg2Rad;
            float spawn2Radians = angle2 * Mathf.Deg2Rad;
            float pirateSpawnRadians = angle3 * Mathf.Deg2Rad;
            float barbarianSpawnRadians = angle4 * Mathf.Deg2Rad;

            float radius = 0.3f;
            this.exitNormalizedPos = new Vector2(0.5f - Mathf.Cos(spawnRadians) * radius, 0.5f - Mathf.Sin(spawnRadians) * radius);
            this.spawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(spawn2Radians) * radius, 0.5f - Mathf.Sin(spawn2Radians) * radius);
            this.pirateSpawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(pirateSpawnRadians) * radius, 0.5f - Mathf.Sin(pirateSpawnRadians) * radius);
            this.barbarianSpawnNormalizedPos = new Vector2(0.5f - Mathf.Cos(barbarianSpawnRadians) * radius, 0.5f - Mathf.Sin(barbarianSpawnRadians) * radius);

            // Spawn in some chests and crates where they haven't already been spawned :D
            generalNormalizedSpawnPosList = new List<Vector2>(numGeneralSpawnPositions);
            generalRoomSizeList = new List<int>(numGeneralSpawnPositions);
            for (int i = 0; i < numGeneralSpawnPositions; ++i) {
                // Integer Random.Range excludes its maximum, so each radius is 3, 4 or 5. Centers
                // lie between 0.1 and 0.9 on each axis.
                int roomRadius = Random.Range(3, 6);
                generalRoomSizeList.Add(roomRadius);
                generalNormalizedSpawnPosList.Add(new Vector2(Random.Range(0.1f, 0.9f), Random.Range(0.1f, 0.9f)));
            }
        }

        // The spawn room has radius 6 and the exit room radius 5. Neither reports a Coord, so this
        // mode stores no room coords here.
        initialSpawnPos = mapGenerator.CreateCircleRoom(spawnNormalizedPos.x, spawnNormalizedPos.y, 6);
        isInitialSpawnPosSet = true;

        exitSpawnPos = mapGenerator.CreateCircleRoom(exitNormalizedPos.x, exitNormalizedPos.y, 5);

        generalSpawnPosList = new List<Vector3>(numGeneralSpawnPositions);
        // Reads entry i of both parallel lists for each of 15 rooms, so each list needs at least
        // 15 entries.
        for (int i = 0; i < numGeneralSpawnPositions; ++i) {
            Vector2 normalizedPos = generalNormalizedSpawnPosList[i];
            generalSpawnPosList.Add(mapGenerator.CreateCircleRoom(normalizedPos.x, normalizedPos.y, generalRoomSizeList[i]));
        }
    }

    /// <summary>
    /// Places units within 3 units of the team's valid player entity; otherwise they go to the
    /// village base.
    /// </summary>
    public override Vector3 GetUnitSpawnPos(TeamID teamId) {
        PlayerContext player = Context.Me.PlayerContextManager.GetPlayer(teamId);
        if (EntityUtils.IsValid(player.PlayerManager.Player)) {
            return Utils.RandomizePosition(player.PlayerManager.Player.Position, 3f);
        }
        return this.GetVillageBasePos(teamId);
    }

    /// <summary>
    /// The local player maps to the spawn room and the enemy to the exit room; other teams fall
    /// back to the spawn room.
    /// </summary>
    public override Vector3 GetVillageBasePos(TeamID teamId) {
        if (teamId == Context.Me.PlayerContextManager.LocalPlayerTeamId) {
            return initialSpawnPos;
        } else if (teamId == TeamID.Enemy) {
            return exitSpawnPos;
        }

        return initialSpawnPos;
    }

    /// <summary>
    /// Enemy building sites are limited to 2 rows and columns on level number 0, and to 3 on later
    /// levels; every other team gets 3.
    /// </summary>
    public override int GetMaxBuildingSiteRowColSize(TeamID teamId) {
        if (teamId == TeamID.Enemy) {
            if (Context.Me.GameplayManager.GetLevelNumber() == 0) {
                return 2;
            }
            return 3;
        }

        return 3;
    }

    /// <summary>
    /// Every resource type starts at 70.
    /// </summary>
    public override int GetResourceInitial(ResourceType resourceType) {
        return 70;
    }

    /// <summary>
    /// Must match Save's order exactly: level-info flag and data, spawn flag and optional position,
    /// four normalized positions, then a count followed by (size, position) pairs. Missing level
    /// info is logged and regenerated.
    /// </summary>
    public override void Load(ES2Reader reader) {
        isLevelInfoGenerated = reader.Read<bool>();
        if (isLevelInfoGenerated) {
            levelInfo.Load(reader);
        } else {
            Debug.LogErrorFormat("Error: Couldn't find saved level info!");
            GenerateLevelInfo();
        }

        this.isInitialSpawnPosSet = reader.Read<bool>();

        if (isInitialSpawnPosSet) {
            this.initialSpawnPos = reader.Read<Vector3>();
        }

        this.spawnNormalizedPos = reader.Read<Vector2>();
        this.exitNormalizedPos = reader.Read<Vector2>();
        this.pirateSpawnNormalizedPos = reader.Read<Vector2>();
        this.barbarianSpawnNormalizedPos = reader.Read<Vector2>();

        int count = reader.Read<int>();

        this.generalRoomSizeList = new List<int>(count);
        this.generalNormalizedSpawnPosList = new List<Vector2>(count);
        for (int i = 0; i < count; ++i) {
            this.generalRoomSizeList.Add(reader.Read<int>());
            Vector2 normalizedPos = reader.Read<Vector2>();
            this.generalNormalizedSpawnPosList.Add(normalizedPos);
        }
    }

    /// <summary>
    /// The exit and prop world positions are not written; GenerateCustomRooms rebuilds them from
    /// the saved normalized values.
    /// </summary>
    public override void Save(ES2Writer writer) {
        writer.Write<bool>(isLevelInfoGenerated);
        if (isLevelInfoGenerated) {
            levelInfo.Save(writer);
        }

        writer.Write<bool>(this.isInitialSpawnPosSet);

        if (this.isInitialSpawnPosSet) {
            writer.Write<Vector3>(this.initialSpawnPos);
        }

        writer.Write<Vector2>(this.spawnNormalizedPos);
        writer.Write<Vector2>(this.exitNormalizedPos);
        writer.Write<Vector2>(this.pirateSpawnNormalizedPos);
        writer.Write<Vector2>(this.barbarianSpawnNormalizedPos);

        writer.Write<int>(this.generalNormalizedSpawnPosList.Count);
        for (int i = 0; i < this.generalNormalizedSpawnPosList.Count; ++i) {
            writer.Write<int>(this.generalRoomSizeList[i]);
            Vector2 normalizedPos = this.generalNormalizedSpawnPosList[i];
            writer.Write<Vector2>(normalizedPos);
        }
    }
}

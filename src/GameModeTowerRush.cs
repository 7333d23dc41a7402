/*
 * Runs a tower-rush mode on an 80 by 80 runtime-generated level. GenerateCustomRooms lays out a
 * central room and fifteen circle rooms of random size and position. Once the level has loaded, a
 * new game gets an enemy capturable fire or chest at each room. The random sizes and normalized
 * positions are written by Save and restored by Load, so a resumed game rebuilds the same rooms.
 * The game is won once all enemy towers are destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameModeTowerRush : GameModeObject
{
    private LevelInfo levelInfo;
    /// <summary>
    /// Set by GenerateLevelInfo or read back in Load; Save writes the level info only while it is
    /// true.
    /// </summary>
    private bool isLevelInfoGenerated;

    /// <summary>
    /// Room centres as fractions of the map, between 0.1 and 0.9 on each axis; index i pairs with
    /// generalRoomSizeList[i].
    /// </summary>
    private List<Vector2> generalNormalizedSpawnPosList;
    private List<int> generalRoomSizeList;
    /// <summary>
    /// World positions returned by CreateCircleRoom, rebuilt on every GenerateCustomRooms call and
    /// never saved; the LevelLoaded handler places one building at each.
    /// </summary>
    private List<Vector3> generalSpawnPosList;

    public GameModeTowerRush() : base(GameMode.TowerRush) { }

    public override void Initialize()
    {
    }

    public override void RegisterEvents()
    {
        base.RegisterEvents();
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.LevelLoaded);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        base.OnEvent(eventId, args);

        switch (eventId)
        {
            case EventId.LevelLoaded:
                // Saved games skip this. For a new game, GenerateCustomRooms must already have
                // filled generalSpawnPosList.
                if (!Context.Me.GameplayManager.IsSavedGame && eventId == EventId.LevelLoaded)
                {
                    for (int i = 0; i < generalSpawnPosList.Count; i++)
                    {
                        Vector3 spawnPos = generalSpawnPosList[i];

                        // Each position gets a fire when Random.value is below 0.2, so about 3 of
                        // the 15 rooms on average; the rest get chests.
                        if (Random.value < 0.2f) Context.Me.SpawnManager.SpawnBuilding("bldCapturableFire", spawnPos, TeamID.Enemy);
                        else Context.Me.SpawnManager.SpawnBuilding("itemChest", spawnPos, TeamID.Enemy);
                    }
                }
                break;
        }
    }

    public override bool ShouldSpawnEnemyTowers() => true;
    public override void OnAllEnemyTowersDestroyed()
    {
        EndGame(true);
    }

    public override void HandleDayStarted() { }
    public override void HandleNightStarted() { }
    public override void Destroy() => base.Destroy();

    public override bool ShouldSpawnEnemiesAtNight() => false;
    public override bool ShouldSpawnMob() => true;
    public override bool ShouldShowGoal() => true;
    public override void GenerateCustomRooms(MapGenerator mapGenerator)
    {
        int enemyTowerCount = 15;

        if (!Context.Me.GameplayManager.IsSavedGame)
        {
            generalNormalizedSpawnPosList = new List<Vector2>(enemyTowerCount);
            generalRoomSizeList = new List<int>(enemyTowerCount);

            for (int i = 0; i < enemyTowerCount; i++)
            {
                // The int overload of Random.Range excludes its maximum, so sizes are 3, 4 or 5.
                int roomSize = Random.Range(3, 6);
                generalRoomSizeList.Add(roomSize);

                generalNormalizedSpawnPosList.Add(new Vector2(Random.Range(0.1f, 0.9f), Random.Range(0.1f, 0.9f)));
            }
        }

        mapGenerator.CreateDefaultCircleRoomAtCenter();

        generalSpawnPosList = new List<Vector3>(enemyTowerCount);

        // Runs for new and saved games alike; with a save the lists come from Load, and indexing 0
        // to 14 needs at least 15 entries in each.
        for (int i = 0; i < enemyTowerCount; i++)
        {
            Vector2 normalizedPos = generalNormalizedSpawnPosList[i];
            Vector3 spawnPos = mapGenerator.CreateCircleRoom(normalizedPos.x, normalizedPos.y, generalRoomSizeList[i]);
            generalSpawnPosList.Add(spawnPos);
        }
    }
    public override GameLevelType GetGameLevelType() => GameLevelType.GeneratedRuntime;
    public override void GenerateLevelInfo()
    {
        int levelSize = 80;
        // Square 80 by 80 level; the third argument is a random int drawn from almost the full int
        // range.
        levelInfo = new LevelInfo(levelSize, levelSize, Random.Range(int.MinValue + 1, int.MaxValue - 1), 50, 3);
        isLevelInfoGenerated = true;
    }

    public override LevelInfo GetLevelInfo() => levelInfo;

    public override string GetGoalText() => LocalizationManager.Instance.GetString("hud_towersDestroyed") + ":";
    public override bool ShouldGetSpawnPositionsFromLevel() => true;


    public override void Load(ES2Reader reader)
    {
        isLevelInfoGenerated = reader.Read<bool>();
        // If no level info was saved, an error is logged and a fresh random level is generated
        // instead of reading one.
        if (isLevelInfoGenerated) levelInfo.Load(reader);
        else
        {
            Debug.LogErrorFormat("Error: Couldn't find saved level info!");
            GenerateLevelInfo();
        }

        int enemyTowerCount = reader.Read<int>();
        generalRoomSizeList = new List<int>(enemyTowerCount);
        generalNormalizedSpawnPosList = new List<Vector2>(enemyTowerCount);

        // Each entry is a room size followed by its normalized position, the same interleaved
        // order Save writes.
        for (int i = 0; i < enemyTowerCount; i++)
        {
            generalRoomSizeList.Add(reader.Read<int>());
            Vector2 normalizedPos = reader.Read<Vector2>();
            generalNormalizedSpawnPosList.Add(normalizedPos);
        }
    }

    public override void Save(ES2Writer writer)
    {
        writer.Write(isLevelInfoGenerated);
        if (isLevelInfoGenerated) levelInfo.Save(writer);

        writer.Write(generalNormalizedSpawnPosList.Count);

        for (int i = 0; i < generalNormalizedSpawnPosList.Count; i++)
        {
            writer.Write(generalRoomSizeList[i]);
            writer.Write(generalNormalizedSpawnPosList[i]);
        }
    }
}

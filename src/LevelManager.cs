/*
 * Builds the level a match is played on and sends LevelLoaded when it is ready. The game mode picks
 * the kind of level: the default square level of the scene, a level generated from the mode's own
 * LevelInfo (a new one for a new game, the loaded one for a saved game), or a level generated ahead
 * of time, which is the same map every game. For a generated level the mode then carves its rooms
 * through the MapGenerator, which also fixes its spawn positions; its key rooms (spawn and exit)
 * are joined by a passage, and the open regions become the rooms random spawns are picked from. A
 * single-player level is built on GameStarted, once it is known whether the game was loaded; a
 * saved game and a multiplayer match build it earlier through PreLoadLevel, and the GameStarted
 * that follows does not build it again. Initialize, which also runs on every return home, shows
 * the main-menu scenery again.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelManager : ManagerBase
{
    /// <summary>
    /// Seed of the levels generated ahead of time, so a loaded game finds the same map.
    /// </summary>
    private const int OFFLINE_LEVEL_SEED = 1;
    private const int SPAWN_POS_TRIES = 10;
    private const float MIN_SPAWN_DIST_FROM_BASE = 30f;
    private const int PASSAGE_RADIUS = 2;

    /// <summary>
    /// Root of the creep mob points and gang roots; null in the main menu.
    /// </summary>
    public GameObject CreepSpawnRoot { get; private set; }

    /// <summary>
    /// The generator of the current level, or null on the default square level.
    /// </summary>
    public MapGenerator MapGenerator { get; private set; }

    /// <summary>
    /// The open rooms of a generated level; null on the default square level, never empty.
    /// </summary>
    public List<MapRoom> RandomMapRooms { get; private set; }

    private bool isLevelLoaded;

    public override void RegisterEvents()
    {
        base.RegisterEvents();

        ObserveEvent(EventId.GameStarted);
    }

    public override void Initialize()
    {
        isLevelLoaded = false;
        MapGenerator = null;
        RandomMapRooms = null;
        CreepSpawnRoot = null;
        ShowMainMenuLevel();

        base.Initialize();
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                if (!isLevelLoaded)
                {
                    LoadLevel();
                }
                break;
        }
    }

    /// <summary>
    /// Builds the level now, before the game starts, then calls onLoaded if it is given.
    /// </summary>
    public void PreLoadLevel(System.Action onLoaded)
    {
        LoadLevel();

        if (onLoaded != null)
        {
            onLoaded();
        }
    }

    /// <summary>
    /// Picks a random tile of a random room at least MIN_SPAWN_DIST_FROM_BASE from the local
    /// village. False on the default square level or when no try finds such a tile; the callers
    /// then pick a position of their own.
    /// </summary>
    public bool TryGetRandomSpawnPos(out Vector3 pos)
    {
        pos = Vector3.zero;
        if (RandomMapRooms == null)
        {
            return false;
        }

        Vector3 basePos = Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(Context.Me.PlayerContextManager.LocalPlayerTeamId);
        for (int i = 0; i < SPAWN_POS_TRIES; ++i)
        {
            MapRoom room = RandomMapRooms[Random.Range(0, RandomMapRooms.Count)];
            Coord tile = room.tiles[Random.Range(0, room.tiles.Count)];
            Vector3 tilePos = MapGenerator.GetTilePos(tile.tileX, tile.tileY);
            if ((tilePos - basePos).magnitude >= MIN_SPAWN_DIST_FROM_BASE)
            {
                pos = tilePos;
                return true;
            }
        }

        return false;
    }

    private void LoadLevel()
    {
        GameModeObject gameMode = Context.Me.GameplayManager.GameModeObject;
        GameLevelType levelType = gameMode.GetGameLevelType();

        MapGenerator = null;
        RandomMapRooms = null;

        if (levelType != GameLevelType.DefaultSquare)
        {
            LevelInfo levelInfo;
            if (levelType == GameLevelType.GeneratedRuntime)
            {
                // A loaded game already holds the LevelInfo it was saved with.
                if (!Context.Me.GameplayManager.IsSavedGame)
                {
                    gameMode.GenerateLevelInfo();
                }
                levelInfo = gameMode.GetLevelInfo();
            }
            else
            {
                LevelInfo modeLevelInfo = gameMode.GetLevelInfo();
                levelInfo = new LevelInfo(modeLevelInfo.Rows, modeLevelInfo.Cols, OFFLINE_LEVEL_SEED, modeLevelInfo.FillPercent, modeLevelInfo.NumRoomTries);
            }

            MapGenerator = new MapGenerator();
            MapGenerator.Generate(levelInfo);
            gameMode.GenerateCustomRooms(MapGenerator);
            ConnectRooms(gameMode.GetRoomCoords());

            List<MapRoom> rooms = MapGenerator.GetRooms();
            RandomMapRooms = rooms.Count > 0 ? rooms : null;
        }

        ShowGameLevel(levelType == GameLevelType.DefaultSquare);

        isLevelLoaded = true;
        Context.Me.EventManager.SendEvent(EventId.LevelLoaded);
    }

    /// <summary>
    /// Joins the mode's key rooms (such as the spawn and the exit) in order with passages.
    /// </summary>
    private void ConnectRooms(List<Coord> roomCoords)
    {
        if (roomCoords == null)
        {
            return;
        }

        for (int i = 1; i < roomCoords.Count; ++i)
        {
            MapGenerator.CreatePassage(roomCoords[i - 1], roomCoords[i], PASSAGE_RADIUS);
        }
    }

    /// <summary>
    /// Turns the level root on and the main-menu scenery off. The default level's ground,
    /// environment, colliders and ship are shown only on the default square level; the creep root
    /// is kept on every level, since the game modes move its gangs to their own positions.
    /// </summary>
    private void ShowGameLevel(bool isDefaultSquare)
    {
        SceneObjectContainer container = SceneObjectContainer.Instance;
        container.MainMenuLevelRoot.SetActive(false);
        container.LevelRoot.SetActive(true);
        container.DefaultLevelGround.SetActive(isDefaultSquare);
        container.DefaultLevelEnvironment.SetActive(isDefaultSquare);
        container.DefaultLevelColliders.SetActive(isDefaultSquare);
        container.DefaultLevelFinalShip.SetActive(isDefaultSquare);
        container.DefaultLevelCreepRoot.SetActive(true);

        CreepSpawnRoot = container.DefaultLevelCreepRoot;
    }

    private void ShowMainMenuLevel()
    {
        SceneObjectContainer container = SceneObjectContainer.Instance;
        container.LevelRoot.SetActive(false);
        container.MainMenuLevelRoot.SetActive(true);
    }
}

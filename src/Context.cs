/*
 * Root of the game's components, added to the Engine's GameObject. Create(Engine) adds every shared
 * manager in ComponentType order, so EventManager comes first and GameplayManager near the end, then
 * runs one Create() over all of them (setup, event registration, initialization, each in that order)
 * and sends AllManagersInitialized. Going home tears the same instances down and creates them again
 * on the next frame, the way a reloaded scene starts over, so GameplayManager keeps what its
 * next-level path stored. The managers' updates run only in a match, and a pause stops them and the
 * game clock.
 */
using UnityEngine;

public class Context : GameComponentBase
{
    public static Context Me { get; private set; }

    static int nextUniqueComponentId;

    public EventManager EventManager { get; private set; }
    public CookieManager CookieManager { get; private set; }
    public AssetManager AssetManager { get; private set; }
    public PoolManager PoolManager { get; private set; }
    public CameraManager CameraManager { get; private set; }
    public TriggerZoneManager TriggerZoneManager { get; private set; }
    public UIManager UIManager { get; private set; }
    public DayNightManager DayNightManager { get; private set; }
    public TeamManager TeamManager { get; private set; }
    public LevelManager LevelManager { get; private set; }
    public CreepManager CreepManager { get; private set; }
    public FXManager FXManager { get; private set; }
    public TutorialManager TutorialManager { get; private set; }
    public ResearchManager ResearchManager { get; private set; }
    public SpawnManager SpawnManager { get; private set; }
    public EnemyWaveManager EnemyWaveManager { get; private set; }
    public FinalShipManager FinalShipManager { get; private set; }
    public SelectionManager SelectionManager { get; private set; }
    public TimerManager TimerManager { get; private set; }
    public StatsManager StatsManager { get; private set; }
    public GameplayManager GameplayManager { get; private set; }
    public PlayerContextManager PlayerContextManager { get; private set; }
    public SaveGameManager SaveGameManager { get; private set; }
    public AIBrainManager AIBrainManager { get; private set; }

    public bool IsGameActive
    {
        get { return GameplayManager != null && GameplayManager.HasGameStarted(); }
    }

    bool isPaused;
    bool homeRequested;

    public static int GetNextUniqueComponentId()
    {
        return ++nextUniqueComponentId;
    }

    public static void Log(string message)
    {
        Debug.Log(message);
    }

    public bool IsGameplayActive()
    {
        return IsGameActive && !isPaused;
    }

    public void Create(Engine engine)
    {
        Me = this;
        SetGO(gameObject);

        EventManager = Add<EventManager>(ComponentType.EventManager);
        CookieManager = Add<CookieManager>(ComponentType.CookieManager);
        AssetManager = Add<AssetManager>(ComponentType.AssetManager);
        PoolManager = Add<PoolManager>(ComponentType.PoolManager);
        Add<AchievementsManager>(ComponentType.AchievementsManager);
        CameraManager = Add<CameraManager>(ComponentType.CameraManager);
        Add<DebugManager>(ComponentType.DebugManager);
        TriggerZoneManager = Add<TriggerZoneManager>(ComponentType.TriggerZoneManager);
        UIManager = Add<UIManager>(ComponentType.UIManager);
        DayNightManager = Add<DayNightManager>(ComponentType.DayNightManager);
        TeamManager = Add<TeamManager>(ComponentType.TeamManager);
        LevelManager = Add<LevelManager>(ComponentType.LevelManager);
        CreepManager = Add<CreepManager>(ComponentType.CreepManager);
        FXManager = Add<FXManager>(ComponentType.FXManager);
        Add<PauseManager>(ComponentType.PauseManager);
        TutorialManager = Add<TutorialManager>(ComponentType.TutorialManager);
        ResearchManager = Add<ResearchManager>(ComponentType.ResearchManager);
        SpawnManager = Add<SpawnManager>(ComponentType.SpawnManager);
        EnemyWaveManager = Add<EnemyWaveManager>(ComponentType.EnemyWaveManager);
        FinalShipManager = Add<FinalShipManager>(ComponentType.FinalShipManager);
        SelectionManager = Add<SelectionManager>(ComponentType.SelectionManager);
        TimerManager = Add<TimerManager>(ComponentType.TimerManager);
        Add<GameModeHelperManager>(ComponentType.GameModeHelperManager);
        StatsManager = Add<StatsManager>(ComponentType.StatsManager);
        GameplayManager = Add<GameplayManager>(ComponentType.GameplayManager);
        PlayerContextManager = Add<PlayerContextManager>(ComponentType.PlayerContextManager);
        SaveGameManager = Add<SaveGameManager>(ComponentType.SaveGameManager);
        AIBrainManager = Add<AIBrainManager>(ComponentType.AIBrainManager);

        Create();
        StatsManager.LoadAllTimeStats();
        EventManager.SendEvent(EventId.AllManagersInitialized);
    }

    public override void RegisterEvents()
    {
        base.RegisterEvents();

        ObserveEvent(EventId.ExitToHomeRequested);
        ObserveEvent(EventId.GamePaused);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.ExitToHomeRequested:
                // The request comes from inside another event's dispatch: rebuild on the next frame.
                homeRequested = true;
                break;

            case EventId.GamePaused:
                isPaused = args.BoolValue;
                Time.timeScale = isPaused ? 0f : 1f;
                break;
        }
    }

    // The game advances only in a match that is not paused; the menu and the popups over a paused game
    // keep their always-on updates.
    public override void DoUpdate(float dt)
    {
        canUpdate = !GameplayManager.IsGameInMainMenu() && !isPaused;
        base.DoUpdate(dt);
    }

    public override void DoAlwaysOnUpdate(float dt)
    {
        base.DoAlwaysOnUpdate(dt);

        if (homeRequested)
        {
            homeRequested = false;
            GoHome();
        }
    }

    void GoHome()
    {
        StatsManager.SaveAllTimeStats();
        Destroy();

        isPaused = false;
        Time.timeScale = 1f;

        Create();
        EventManager.SendEvent(EventId.AllManagersInitialized);
    }

    public void OnGameFocusChanged(bool hasFocus)
    {
    }

    public void OnGamePause(bool isPaused)
    {
        if (isPaused)
        {
            SaveRunningGame();
        }
    }

    public void OnGameQuit()
    {
        SaveRunningGame();
    }

    void SaveRunningGame()
    {
        if (IsGameActive && !GameplayManager.GameModeObject.IsMultiplayerMode())
        {
            SaveGameManager.Save();
        }
        StatsManager.SaveAllTimeStats();
    }
}

/*
 * Drives the game's life cycle and routes gameplay events to the current game mode object, which
 * SetGameMode adds as a component on GO and replaces whenever the mode changes. UI events start,
 * resume or leave a game. StartGame tries the save file for non-multiplayer modes and asks the
 * mode to set up a new game only when no save was loaded, while ExitToHome either saves or deletes
 * the file. Unit, villager and building buttons spend the local team's resources to spawn or
 * select, and worker events pair resource buildings with villagers. Save and Load handle the mode,
 * difficulty, day count and entity groups in one fixed order that both must keep.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class GameplayManager : ManagerBase, ISaveable
{
    /// <summary>
    /// Days survived; each DayStarted during an active game raises it by one before announcing it,
    /// and Destroy puts it back to 0.
    /// </summary>
    public int Days { get; private set; }
    public GameModeObject GameModeObject { get; private set; }

    private GameDifficulty gameDifficulty;
    private GameMode gameMode;

    /// <summary>
    /// Only TopDownView and FirstPersonView are used here; after Initialize, ToggleGameView is the
    /// only place that changes it.
    /// </summary>
    private GameViewType gameViewType;

    private GameState gameState;

    /// <summary>
    /// Set by the next-level button and cleared once the AllManagersInitialized handler restarts
    /// the game. While it is set, StartGame raises levelNumber instead of showing an ad, and
    /// ExitToHome keeps levelNumber.
    /// </summary>
    private bool continueOnToNextLevel;
    private int levelNumber;

    /// <summary>
    /// Snapshot of difficulty, mode and player id taken at the next-level button and replayed once
    /// all managers have initialized.
    /// </summary>
    private GameInfo gameInfo;

    /// <summary>
    /// True after StartGame only when it loaded a save; TowerRush reads it to skip random
    /// generation and building spawns.
    /// </summary>
    public bool IsSavedGame { get; set; }

    public override void Initialize()
    {
        gameDifficulty = GameDifficulty.Normal;

        // Creates a FixedDays mode object at once, so GameModeObject is not null before any game
        // starts.
        SetGameMode(GameMode.FixedDays);

        gameViewType = GameViewType.TopDownView;
        gameState = GameState.MainMenu;
        IsSavedGame = false;
        Days = 0;

        SFXEngine.Instance.PlayMusic(true);

        // Editor-only shortcut: picks a player, switches to Adventure and sends the same event as
        // the start button.
        if (DebugEngine.Instance.skipStartMenu && Application.isEditor)
        {
            Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.SetPlayerId("charPlayer");
            SetGameMode(GameMode.Adventure);
            Context.Me.EventManager.SendEvent(EventId.UIStartNewGameClicked);
        }
    }

    public override void DoUpdate(float dt)
    {
        if (GameModeObject != null) GameModeObject.DoUpdate(dt);
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UIStartNewGameClicked);
        ObserveEvent(EventId.UIResumeGameClicked);
        ObserveEvent(EventId.UIViewToggleButtonClicked);
        ObserveEvent(EventId.WorkerVillagerNeeded);
        ObserveEvent(EventId.WarriorNeeded);
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.AllEnemySpawnPointsDestroyed);
        ObserveEvent(EventId.VillagerButtonClicked);
        ObserveEvent(EventId.UnitButtonClicked);
        ObserveEvent(EventId.UnitHeroButtonClicked);
        ObserveEvent(EventId.BuildingButtonClicked);
        ObserveEvent(EventId.DayStarted);
        ObserveEvent(EventId.NightStarted);
        ObserveEvent(EventId.UIResetClicked);
        ObserveEvent(EventId.UIGameExitClicked);
        ObserveEvent(EventId.UIGameOverNextLevelClicked);
        ObserveEvent(EventId.UIPauseHomeButtonClicked);
        ObserveEvent(EventId.SaveGameLoadWorkerNeeded);
        ObserveEvent(EventId.SelectedEntitySet);
        ObserveEvent(EventId.AllManagersInitialized);
        ObserveEvent(EventId.ButtonUnityInputCancelPressed);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.AllManagersInitialized:
                if (continueOnToNextLevel)
                {
                    // Mode and difficulty come from the gameInfo snapshot. The flag is cleared
                    // only after StartGame, because StartGame reads it to raise levelNumber
                    // instead of showing an ad.
                    SetGameDifficulty(gameInfo.gameDifficulty);
                    SetGameMode(gameInfo.gameMode);

                    Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.SetPlayerId(gameInfo.playerId);

                    StartGame();
                    continueOnToNextLevel = false;
                }
                break;

            case EventId.UIStartNewGameClicked:
                // Deleting first leaves StartGame no save file to load, whereas the resume button
                // keeps the file.
                Context.Me.SaveGameManager.DeleteSaveFile();
                StartGame();
                break;

            case EventId.UIResumeGameClicked:
                StartGame();
                break;

            case EventId.ButtonUnityInputCancelPressed:
                // During gameplay, cancel first leaves FirstPersonView; otherwise it toggles the
                // pause popup.
                if(Context.Me.IsGameplayActive() && IsThirdPersonView())
                {
                    ToggleGameView(true);
                }
                else
                {
                    Context.Me.EventManager.SendEvent(EventId.UIPausePopupToggled);
                }
                break;

            case EventId.UIPauseHomeButtonClicked:
                // The pause menu's home button saves; exiting, resetting or moving to the next
                // level deletes the save instead.
                ExitToHome(true);
                break;

            case EventId.UIGameExitClicked:
                ExitToHome(false);
                break;

            case EventId.UIGameOverNextLevelClicked:
                continueOnToNextLevel = true;
                // ExitToHome runs after the flag is set, so it keeps levelNumber and skips the ad.
                gameInfo = new GameInfo(gameDifficulty, gameMode, Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.PlayerId);
                ExitToHome(false);
                break;

            case EventId.UIViewToggleButtonClicked:
                ToggleGameView(false);
                break;

            case EventId.SelectedEntitySet:
                // Clearing the selection while in FirstPersonView drops back to top-down, since
                // that view cannot be entered without a selected entity.
                if (args.Entity == null && IsThirdPersonView())
                {
                    ToggleGameView(true);
                }
                break;

            case EventId.EntityDied:
                if (Context.Me.IsGameActive)
                {
                    // The mode sees every death during an active game before any reward is paid.
                    GameModeObject.HandleEntityDeath(args.Entity);

                    // A creep pays its reward when the local side killed it.
                    Entity attacker = ((DamageReceivedEvent)args).Attacker;
                    bool isKilledByLocalSide = attacker != null && attacker.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId;
                    // Rewards are paid when the dead entity is on TeamID.Enemy, even with a null
                    // attacker, or when its attacker is on the local team. A death meeting neither
                    // condition pays nothing, and only entities whose VO names a DeathRewardCostId
                    // pay.
                    if (args.Entity != null && (args.Entity.TeamId == TeamID.Enemy || isKilledByLocalSide))
                    {
                        Entity entityThatDied = args.Entity;
                        EntityComponent entityComponent = entityThatDied.Get<EntityComponent>(ComponentType.EntityComponent);

                        if (entityComponent != null && entityComponent.VO != null && !string.IsNullOrEmpty(entityComponent.VO.DeathRewardCostId))
                        {
                            Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.RewardResources(entityComponent.VO.DeathRewardCostId, entityThatDied);
                        }
                    }
                }
                break;

            case EventId.SaveGameLoadWorkerNeeded:
                // Unlike WorkerVillagerNeeded, this is not gated on IsGameActive. args.Entity is
                // the building and StringValue the worker's entity id, and the worker spawns at
                // the building team's village base. If OnWorkerNeeded rejects the building, the
                // worker stays spawned but unassigned.
                if (args.Entity != null)
                {
                    string entityId = args.StringValue;
                    Entity worker = Context.Me.SpawnManager.SpawnCharacter(entityId, GameModeObject.GetVillageBasePos(args.Entity.TeamId), args.Entity.TeamId);
                    OnWorkerNeeded(args.Entity, worker);
                }
                break;

            case EventId.WorkerVillagerNeeded:
                if (Context.Me.IsGameActive) OnWorkerNeeded(args.Entity);
                break;

            case EventId.DayStarted:
                if (Context.Me.IsGameActive)
                {
                    // Pre-increment: the first day of a game sends and logs 1, not 0.
                    Context.Me.EventManager.SendEvent(EventId.DaysSurvivedChanged, ++Days);
                    Analytics.CustomEvent("dayStarted-" + Days);
                    GameModeObject.HandleDayStarted();
                }
                break;

            case EventId.NightStarted:
                if (Context.Me.IsGameActive) GameModeObject.HandleNightStarted();
                break;

            case EventId.UnitHeroButtonClicked:
                if (Context.Me.IsGameActive)
                {
                    // Heroes use the costHero cost and spawn at the mode's unit spawn position.
                    Entity spawnedEntity = SpawnEntity(args.StringValue, Context.Me.GameplayManager.GameModeObject.GetUnitSpawnPos(Context.Me.PlayerContextManager.LocalPlayerTeamId), Context.Me.PlayerContextManager.LocalPlayerTeamId, "costHero");

                    EntityUtils.ConvertPlayerToWarrior(spawnedEntity);
                }
                break;
            case EventId.UnitButtonClicked:
                if (Context.Me.IsGameActive)
                {
                    EntityVO entityVO = BaseVO.GetVO<EntityVO>(args.StringValue);
                    SpawnEntity(args.StringValue, Context.Me.GameplayManager.GameModeObject.GetUnitSpawnPos(Context.Me.PlayerContextManager.LocalPlayerTeamId), Context.Me.PlayerContextManager.LocalPlayerTeamId, entityVO.CostId);
                }
                break;

            case EventId.VillagerButtonClicked:
                if (Context.Me.IsGameActive)
                {
                    // Random.value above 0.5 picks the male villager, otherwise the female, giving
                    // roughly even odds. Villagers spawn at the village base rather than the unit
                    // spawn point.
                    string villagerTypeString = UnityEngine.Random.value > 0.5f ? "charVillager" : "charVillagerFemale";
                    EntityVO entityVO = BaseVO.GetVO<EntityVO>(villagerTypeString);
                    SpawnEntity(villagerTypeString, Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(Context.Me.PlayerContextManager.LocalPlayerTeamId), Context.Me.PlayerContextManager.LocalPlayerTeamId, entityVO.CostId);
                }
                break;

            case EventId.BuildingButtonClicked:
                if (Context.Me.IsGameActive) Context.Me.PlayerContextManager.GetMainPlayer().BuildingManager.SelectRandomVisibleEmptySite();
                break;

            case EventId.EntityInitialized:
                if (Context.Me.IsGameActive) GameModeObject.HandleEntityInitialization(args.Entity);
                break;

            case EventId.UIResetClicked:
                ExitToHome(false);
                break;
        }
    }

    public int GetLevelNumber() => levelNumber;

    public bool IsTopDownView() => gameViewType == GameViewType.TopDownView;
    public bool IsThirdPersonView() => gameViewType == GameViewType.FirstPersonView;

    /// <summary>
    /// A true reset forces TopDownView; otherwise the view flips, but entering FirstPersonView is
    /// refused without a valid selected entity. GameViewToggled is sent with the new view in every
    /// case except that refusal.
    /// </summary>
    private void ToggleGameView(bool reset)
    {
        if(reset)
        {
            gameViewType = GameViewType.TopDownView;
        }
        else
        {
            if (gameViewType == GameViewType.TopDownView && !EntityUtils.IsValid(Context.Me.SelectionManager.SelectedEntity))
            {
                // cannot go to first person with no entity selected
                return;
            }

            gameViewType = (gameViewType == GameViewType.TopDownView) ? GameViewType.FirstPersonView : GameViewType.TopDownView;
        }
        Utils.IsNonMobilePlatform();
        Context.Me.EventManager.SendEvent(EventId.GameViewToggled, gameViewType);
    }

    private void OnWarriorNeeded(Entity argsEntity)
    {
    }

    /// <summary>
    /// Spawns only when the team has population space and can afford costId, then consumes the cost
    /// along with the new unit. skipCostChecks bypasses both checks and the charge. Returns null
    /// when refused, so the caller gets no unit and nothing is spent.
    /// </summary>
    private Entity SpawnEntity(string uid, Vector3 pos, TeamID teamId, string costId, bool skipCostChecks = false)
    {
        Entity spawnedUnit = null;

        if ((Context.Me.PlayerContextManager.GetPlayer(teamId).PopulationManager.HasSpace(true) || skipCostChecks) &&
            (Context.Me.PlayerContextManager.GetPlayer(teamId).ResourceManager.IsCostAffordable(costId) || skipCostChecks))
        {
            spawnedUnit = Context.Me.SpawnManager.SpawnCharacter(uid, pos, teamId);

            if (!skipCostChecks) Context.Me.PlayerContextManager.GetPlayer(teamId).ResourceManager.TryConsumingCost(costId, spawnedUnit);
        }

        return spawnedUnit;
    }

    /// <summary>
    /// A worker is assigned only to a resource-site building that has a BuildingResourceComponent
    /// and no worker yet. When no worker is passed in, the first idle villager of the building's
    /// team is used, and nothing happens if there is none.
    /// </summary>
    private void OnWorkerNeeded(Entity workerBuilding, Entity worker = null)
    {
        if (workerBuilding != null &&
            workerBuilding.Has<BuildingResourceComponent>(ComponentType.BuildingResourceComponent) &&
            workerBuilding.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).HasWorker() == false)
        {
            BuildingResourceComponent bc = workerBuilding.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);

            if (bc.IsResourceSiteBuilding())
            {
                if (worker == null) worker = TryFindingIdleVillager(workerBuilding.TeamId);

                if (worker != null) bc.SetWorker(worker);
            }
        }
    }

    /// <summary>
    /// Returns the first alive entity, in team list order, whose CharacterResourceComponent has
    /// ResourceType.Nothing, or null when there is none.
    /// </summary>
    private Entity TryFindingIdleVillager(TeamID teamId)
    {
        Entity idleVillager = null;
        List<Entity> entityList = Context.Me.TeamManager.GetTeam(teamId).EntityList;
        for (int i = 0; i < entityList.Count; i++)
        {
            Entity entity = entityList[i];

            if (EntityUtils.IsValidAndAlive(entity) && entity.Has<CharacterResourceComponent>(ComponentType.CharacterResourceComponent) &&
                entity.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent).ResourceType == ResourceType.Nothing)
            {
                idleVillager = entity;
                break;
            }
        }

        return idleVillager;
    }

    private void StartGame()
    {
        DebugEngine.Instance.ShouldPlayAppIntro = false;

        // Player contexts are created only when no main player exists yet; later starts reuse
        // them.
        if (Context.Me.PlayerContextManager.GetMainPlayer() == null)
        {
            Context.Me.PlayerContextManager.CreatePlayerContexts();
        }

        // Ads and level counting apply once at least one game has started, or from the first game
        // when the debug flag is set. Continuing to the next level raises levelNumber instead of
        // showing an ad. For example, a first game without the flag does neither, so levelNumber
        // stays as it was.
        if (DebugEngine.Instance.showAdsBeforeFirstGame || Context.Me.StatsManager.GetAllTimeStat("stat_gamesStarted") >= 1)
        {
            if (!continueOnToNextLevel) DebugEngine.Instance.ShowAd(true);
            else
            {
                levelNumber++;
            }
        }

        IsSavedGame = false;

        // multiplayer makes saving/loading complicated and slow, no data transfer support, so we skip it
        if (!GameModeObject.IsMultiplayerMode())
        {
            // IsSavedGame takes whatever Load reports, so a failed load falls through to the
            // new-game path below.
            IsSavedGame = Context.Me.SaveGameManager.Load();
        }

        if (!IsSavedGame)
        {
            Analytics.CustomEvent("newGameDifficulty-" + gameDifficulty);
            Analytics.CustomEvent("newGameMode-" + gameMode);
            if (Context.Me.PlayerContextManager.GetMainPlayer() != null && Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.PlayerId != null)
            {
                Analytics.CustomEvent("newGameCharacterId-" + Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.PlayerId);
            }
        }

        gameState = GameState.GameStarted;
        // GameStarted tells listeners whether a save was loaded, before the mode sets up a new
        // game at the end.
        Context.Me.EventManager.SendEvent(EventId.GameStarted, IsSavedGame);
        SFXEngine.Instance.PlayMusic(false);
        ToggleGameView(true);

        // UIInfoClicked is sent during the first three games (stat below 3) of classic-gameplay
        // modes.
        if (Context.Me.StatsManager.GetAllTimeStat("stat_gamesStarted") < 3 && GameModeObject.IsGameModeClassicGameplay())
        {
            Context.Me.EventManager.SendEvent(EventId.UIInfoClicked);
        }

        if (!IsSavedGame)
        {
            GameModeObject.HandleNewGameStarted();
        }
    }

    /// <summary>
    /// The state is marked ended before analytics and the mode's HandleGameOver, so HasGameEnded is
    /// already true when GameOver is sent.
    /// </summary>
    public void EndGame(bool friendlyTeamWon)
    {
        gameState = GameState.GameEnded;
        Analytics.CustomEvent("gameEndedOnDay-" + Days);
        Analytics.CustomEvent("gameEnded", new Dictionary<string, object>
        {
          { "victory", friendlyTeamWon },
          { "daysSurvived", Days },
          { "gameMode", gameMode.ToString() },
          { "gameDifficulty", gameDifficulty.ToString() }
        });
        GameModeObject.HandleGameOver();
        Context.Me.EventManager.SendEvent(EventId.GameOver, friendlyTeamWon);
    }

    /// <summary>
    /// Either writes the current game or deletes the save, so only an exit through the pause menu
    /// leaves a game to resume.
    /// </summary>
    private void ExitToHome(bool save)
    {
        if (save) Context.Me.SaveGameManager.Save();
        else Context.Me.SaveGameManager.DeleteSaveFile();

        if (!continueOnToNextLevel)
        {
            DebugEngine.Instance.ShowAd(false);
            levelNumber = 0; // don't reset this value when continuing on to the next level
        }

        Context.Me.EventManager.SendEvent(EventId.ExitToHomeRequested);
    }

    public void SetGameDifficulty(GameDifficulty difficulty)
    {
        this.gameDifficulty = difficulty;
    }

    public override void Destroy()
    {
        // The next game's managers start from a first game's day count and difficulty, as in a reloaded scene.
        Days = 0;
        gameDifficulty = GameDifficulty.Normal;
        if (GameModeObject != null)
        {
            GameModeObject.Destroy();
            // Both the mode's own cleanup and removal of its component are needed; the reference
            // is then cleared so later null checks see no mode.
            GameObject.Destroy(GameModeObject);
            GameModeObject = null;
        }
        base.Destroy();
    }

    public string GetGameModeString() => this.gameMode.ToString();

    /// <summary>
    /// The old mode is cleaned up and its component removed before the new one is added to GO. An
    /// unknown mode throws before GameModeObject is reassigned. GameModeSet is sent after the new
    /// mode's Create.
    /// </summary>
    public void SetGameMode(GameMode gameMode)
    {
        this.gameMode = gameMode;

        if(GameModeObject != null)
        {
            GameModeObject.Destroy();
            GameObject.Destroy(GameModeObject);
        }

        GameModeObject gmo = null;
        
        switch(gameMode)
        {
            case GameMode.BattleFormation:
                gmo = GO.AddComponent<GameModeBattleFormation>();
                break;

            case GameMode.BuildShip:
                gmo = GO.AddComponent<GameModeBuildShip>();
                break;

            case GameMode.FixedDays:
                gmo = GO.AddComponent<GameModeFixedDays>();
                break;

            case GameMode.Infinite:
                gmo = GO.AddComponent<GameModeInfiniteDays>();
                break;

            case GameMode.NoResource:
                gmo = GO.AddComponent<GameModeNoResource>();
                break;

            case GameMode.QuickSurvival:
                gmo = GO.AddComponent<GameModeQuickSurvival>();
                break;

            case GameMode.Campaign:
                gmo = GO.AddComponent<GameModeCampaign>();
                break;

            case GameMode.Multiplayer1v1:
                gmo = GO.AddComponent<GameModeMultiplayer1v1>();
                break;

            case GameMode.Adventure:
                gmo = GO.AddComponent<GameModeAdventure>();
                break;

            case GameMode.RogueLite:
                gmo = GO.AddComponent<GameModeRogueLite>();
                break;

            case GameMode.VillageVsVillageAI:
                gmo = GO.AddComponent<GameModeVillageVsVillageAI>();
                break;

            case GameMode.SameDevice1v1:
                gmo = GO.AddComponent<GameModeSameDevice1v1>();
                break;

            case GameMode.Zen:
                gmo = GO.AddComponent<GameModeZen>();
                break;

            case GameMode.TowerRush:
                gmo = GO.AddComponent<GameModeTowerRush>();
                break;

            default:
                throw new Exception(string.Format("Error: Couldn't find game mode: {0}", gameMode));
        }

        GameModeObject = gmo;
        
        if (GameModeObject != null)
        {
            GameModeObject.Create();
        }
        else
        {
            Debug.LogErrorFormat("GameModeObject is null! GameMode: {0}", gameMode);
        }

        Context.Me.EventManager.SendEvent(EventId.GameModeSet);
    }

    public bool IsDifficultyHard()
    {
        return gameDifficulty == GameDifficulty.Hard;
    }

    public bool HasGameEnded()
    {
        return gameState == GameState.GameEnded;
    }

    public bool HasGameStarted()
    {
        return gameState == GameState.GameStarted;
    }

    public bool IsGameInMainMenu()
    {
        return gameState == GameState.MainMenu;
    }

    public void Load(ES2Reader reader)
    {
        // The order mirrors Save exactly: mode, the mode's own data, difficulty, resource flag and
        // days, then six entity groups, each a count followed by that many entities.
        int readGameMode = reader.Read<int>();
        SetGameMode((GameMode)readGameMode);
        // SetGameMode builds a fresh mode object, so the mode's own Load has to come after it.
        GameModeObject.Load(reader);

        gameDifficulty = (GameDifficulty)reader.Read<int>();

        bool isLimitlessResourcesEnabled = reader.Read<bool>();
        // The saved value is HasLimitedResources; its negation goes to SetLimitlessResources.
        GameModeObject.SetLimitlessResources(!isLimitlessResourcesEnabled);

        Days = reader.Read<int>();

        // first, spawn player team entities...

        int friendlyTeamEntitiesCount = reader.Read<int>();
        // Counts and groups must be read in the same order Save wrote them; any mismatch shifts
        // every later read.
        LoadCharacterEntities(friendlyTeamEntitiesCount, reader);

        // ... then spawn enemy team entities

        int enemyTeamEntitiesCount = reader.Read<int>();
        LoadCharacterEntities(enemyTeamEntitiesCount, reader);


        // after all entities are loaded, worker villagers are going to be assigned to their sites (and their respective buildings)

        int friendlyTeamWorkerEntitiesCount = reader.Read<int>();
        LoadCharacterEntities(friendlyTeamWorkerEntitiesCount, reader);


        // handle warrior units separately. Assigning most of the components (attack, etc) require position.

        int friendlyTeamWarriorEntitiesCount = reader.Read<int>();
        LoadCharacterEntities(friendlyTeamWarriorEntitiesCount, reader);


        int enemyTeamWarriorEntitiesCount = reader.Read<int>();
        LoadCharacterEntities(enemyTeamWarriorEntitiesCount, reader);


        int itemEntitiesCount = reader.Read<int>();
        // Items go through LoadItemEntity rather than the character path.
        LoadItemEntities(itemEntitiesCount, reader);
    }

    private void LoadCharacterEntities(int count, ES2Reader reader)
    {
        for (int i = 0; i < count; i++)
        {
            // Each entity is read and spawned through SpawnManager.SpawnCharacter, passed in as
            // the spawn callback.
            EntityUtils.LoadEntity(reader, Context.Me.SpawnManager.SpawnCharacter);
        }
    }

    private void LoadItemEntities(int count, ES2Reader reader)
    {
        for (int i = 0; i < count; i++)
        {
            EntityUtils.LoadItemEntity(reader);
        }
    }

    public void Save(ES2Writer writer)
    {
        // Only the local team and TeamID.Enemy are written; entities of other teams, such as
        // Enemy2, are not saved.
        List<Entity> playerEntityList = Context.Me.TeamManager.GetTeam(Context.Me.PlayerContextManager.LocalPlayerTeamId).EntityList;
        List<Entity> enemyEntityList = Context.Me.TeamManager.GetTeam(TeamID.Enemy).EntityList;

        writer.Write((int)gameMode);
        GameModeObject.Save(writer);
        writer.Write((int)gameDifficulty);

        writer.Write(GameModeObject.HasLimitedResources());

        writer.Write(Days);

        // first save player team entities...

        writer.Write(EntityUtils.GetEntityCount(playerEntityList, EntityUtils.IsPlayer));
        // Each group's count comes from the same predicate used to write its entities, so Load
        // reads exactly that many.
        EntityUtils.IterateThroughEntityList(playerEntityList, EntityUtils.IsPlayer, EntityUtils.SaveEntity, writer); 

        // ... then save enemy team entities

        writer.Write(EntityUtils.GetEntityCount(enemyEntityList, EntityUtils.IsPlayer));
        EntityUtils.IterateThroughEntityList(enemyEntityList, EntityUtils.IsPlayer, EntityUtils.SaveEntity, writer);

        // separate warrior worker villager, they have to be iterated across at the very end while loading, to avoid NullReferenceException issues (eg. assigning attack ranges require entity position data)
        // note that only the player team generates workers.

        writer.Write(EntityUtils.GetEntityCount(playerEntityList, EntityUtils.IsIdleVillager));
        EntityUtils.IterateThroughEntityList(playerEntityList, EntityUtils.IsIdleVillager, EntityUtils.SaveEntity, writer);

        writer.Write(EntityUtils.GetEntityCount(playerEntityList, EntityUtils.IsWarrior));
        EntityUtils.IterateThroughEntityList(playerEntityList, EntityUtils.IsWarrior, EntityUtils.SaveEntity, writer);


        writer.Write(EntityUtils.GetEntityCount(enemyEntityList, EntityUtils.IsWarrior));
        EntityUtils.IterateThroughEntityList(enemyEntityList, EntityUtils.IsWarrior, EntityUtils.SaveEntity, writer);


        writer.Write(EntityUtils.GetEntityCount(enemyEntityList, EntityUtils.IsItem));
        // Items are taken from the Enemy team's list and written with SaveItemEntity.
        EntityUtils.IterateThroughEntityList(enemyEntityList, EntityUtils.IsItem, EntityUtils.SaveItemEntity, writer);
    }
}

/// <summary>
/// Lists the component, manager, input, screen and popup kinds in one numbered sequence, so a
/// single enum type can name any of them. Values start with Nothing at 0, which is the default of
/// an unset field, and rise by one, so AIBrainComponent is 1 and AnimationComponent is 2. Count is
/// not a kind but the number of members before it, here 93, so it can serve as an array length or
/// loop bound over all kinds. Inserting or reordering members shifts every later value and Count,
/// so stored numbers would then read as different kinds.
/// </summary>
public enum ComponentType
{
    Nothing,

    // ----- Components -----
    AIBrainComponent,
    AnimationComponent,
    BehaviourTreeComponent,
    BuildingBarracksComponent,
    BuildingComponent,
    BuildingResourceComponent,
    CapturableComponent,
    CharacterComponent,
    CharacterResourceComponent,
    EntityComponent,
    ItemComponent,
    EntityDebugInfoComponent,
    HealthComponent,
    LifeSpanComponent,
    MinimapComponent,
    MoveComponent,
    PetFollowerComponent,
    PetOwnerComponent,
    ProjectileMoveComponent,
    ResearchComponent,
    ScriptComponent,
    StanceComponent,
    TagComponent,
    TargetComponent,
    TeamComponent,
    TurretArcherComponent,
    TurretComponent,
    VFXComponent,
    ViewComponent,
    ViewLiteComponent,
    WeaponComponent,
    NetworkCharacterComponent,

    // ----- Managers -----
    EventManager,
    CookieManager,
    AssetManager,
    PoolManager,
    AchievementsManager,
    CameraManager,
    DebugManager,
    TriggerZoneManager,
    UIManager,
    DayNightManager,
    TeamManager,
    LevelManager,
    CreepManager,
    FXManager,
    PauseManager,
    TutorialManager,
    ResearchManager,
    SpawnManager,
    EnemyWaveManager,
    FinalShipManager,
    SelectionManager,
    TimerManager,
    GameModeHelperManager,
    StatsManager,
    GameplayManager,

    PlayerContextManager,
    SaveGameManager,
    AIBrainManager,
    InputManager,
    PlayerManager,
    BuildingManager,
    ResourceManager,

    ItemCollectibleManager,

    PopulationManager,
    AIPlayerManager,

    TopDownViewInputComponent,
    FirstPersonViewInputComponent,

    // ----- Screens -----
    ScreenStartMenuController,
    ScreenGameHUDController,
    ScreenResourceHUDController,
    ScreenHealthBarController,
    ScreenFlyTextController,

    // ----- Popups -----
    PopupGameOverController,
    PopupGamePauseController,
    PopupInfoController,
    PopupStatueController,
    PopupBuildController,
    PopupShipBuildController,
    PopupItemsController,
    PopupUpgradeBuildingController,
    PopupMainBuildController,
    PopupNewGameController,
    PopupOptionsController,
    PopupLanguageController,
    PopupStoreController,
    PopupTipsStrategiesController,
    PopupChooseCharacterController,
    PopupDeveloperSupportController,
    PopupSingleMultiplayerChoiceController,
    PopupMultiplayerConnectionController,

    Count
}

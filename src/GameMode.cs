/// <summary>
/// The game modes; each has its GameModeObject subclass (Infinite's is GameModeInfiniteDays).
/// FixedDays, at 0, is the mode a new session starts in. The mode is saved as an int, so
/// reordering members makes old saves load as another mode.
/// </summary>
public enum GameMode
{
    FixedDays,
    Infinite,
    NoResource,
    BuildShip,
    QuickSurvival,
    Campaign,
    Adventure,
    RogueLite,
    TowerRush,
    VillageVsVillageAI,
    SameDevice1v1,
    Zen,
    Multiplayer1v1,
    BattleFormation,
    HeroTrial,
}

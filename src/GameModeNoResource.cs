/// <summary>
/// Mode with limitless resources set at construction; it cannot be won, uses an offline-generated
/// level with level spawn positions, and spawns enemy towers.
/// </summary>
public class GameModeNoResource : GameModeObject
{
    public GameModeNoResource()
        : base(GameMode.NoResource)
    {
        hasLimitlessResources = true;
    }

    public override bool IsWinnableGameMode()
    {
        return false;
    }

    public override GameLevelType GetGameLevelType()
    {
        return GameLevelType.GeneratedOffline;
    }

    public override bool ShouldSpawnEnemyTowers()
    {
        return true;
    }

    public override bool ShouldGetSpawnPositionsFromLevel()
    {
        return true;
    }
}

/// <summary>
/// Sets up a mode that cannot be won, sends no night enemies and plays on an offline-generated
/// level.
/// </summary>
public class GameModeZen : GameModeObject
{
    public GameModeZen() : base(GameMode.Zen) { }
    public override bool IsWinnableGameMode() => false;
    public override bool ShouldSpawnEnemiesAtNight() => false;
    public override GameLevelType GetGameLevelType() => GameLevelType.GeneratedOffline;
    public override bool ShouldGetSpawnPositionsFromLevel() => true;
}

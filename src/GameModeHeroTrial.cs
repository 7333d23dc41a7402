/// <summary>
/// Hero trial mode that cannot be won and whose failed games cannot be revived.
/// </summary>
public class GameModeHeroTrial : GameModeObject
{
    public GameModeHeroTrial()
        : base(GameMode.HeroTrial)
    {
    }

    public override bool IsWinnableGameMode()
    {
        return false;
    }

    public override bool CanReviveFailedGame()
    {
        return false;
    }
}

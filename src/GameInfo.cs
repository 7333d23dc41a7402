/// <summary>
/// Holds a game's difficulty, mode and player id as one value, and the constructor sets all three.
/// </summary>
public struct GameInfo
{
    public GameDifficulty gameDifficulty;
    public GameMode gameMode;
    public string playerId;

    public GameInfo(GameDifficulty gameDifficulty, GameMode gameMode, string playerId)
    {
        this.gameDifficulty = gameDifficulty;
        this.gameMode = gameMode;
        this.playerId = playerId;
    }
}

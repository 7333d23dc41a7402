/// <summary>
/// Where the session is: in the main menu (0, the state it starts in), in a game, or after a game
/// has ended.
/// </summary>
public enum GameState
{
    MainMenu,
    GameStarted,
    GameEnded,
}

/// <summary>
/// How a game mode gets its level: the default square map, a map generated once and kept, or a map
/// generated at run time from rooms.
/// </summary>
public enum GameLevelType
{
    DefaultSquare,
    GeneratedOffline,
    GeneratedRuntime,
}

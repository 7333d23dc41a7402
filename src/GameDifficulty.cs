/// <summary>
/// The difficulty chosen for a new game; saved as an int.
/// </summary>
public enum GameDifficulty
{
    Easy,
    Normal,
    Hard,
}

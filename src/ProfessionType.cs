/// <summary>
/// A character's profession; characters start with Nothing.
/// </summary>
public enum ProfessionType
{
    Nothing,
}

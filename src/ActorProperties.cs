/// <summary>
/// Byte key constants for an actor's name, inactive flag and user id.
/// </summary>
public class ActorProperties
{
    public const byte PlayerName = 255;
    public const byte IsInactive = 254;
    public const byte UserId = 253;
}

// Stand-in for Photon PUN classic's Room and RoomOptions: the room the local client created (it is its only
// player and its master client) and the options it was created with.
public class RoomOptions
{
    public bool IsOpen = true;
    public bool IsVisible = true;
    public byte MaxPlayers;
}

public class Room
{
    internal Room(RoomOptions options)
    {
        IsOpen = options.IsOpen;
        IsVisible = options.IsVisible;
        MaxPlayers = options.MaxPlayers;
    }

    /// <summary>Whether others may still join (a closed room takes nobody).</summary>
    public bool IsOpen { get; set; }

    /// <summary>Whether the room is listed in its lobby.</summary>
    public bool IsVisible { get; set; }

    /// <summary>The most players the room takes; 0 for no limit.</summary>
    public int MaxPlayers { get; private set; }

    /// <summary>Nobody else ever joins: the creator is the only player.</summary>
    public int PlayerCount
    {
        get { return 1; }
    }
}

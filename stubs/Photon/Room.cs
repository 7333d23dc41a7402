// Stand-in for Photon PUN classic's Room and RoomOptions: the room the local client created (it is its only
// player and its master client) and the options it was created with.
using System.Collections.Generic;

public class RoomOptions
{
    public bool IsOpen { get; set; } = true;
    public bool IsVisible { get; set; } = true;
    public byte MaxPlayers;
}

public class Room
{
    private readonly List<PhotonPlayer> players = new List<PhotonPlayer>();

    internal Room(string name, RoomOptions options)
    {
        Name = name;
        IsOpen = options.IsOpen;
        IsVisible = options.IsVisible;
        MaxPlayers = options.MaxPlayers;
    }

    internal string Name { get; private set; }
    internal int MasterClientId { get; private set; }

    /// <summary>Whether others may still join (a closed room takes nobody).</summary>
    public bool IsOpen { get; set; }

    /// <summary>Whether the room is listed in its lobby.</summary>
    public bool IsVisible { get; set; }

    /// <summary>The most players the room takes; 0 for no limit.</summary>
    public int MaxPlayers { get; private set; }

    public int PlayerCount
    {
        get { return players.Count; }
    }

    internal void AddPlayer(PhotonPlayer player, bool asMaster)
    {
        players.Add(player);
        if (asMaster)
        {
            MasterClientId = player.ID;
        }
    }

    public override string ToString()
    {
        return string.Format("Room: '{0}' {1},{2} {3}/{4} players.", Name, IsVisible ? "visible" : "hidden", IsOpen ? "open" : "closed", PlayerCount, MaxPlayers);
    }
}

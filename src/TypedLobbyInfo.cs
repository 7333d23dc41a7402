#if UNITY_4_7 || UNITY_5 || UNITY_5_3_OR_NEWER
#define SUPPORTED_UNITY
using ExitGames.Client.Photon;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using SupportClass = ExitGames.Client.Photon.SupportClass;
#endif

using System;

/// <summary>Info about a specific lobby, returned by MMaster when getting that list.</summary>
public class TypedLobbyInfo : TypedLobby
{
    /// <summary>Count of players currently in this lobby.</summary>
    public int PlayerCount;

    /// <summary>Count of rooms this lobby currently has.</summary>
    public int RoomCount;

    public override string ToString()
    {
        return string.Format("TypedLobbyInfo '{0}'[{1}] rooms: {2} players: {3}", this.Name, this.Type, this.RoomCount, this.PlayerCount);
    }
}

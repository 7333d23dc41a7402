#if UNITY_4_7 || UNITY_5 || UNITY_5_3_OR_NEWER
#define SUPPORTED_UNITY
#endif

using System;

#if UNITY_4_7 || UNITY_5 || UNITY_5_3_OR_NEWER
using ExitGames.Client.Photon;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using SupportClass = ExitGames.Client.Photon.SupportClass;
#endif

/// <summary>
/// Used to define a "type" of lobby. Some (currently direct) lobby are useful.
/// </summary>
public class TypedLobby
{
    public static readonly TypedLobby Default = new TypedLobby();

    /// <summary>Name of a lobby.</summary>
    public string Name;

    /// <summary>Type of a lobby defines how it functions.</summary>
    public LobbyType Type;

    public bool IsDefault { get { return this.Type == LobbyType.Default && string.IsNullOrEmpty(this.Name); } }

    public TypedLobby()
    {
        this.Name = string.Empty;
        this.Type = LobbyType.Default;
    }

    public TypedLobby(string name, LobbyType type)
    {
        this.Name = name;
        this.Type = type;
    }

    public override string ToString()
    {
        return string.Format("lobby '{0}'[{1}]", this.Name, this.Type);
    }
}

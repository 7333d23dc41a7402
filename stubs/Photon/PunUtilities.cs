// Stand-in for the small scripts of Photon PUN classic's utilities that the game's PUN files name: PunTeams (its team
// enum), InputToEvent (the last input hit position), OnClickDestroy, SupportLogging, and the LobbyType enum.
using UnityEngine;

public class PunTeams : MonoBehaviour
{
    /// <summary>Team of a player, kept as a byte in its custom properties under "team".</summary>
    public enum Team : byte
    {
        none
    }
}

public class InputToEvent : MonoBehaviour
{
    /// <summary>Where the last input hit the world.</summary>
    public static Vector3 inputHitPos;
}

public class OnClickDestroy : MonoBehaviour
{
    /// <summary>Whether the object is destroyed through an RPC (on every client) rather than locally.</summary>
    public bool DestroyByRpc;
}

public class SupportLogging : MonoBehaviour
{
    /// <summary>Whether the connection's traffic statistics are logged too.</summary>
    public bool LogTrafficStats;
}

public enum LobbyType : byte
{
    Default = 0
}

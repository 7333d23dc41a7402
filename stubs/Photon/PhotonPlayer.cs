// Stand-in for Photon PUN classic's PhotonPlayer: the local player, with its actor id in the room and its custom
// properties (nobody else ever joins, so there is no other player).
using ExitGames.Client.Photon;

public class PhotonPlayer
{
    internal PhotonPlayer(int id)
    {
        ID = id;
        CustomProperties = new Hashtable();
    }

    /// <summary>The actor id in the current room (the room's creator is 1); -1 outside a room.</summary>
    public int ID { get; internal set; }

    public Hashtable CustomProperties { get; private set; }

    /// <summary>Merges the given properties into CustomProperties (the game expects no values and forwards nothing).</summary>
    public void SetCustomProperties(Hashtable propertiesToSet, Hashtable expectedValues, bool webForward)
    {
        foreach (var property in propertiesToSet)
        {
            CustomProperties[property.Key] = property.Value;
        }
    }
}

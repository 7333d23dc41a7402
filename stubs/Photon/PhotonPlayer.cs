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

    /// <summary>
    /// Merges the given properties into CustomProperties (a null value removes its key). With expectedValues, the
    /// change is made only if every expected key currently holds the expected value.
    /// </summary>
    public void SetCustomProperties(Hashtable propertiesToSet, Hashtable expectedValues = null, bool webForward = false)
    {
        if (propertiesToSet == null)
        {
            return;
        }

        if (expectedValues != null)
        {
            foreach (var expected in expectedValues)
            {
                object current;
                if (!CustomProperties.TryGetValue(expected.Key, out current) || !Equals(current, expected.Value))
                {
                    return;
                }
            }
        }

        foreach (var property in propertiesToSet)
        {
            if (property.Value == null)
            {
                CustomProperties.Remove(property.Key);
            }
            else
            {
                CustomProperties[property.Key] = property.Value;
            }
        }
    }

    public override string ToString()
    {
        return "#" + ID.ToString("00");
    }
}

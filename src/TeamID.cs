/// <summary>
/// The sides an entity can belong to. TeamManager makes one team for every member, so each member
/// needs its own value. Friendly, at 0, is the local player's side; Friendly2 is the second player
/// of a two-player match. Team numbers are saved with entities and sent over the network as ints,
/// so reordering members makes old saves read as other teams.
/// </summary>
public enum TeamID
{
    Friendly,
    Friendly2,
    FriendlyNeutral,
    Neutral,
    Enemy,
    Enemy2,
    Hostile,
    Hostile2,
    HostileNatural,
}

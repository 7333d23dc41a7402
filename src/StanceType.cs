/// <summary>
/// How a unit behaves when not given orders: wander about (neutral and nature units), hold its
/// position, or follow its team leader. Saved as an int with the unit.
/// </summary>
public enum StanceType
{
    DefaultWander,
    StandGround,
    FollowTeamLeader,
}

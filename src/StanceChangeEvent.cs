/// <summary>
/// Carries a new stance and its entity, set together through SetParams.
/// </summary>
public class StanceChangeEvent : GameEvent
{
    public StanceType StanceType { get; private set; }

    public void SetParams(StanceType stanceType, Entity entity)
    {
        StanceType = stanceType;
        Entity = entity;
    }
}

/*
 * Holds one reusable payload of each kind that callers fill and send through
 * EventManager.SendEvent(EventId, GameEvent), so no new event object is made for each send. The
 * EventManager never pools these.
 */
public class CookieManager : ManagerBase
{
    public StanceChangeEvent StanceChangeEvent { get; private set; }
    public ResourceEvent ResourceEvent { get; private set; }
    public TargetSetEvent TargetSetEvent { get; private set; }
    public AnimationVFXReceivedEvent AnimationVFXReceivedEvent { get; private set; }
    public DamageReceivedEvent DamageReceivedEvent { get; private set; }

    public CookieManager()
    {
        StanceChangeEvent = new StanceChangeEvent();
        ResourceEvent = new ResourceEvent();
        TargetSetEvent = new TargetSetEvent();
        AnimationVFXReceivedEvent = new AnimationVFXReceivedEvent();
        DamageReceivedEvent = new DamageReceivedEvent();
    }
}

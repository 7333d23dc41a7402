/// <summary>
/// A handler registered with EventManager for one EventId; it gets the event's id and payload.
/// </summary>
public delegate void EventObserver(EventId eventId, GameEvent gameEvent);

/*
 * Dispatches game events to callbacks registered per EventId and recycles the GameEvent payload
 * objects through a stack pool. Each typed SendEvent overload takes a pooled event, fills the
 * fields it carries and hands it to SendEventHelper, which calls a snapshot of the observers and
 * then resets and returns the event to the pool. Only the overload that takes a caller's GameEvent
 * skips pooling, leaving that object with its caller. Observers must read the payload during the
 * callback, because it is reset and reused afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventManager : ManagerBase {
    /// <summary>
    /// Indexed by the int value of EventId; the fixed length of 192 means every EventId value other
    /// than Count has to be less than 192 or the constructor throws.
    /// </summary>
    private List<EventObserver>[] observers;
    private List<int> observerIdList;
    /// <summary>
    /// Holds reset events waiting for reuse; it grows to the largest number of events in flight at
    /// once, such as sends nested inside observer callbacks.
    /// </summary>
    private Stack<GameEvent> gameEventPool;
    
    public string[] debugShowEvents;
    
    private bool WarnObserverRegistration { get; set; }
    
    public EventManager() {
        this.observers = new List<EventObserver>[192];
        this.observerIdList = new List<int>();
        this.gameEventPool = new Stack<GameEvent>();

        // Creates an empty list for each EventId except the Count marker, which gets no list, so
        // registering or sending Count hits a null entry.
        foreach (object current in Enum.GetValues(typeof(EventId))) {
            EventId eventId = (EventId) current;
            if (eventId != EventId.Count) {
                this.observers[(int) eventId] = new List<EventObserver>();
                this.observerIdList.Add((int) eventId);
            }
        }
    }
    
    public void SetObserverRegistrationWarning(bool warn) {
        this.WarnObserverRegistration = warn;
    }
    
    public void RegisterObserver(EventId eventId, EventObserver observer) {
        // No duplicate check: adding the same observer twice makes it run twice per send.
        this.observers[(int) eventId].Add(observer);
    }
    public void UnregisterObserver(EventId eventId, EventObserver observer) {
        // List.Remove drops only the first match, so a twice-registered observer needs two calls;
        // removing one that is absent does nothing.
        this.observers[(int) eventId].Remove(observer);
    }
    private GameEvent GetGameEvent() {
        // Reuses the most recently returned event when one exists, else allocates a new one.
        if (this.gameEventPool.Count > 0) {
            return this.gameEventPool.Pop();
        }
        return new GameEvent();
    }
    private void ReturnGameEvent(GameEvent gameEvent) {
        // The null check lets the payload-free SendEvent pass null through the helper without
        // touching the pool.
        if (gameEvent != null) {
            gameEvent.Reset();
            this.gameEventPool.Push(gameEvent);
        }
    }
    
    public void SendEvent(EventId eventId) {
        // Sends null as the payload, so observers of such events must cope with a null GameEvent.
        this.SendEventHelper(eventId, null, true);
    }
    public void SendEvent(EventId eventId, Entity entity) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetEntity(entity);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    /// <summary>
    /// Fills the same fields as SendEvent(EventId, object, bool) further down; both forms behave
    /// the same.
    /// </summary>
    public void SendEventObjectBool(EventId eventId, object cookie, bool boolValue) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetCookie(cookie);
        gameEvent.SetBoolValue(boolValue);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEventObject(EventId eventId, object cookie) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetCookie(cookie);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    /// <summary>
    /// Passes poolCookie false: the caller's event is neither reset nor pushed into the pool, so
    /// the caller keeps ownership and can reuse or inspect it after dispatch.
    /// </summary>
    public void SendEvent(EventId eventId, GameEvent gameEvent) {
        this.SendEventHelper(eventId, gameEvent, false);
    }
    public void SendEvent(EventId eventId, Entity entity, object cookie) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetEntity(entity);
        gameEvent.SetCookie(cookie);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, Entity entity, bool cookie) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetEntity(entity);
        gameEvent.SetBoolValue(cookie);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, int value) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetIntValue(value);
        this.SendEventHelper(eventId, gameEvent, true);
    }

    /// <summary>
    /// Send only float value
    /// </summary>
    public void SendEventFloat(EventId eventId, float value) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetFloatValue(value);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    
    /// <summary>
    /// Send int and float value
    /// </summary>
    public void SendEventIntFloat(EventId eventId, int value, float floatValue) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetIntValue(value);
        gameEvent.SetFloatValue(floatValue);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    
    public void SendEvent(EventId eventId, GameViewType gameViewType) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetGameViewType(gameViewType);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, int value, string strValue) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetIntValue(value);
        gameEvent.SetStringValue(strValue);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, object cookie, string strValue) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetCookie(cookie);
        gameEvent.SetStringValue(strValue);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, object cookie, bool boolValue) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetCookie(cookie);
        gameEvent.SetBoolValue(boolValue);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, int value, ResourceType resourceType) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetIntValue(value);
        gameEvent.SetResourceType(resourceType);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, int value, ResourceType resourceType, Entity entity) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetEntity(entity);
        gameEvent.SetIntValue(value);
        gameEvent.SetResourceType(resourceType);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, Entity entity, string value) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetEntity(entity);
        gameEvent.SetStringValue(value);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, string value) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetStringValue(value);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    /// <summary>
    /// Same effect as SendEvent(EventId, string).
    /// </summary>
    public void SendEventString(EventId eventId, string value) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetStringValue(value);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, Vector3 value) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetVector3Value(value);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, Entity entity, Vector3 value) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetEntity(entity);
        gameEvent.SetVector3Value(value);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, Entity entity, int cookie) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetEntity(entity);
        gameEvent.SetIntValue(cookie);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    public void SendEvent(EventId eventId, bool value) {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetBoolValue(value);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    
    /// <summary>
    /// Send bool and string value
    /// </summary>
    public void SendEvent(EventId eventId, bool value, string strValue) 
    {
        GameEvent gameEvent = this.GetGameEvent();
        gameEvent.SetBoolValue(value);
        gameEvent.SetStringValue(strValue);
        this.SendEventHelper(eventId, gameEvent, true);
    }
    
    /// <summary>
    /// Private implementation of SendEvent
    /// </summary>
    private void SendEventHelper(EventId eventId, GameEvent gameEvent, bool poolCookie = true) {
        // Copies the observer list before calling, so an observer that registers or unregisters
        // during dispatch does not disturb this loop; such changes apply from the next send. The
        // copy costs one allocation per send.
        List<EventObserver> list = new List<EventObserver>(this.observers[(int) eventId]);
        for (int i = 0; i < list.Count; i++) {
            // If an observer throws, later observers are skipped and the event is not returned to
            // the pool.
            list[i](eventId, gameEvent);
        }
        if (poolCookie) {
            this.ReturnGameEvent(gameEvent);
        }
    }
    
    /// <summary>
    /// Only forwards to the base; registered observers and pooled events stay in place.
    /// </summary>
    public override void Destroy() {
        base.Destroy();
    }
}

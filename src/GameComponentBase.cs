/*
 * Base for composable game components. A component owns child components that it adds to its
 * GameObject, indexed by ComponentType in a fixed array and kept in insertion order in a list. The
 * lifecycle calls (setup, event registration, initialization, the update variants and destroy)
 * recurse through the children in list order, and an override that skips the base call stops that
 * recursion for its children. Events are observed through the shared EventManager with one helper
 * callback, which passes an event to OnEvent only while sendEvents is set. SetGO must run before
 * Add, Has, Get or Remove, because it creates the storage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameComponentBase : MonoBehaviour 
{
    public GameObject GO { get; private set; } // reference to the game object.

    /// <summary>
    /// Holds one slot per ComponentType value, looked up by the enum cast to int. A null slot means
    /// there is no component of that type.
    /// </summary>
    protected GameComponentBase[] Components;// reference to other components.
    protected List<GameComponentBase> ComponentList;

    protected bool canUpdate = true;
    protected bool sendEvents = true;

    /// <summary>
    /// The list keeps registration order and the hash set makes the duplicate check fast. Both
    /// always hold the same ids.
    /// </summary>
    private List<int> registeredEvents;
    private HashSet<int> registeredEventHashset;

    /// <summary>
    /// Gets a fresh id from Context when the component is constructed.
    /// </summary>
    int uniqueComponentId = -1;
    /// <summary>
    /// True while ComponentList is not empty, so the lifecycle loops skip all work on leaf
    /// components.
    /// </summary>
    protected bool hasComponents; 

    public GameComponentBase()
    {
        registeredEvents = new List<int>();
        registeredEventHashset = new HashSet<int>();
        uniqueComponentId = Context.GetNextUniqueComponentId();
    }

    public void SetGO(GameObject go)
    {
        GO = go;

        // Size 93 bounds ComponentType. A type whose int value is 93 or more makes Add, Has, Get
        // and Remove throw IndexOutOfRangeException.
        Components = new GameComponentBase[93];
        ComponentList = new List<GameComponentBase>();
        hasComponents = false;
    }

    public virtual void OnAddedToContainer(GameObject parentGO)
    {
    }

    // ---------------------------------------
    // Order of calls on all components:
    // Create() calls SetupInternal(), RegisterEvents(), Initialize()
    // SetupInternal() re-enables event delivery.
    // ---------------------------------------

    public virtual void Initialize()
    {
        // Children initialize before this component's own OnInitialized hook runs.
        if (hasComponents)
        {
            // count is read once, so children added during the loop are not visited in this pass.
            // The other lifecycle loops work the same way.
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].Initialize();
            }
        }
        OnInitialized();
    }

    /// <summary>
    /// Sets up the things needed for living,ephimeral and pooled objects. Called internally.
    /// </summary>
    public void SetupInternal()
    {
        // Turns delivery back on, undoing UnregisterEvents, before the children do the same.
        sendEvents = true;

        if (hasComponents)
        {
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].SetupInternal();
            }
        }
    }

    public virtual void RegisterEvents()
    {
        if (hasComponents)
        {
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].RegisterEvents();
            }
        }
    }

    public virtual void OnEvent(EventId eventId, GameEvent args)
    {

    }

    /// <summary>
    /// Only clears sendEvents down the tree. The EventManager registrations stay in place, and
    /// OnEventHelper simply stops forwarding.
    /// </summary>
    private void UnregisterEvents()
    {
        if (hasComponents)
        {
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].UnregisterEvents();
            }
        }

        sendEvents = false;
    }

	/// <summary>
	/// Delivery is enabled first, then observers are registered, and Initialize runs last, so
	/// events raised during initialization reach every registered component.
	/// </summary>
	public void Create()
	{
		SetupInternal();
		RegisterEvents();
		Initialize();
	}

    public virtual void Destroy()
    {
        // Delivery is cut for this component and all its descendants before any child is
        // destroyed.
        UnregisterEvents();

        if (hasComponents)
        {
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].Destroy();
            }
        }
    }

    protected virtual void OnComponentAdded<T>(T component) where T : GameComponentBase
    {
    }

    protected virtual void OnInitialized()
    {
    }

    public virtual void DoUpdate(float dt)
    {
        // canUpdate pauses the children's DoUpdate, DoLateUpdate and DoFixedUpdate, but
        // DoAlwaysOnUpdate ignores it.
        if (canUpdate && hasComponents)
        {
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].DoUpdate(dt);
            }
        }
    }

    public virtual void DoAlwaysOnUpdate(float dt)
    {
        if (hasComponents)
        {
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].DoAlwaysOnUpdate(dt);
            }
        }
    }

    public virtual void DoLateUpdate(float dt)
    {
        if (canUpdate && hasComponents)
        {
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].DoLateUpdate(dt);
            }
        }
    }

    public virtual void DoFixedUpdate(float dt)
    {
        if (canUpdate && hasComponents)
        {
            int count = ComponentList.Count;
            for (int i = 0; i < count; ++i)
            {
                ComponentList[i].DoFixedUpdate(dt);
            }
        }
    }

    public T Add<T>(ComponentType type) where T : GameComponentBase
    {
        if (GO == null)
        {
            return null;
        }

        // The warning flag is set only around AddComponent and the container callbacks, and Unity
        // runs the new component's Awake during that window.
        if (Context.Me.EventManager != null)
        {
            Context.Me.EventManager.SetObserverRegistrationWarning(true);
        }

        // Each call creates a new component. Adding the same type twice overwrites the array slot
        // but leaves both components in ComponentList.
        T component = GO.AddComponent<T>();
        OnComponentAdded(component);
        component.OnAddedToContainer(GO);
        Components[(int)type] = component;
        ComponentList.Add(component);

        if (!hasComponents)
            hasComponents = true;

        if (Context.Me.EventManager != null)
        {
            Context.Me.EventManager.SetObserverRegistrationWarning(false);
        }

        return component;
    }

    public bool Has<T>(ComponentType type) where T : GameComponentBase
    {
        return Components[(int)type] != null;
    }

    public T Get<T>(ComponentType type) where T : GameComponentBase
    {
        return Components[(int)type] as T;
    }

    /// <summary>
    /// Clears the slot and the list entry and recomputes hasComponents. It then calls Unity's
    /// Object.Destroy on the component, not the component's Destroy() lifecycle method.
    /// </summary>
    public void Remove<T>(ComponentType type) where T : GameComponentBase
    {
        if (Has<T>(type))
        {
            T component = Get<T>(type);
            ComponentList.Remove(component);
            Components[(int)type] = null;
            hasComponents = ComponentList.Count > 0;
            component.UnregisterEvents();
            Destroy(component);
        }
    }

    public void LogError(string format, params object[] args)
    {
        Debug.LogErrorFormat(format, args);
    }

    public void ObserveEvent(EventId eventId)
    {
        // Observing any event also turns delivery back on, even after UnregisterEvents.
        if (!sendEvents)
        {
            sendEvents = true;
        }

        // Each id is registered with the EventManager at most once per component, and repeated
        // calls do nothing.
        if (!registeredEventHashset.Contains((int)eventId))
        {
            registeredEvents.Add((int)eventId);
            registeredEventHashset.Add((int)eventId);

            Context.Me.EventManager.RegisterObserver(eventId, OnEventHelper);
        }

    }

    /// <summary>
    /// One delegate serves every observed id. Checking sendEvents here lets delivery pause without
    /// touching the EventManager.
    /// </summary>
    private void OnEventHelper(EventId eventId, GameEvent args)
    {
        if (sendEvents)
        {
            OnEvent(eventId, args);
        }
    }
}

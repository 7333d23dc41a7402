/*
 * Empty starting point for a manager, with every lifecycle hook overridden and left blank.
 */
using UnityEngine;

public class ManagerTemplate : ManagerBase
{
    public override void Initialize()
    {

    }

    public override void RegisterEvents()
    {

    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch(eventId)
        {

        }
    }

    public override void DoUpdate(float dt)
    {

    }

    public override void DoLateUpdate(float dt)
    {

    }

    public override void Destroy()
    {
        // Keeps the base cleanup running when this manager is destroyed.
        base.Destroy();

    }
}

/*
 * Listens for debug UI click events. A follow-player click flips the debug engine's top-down
 * follow flag, so each click toggles it on or off.
 */
using UnityEngine;

public class DebugManager : ManagerBase
{
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UIDebugFollowPlayerClicked);
        ObserveEvent(EventId.UIDebugAutoSpawnMinionsClicked);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        if(eventid == EventId.UIDebugFollowPlayerClicked)
        {
            DebugEngine.Instance.followPlayerTopDownView = !DebugEngine.Instance.followPlayerTopDownView;
        }
    }
}

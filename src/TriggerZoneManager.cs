/*
 * Turns zone contacts into game events, with the zone id choosing the rule. Base zones report a
 * unit reaching base. The adventure exit reports entries and exits. The crystal mine raises its
 * captured event once, until Initialize or Destroy clears the flag.
 */
using UnityEngine;

public class TriggerZoneManager : ManagerBase
{
    public bool IsMineCaptured;
    
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.TriggerZoneEntered);
        ObserveEvent(EventId.TriggerZoneExited);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
    }

    /// <summary>
    /// entered is false for exits; it is only passed along in events and does not change the branch
    /// taken, so an exit from the mine zone can also set the flag.
    /// </summary>
    public void HandleTriggerZoneEntered(bool entered, Entity triggerZoneEntity, Entity entityEntered, string triggerZoneId)
    {
        if (!EntityUtils.IsValidAndAlive(entityEntered))
            return;
        TeamID goalTeamId = TeamID.Neutral;
        bool isBase = false;
        switch (triggerZoneId)
        {
            case "friendlyBase":
                isBase = true;
                goalTeamId = triggerZoneEntity.TeamId;
                break;
            case "enemyBase":
                isBase = true;
                goalTeamId = TeamID.Enemy;
                break;
            case "adventureExit":
                Context.Me.EventManager.SendEvent(EventId.EntityReachedAdventureExit, entityEntered, entered);
				break;
            case "crystalMine":
                goalTeamId = Context.Me.PlayerContextManager.LocalPlayerTeamId;
                if (entityEntered.TeamId == goalTeamId && !this.IsMineCaptured)
                {
                    this.IsMineCaptured = true;
                    Context.Me.EventManager.SendEvent(EventId.CrystalMineCaptured, true);
                }
				break;
        }

        // Only base zones reach the event below, and only for an entity on goalTeamId; a unit of
        // another team entering friendlyBase sends nothing.
        if (entityEntered.TeamId == goalTeamId || !isBase)
        {
            if (isBase)
            {
                Context.Me.EventManager.SendEvent(EventId.EntityReachedBase, entityEntered, entered);
            }
        }
    }

    public override void Initialize()
    {
        this.IsMineCaptured = false;

    }

    public override void Destroy()
    {
        this.IsMineCaptured = false;
        base.Destroy();
    }
}

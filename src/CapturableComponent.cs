/*
 * Hands a neutral entity over to another team in three ways: when it is about to die, when a
 * trigger zone action fires, or when the local player can afford its hire cost. It also tells the
 * UI whether the entity the selected unit targets can be hired. Every path checks and sets
 * IsCaptured, so through this component an entity changes team at most once.
 */
using UnityEngine;

public class CapturableComponent : EntityComponentBase
{
    public const float WANDER_DISTANCE = 25;

    public bool IsCaptured { get; private set; }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.EntityAboutToDie);
        ObserveEvent(EventId.TriggerZoneActionPerformed);
        ObserveEvent(EventId.EntityTargetSet);
        ObserveEvent(EventId.SelectedEntitySet);
        ObserveEvent(EventId.EntityHireRequested);
    }

    public override void Initialize()
    {
        IsCaptured = false;
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        switch (eventid)
        {
            case EventId.EntityAboutToDie:
                if (!IsCaptured)
                {
                    if (args.Entity != null && args.Entity == this.Entity)
                    {
                        EntityComponent entityComponent = this.Entity.Get<EntityComponent>(ComponentType.EntityComponent);
                        if (entityComponent.VO.IsCapturable)
                        {
                            // Expects the about-to-die event to be a DamageReceivedEvent with an
                            // attacker; a kill by a friendly-neutral attacker gives the entity to
                            // the local player's team.
                            TeamID team = (args as DamageReceivedEvent).Attacker.TeamId;
                            if(team == TeamID.FriendlyNeutral)
                                team =  Context.Me.PlayerContextManager.LocalPlayerTeamId;
                            CaptureEntity(team, false);
                            Context.Me.EventManager.SendEvent(EventId.EntityCaptured, Entity);
                        }
                    }
                }
                break;
            case EventId.TriggerZoneActionPerformed:
                HandleTriggerZoneAction(args.StringValue);
                break;
            case EventId.EntityTargetSet:
                if (!IsCaptured)
                {
                    TargetSetEvent targetSetEvent = args as TargetSetEvent;
                    if (targetSetEvent.Target != null && targetSetEvent.Target == this.Entity)
                    {
                        Entity prevEntity = targetSetEvent.Entity;
                        // The hire prompt is only updated when the entity that targeted this one
                        // is the current selection.
                        if (prevEntity == Context.Me.SelectionManager.SelectedEntity)
                        {
                            CheckIfTargetCanBeHired();
                        }
                    }
                }
                break;
            case EventId.SelectedEntitySet:
                // Clears the hireable target on every selection change; each capturable component
                // observing this sends its own event.
                Context.Me.EventManager.SendEvent(EventId.HireableTargetChanged, null, null);
                break;
            case EventId.EntityHireRequested:
                if (!IsCaptured)
                {
                    if (args.Entity != null && args.Entity == this.Entity)
                    {
                        EntityComponent entityComponent = this.Entity.Get<EntityComponent>(ComponentType.EntityComponent);
                        string hireCostId = entityComponent.VO.HireCostId;
                        // Affordability is checked first; the entity is captured and EntityHired
                        // is sent before the cost is consumed.
                        if (entityComponent.VO.IsHireable &&
                            Context.Me.PlayerContextManager.GetPlayer(Context.Me.PlayerContextManager.LocalPlayerTeamId).ResourceManager.IsCostAffordable(hireCostId))
                        {
                            CaptureEntity(Context.Me.PlayerContextManager.LocalPlayerTeamId, true);
                            Context.Me.EventManager.SendEvent(EventId.EntityHired, Entity);
                            Context.Me.PlayerContextManager.GetPlayer(Context.Me.PlayerContextManager.LocalPlayerTeamId).ResourceManager.TryConsumingCost(hireCostId, this.Entity);
                        }
                    }
                }
                break;

        }
    }

    private void CaptureEntity(TeamID teamId, bool isHired)
    {
        IsCaptured = true;
        // Health refills to a fraction of the maximum: MaxHealth 200 with a multiplier of 0.5 sets
        // it to 100.
        this.Entity.Get<HealthComponent>(ComponentType.HealthComponent).SetAllHealth(this.Entity.Get<HealthComponent>(ComponentType.HealthComponent).MaxHealth * DebugEngine.Instance.capturedHealthStatMultiplier);
        this.Entity.Get<WeaponComponent>(ComponentType.WeaponComponent);
        // Vision range is recomputed from the data row times a multiplier, and only when the
        // entity has a TargetComponent.
        TargetComponent targetComponent = this.Entity.Get<TargetComponent>(ComponentType.TargetComponent);
        if (targetComponent != null)
        {
            targetComponent.VisionRange = (this.Entity.Get<EntityComponent>(ComponentType.EntityComponent).VO.TargetVisionRange * DebugEngine.Instance.capturedVisionRangeMultiplier);
        }

        // Move to correct team
        Utils.SwitchToTeam(teamId, Entity);
    }

    /// <summary>
    /// Sends this entity when its data marks it hireable, and null otherwise so the UI clears the
    /// prompt.
    /// </summary>
    private void CheckIfTargetCanBeHired()
    {
        bool canBeHired = false;
        EntityComponent entityComponent = this.Entity.Get<EntityComponent>(ComponentType.EntityComponent);
        if (entityComponent != null && entityComponent.VO.IsHireable)
        {
            canBeHired = true;
        }

        Context.Me.EventManager.SendEvent(EventId.HireableTargetChanged, canBeHired ? this.Entity : null);
    }

    private void HandleTriggerZoneAction(string triggerZoneId)
    {
        if (!string.IsNullOrEmpty(triggerZoneId))
        {
            EventId eventId = EventId.Nothing;
            // Only "bountyHunter" and "monster" pick a specific event; any other non-empty id
            // still captures the entity and sends EventId.Nothing.
            switch (triggerZoneId)
            {
                case "bountyHunter":
                    eventId = EventId.BountyHunterHired;
                    break;
                case "monster":
                    eventId = EventId.EntityCaptured;
                    break;
            }

            if (!IsCaptured)
            {
                // Unlike CaptureEntity, this refills to full maximum health and always joins the
                // local player's team.
                this.Entity.Get<HealthComponent>(ComponentType.HealthComponent).SetCurHealth(this.Entity.Get<HealthComponent>(ComponentType.HealthComponent).MaxHealth);
                Utils.SwitchToTeam(Context.Me.PlayerContextManager.LocalPlayerTeamId, Entity);
                IsCaptured = true;
                Context.Me.EventManager.SendEvent(eventId, Entity);
            }
        }
    }
}

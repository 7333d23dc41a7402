/*
 * Tracks a unit's stance (wander, follow team leader or stand ground) and the point it holds while
 * standing ground. Initialize picks a stance from the unit's team, and OnEvent reacts to this
 * entity's own selection, orders, hiring and capture. While the entity is selected it is made to
 * stand ground, and the stance it had before is kept in lastStanceBeforeEntitySelection so that
 * deselection can restore it. Every SetStance call broadcasts EntityStanceSet, even when the
 * stance does not change.
 */
using UnityEngine;

public class StanceComponent: EntityComponentBase {
	/// <summary>
	/// Squared distance (7 squared), so it can be compared with sqrMagnitude without taking a
	/// square root.
	/// </summary>
	public const float	FOLLOW_DISTANCE_SQR = 49f;
	
	/// <summary>
	/// Stance restored on deselection; orders given while the entity is selected overwrite it, so
	/// those orders survive deselection.
	/// </summary>
	StanceType lastStanceBeforeEntitySelection;
	public StanceType StanceType { get; private set; }
	
	public Vector3 StandGroundPosition { get; private set; }

	public override void Initialize ()
	{
		SetDefaultStance();
		if (Context.Me.GameplayManager.GameModeObject.ShouldSetDefaultStance(Entity.TeamId))
        {
            SetFollow();
        }
        // Runs after any SetStance call, so it replaces the move destination that a stand-ground
        // stance stored with the entity's current position.
        StandGroundPosition = Entity.Position;
	}
	
	void SetDefaultStance()
	{
		// Wander mode for neutral and nature units.
		if (Entity.TeamId == TeamID.FriendlyNeutral || Entity.TeamId == TeamID.HostileNatural)
		{
			SetStance(StanceType.DefaultWander);
		}
		// follow teamleader mode for units from the local player team.
		else if (Entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
		{
			SetFollow();
		}
		// stand ground for all other team units.
		else
		{
			SetStance(StanceType.StandGround);
		}

		UpdateLastStance();
	}
	
	void UpdateLastStance()
	{
		lastStanceBeforeEntitySelection = StanceType;
	}

	void SetFollow()
    {
	// Player entities never get the follow stance; for them this call leaves the stance unchanged.
	if (!EntityUtils.IsPlayer(Entity))
	{
		SetStance(StanceType.FollowTeamLeader);
	}
}
	
	public override void RegisterEvents ()
	{
		ObserveEvent(EventId.EntityInitialized);
		ObserveEvent(EventId.EntitySelected);
		ObserveEvent(EventId.EntityAboutToBeDeselected);
		ObserveEvent(EventId.EntityManualDestinationSet);
		ObserveEvent(EventId.EntityManualTargetSet);
		ObserveEvent(EventId.StanceChangeRequested);
		ObserveEvent(EventId.EntityHired);
		ObserveEvent(EventId.EntityCaptured);
	}
	
	bool HasMaxFollowReached ()
	{
		return Utils.GetEntityCount(Context.Me.TeamManager.GetTeam(Entity.TeamId).EntityList, IsWarriorFollowingHero) >= DebugEngine.Instance.followHeroNumLimit;
	}
	
	bool IsWarriorFollowingHero (Entity entity)
	{
		if (EntityUtils.IsWarrior(entity) == false) {
			return false;
		}
		
		return entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType == StanceType.FollowTeamLeader;
	}
	
	public override void OnEvent (EventId eventid, GameEvent args)
	{
		switch (eventid) {
		case EventId.EntityInitialized:
			if (args.Entity != null && args.Entity == Entity) {
				StandGroundPosition = Entity.Position;
			}
			break;
		case EventId.EntitySelected:
			if (args.Entity != null && args.Entity == Entity) {
				// Saved before the switch, so deselection restores the stance that was in effect
				// before selection.
				UpdateLastStance();
				SetStance(StanceType.StandGround);
			}
			break;
		case EventId.EntityAboutToBeDeselected:
			if (args.Entity != null && args.Entity == Entity) {
				SetStance(lastStanceBeforeEntitySelection);
				// Reset so that a later deselection with no new selection falls back to standing
				// ground.
				lastStanceBeforeEntitySelection = StanceType.StandGround;
			}
			break;
		case EventId.EntityManualDestinationSet:
			if (args.Entity != null && args.Entity == Entity) {
				SetStance(StanceType.StandGround);
				// Recorded after the switch, so deselection keeps this standing-ground order
				// instead of reverting to the older stance.
				UpdateLastStance();
			}
			break;
		case EventId.EntityManualTargetSet:
			if (args.Entity != null && args.Entity == Entity) {
				TargetComponent targetComponent = args.Entity.Get<TargetComponent>(ComponentType.TargetComponent);
				if (targetComponent.IsManualTargetValid()) {
					SetStance(StanceType.StandGround);
					if (StanceType == StanceType.StandGround)
					{
						// Holds ground at the manually chosen target's position rather than at the
						// move destination that SetStance stored.
						StandGroundPosition = targetComponent.ManualTarget.Position;
					}
				}
			}
			break;
		case EventId.EntityCaptured:
		case EventId.EntityHired:
			if (args.Entity != null && args.Entity == Entity) {
				SetFollow();
			}
			break;
		case EventId.StanceChangeRequested:
			if (args.Entity != null && args.Entity == Entity && args is StanceChangeEvent) {
				StanceChangeEvent sce = args as StanceChangeEvent;
				SetStance(sce.StanceType);
				UpdateLastStance();
			}
			break;
        }
	}
	
	public void SetStance (StanceType stanceType)
	{	
		this.StanceType = stanceType;
		if (stanceType == StanceType.StandGround)
        {
			// Holds the point the entity is heading to, not where it stands now; the entity must
			// already have a move component.
			StandGroundPosition = Entity.Get<MoveComponent>(ComponentType.MoveComponent).Destination;
		}
		Context.Me.EventManager.SendEvent(EventId.EntityStanceSet, Entity);
	}
}

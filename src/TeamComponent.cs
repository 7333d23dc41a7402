/*
 * Tracks the nearest teammate that is taking damage and the enemy that hit it, updated from game
 * events so the owning entity can react. Damage events feed HandleEntityDamaged, which keeps or
 * replaces the current pair and hands the attacker to the TargetComponent if it has none yet. It
 * then starts a 4-second cooldown that DoUpdate counts down, and further damage events are ignored
 * while it runs. Deaths, manual destinations and moves back to the owner clear the pair, and
 * HasTeammateInDanger reports whether the stored attacker is an enemy within the stretched vision
 * range.
 */
using UnityEngine;

public class TeamComponent : EntityComponentBase
{
	/// <summary>
	/// Seconds left before another damage event may be handled; 0 or below means events are
	/// accepted again.
	/// </summary>
	private float timer;

	public Entity ClosestAttackedTeammate {get; private set;}
	
	public Entity ClosestTeammateAttacker {get; private set;}

	public override void Initialize()
	{
        ClosestAttackedTeammate = null;
        ClosestTeammateAttacker = null;
        timer = 0;
	}

    /// <summary>
    /// True only when the stored attacker is valid, on a different team from this entity, and
    /// within the range computed by IsAttackerInRange.
    /// </summary>
    public bool HasTeammateInDanger()
    {
        if (!IsAttackerInRange())
        {
            return false;
        }

        if (ClosestTeammateAttacker.TeamId == Entity.TeamId)
        {
            return false;
        }

        return IsAttackerInRange();
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.EntityDamaged);
        ObserveEvent(EventId.EntityTargetSet);
        ObserveEvent(EventId.EntityManualDestinationSet);
        ObserveEvent(EventId.EntityStartedMovingTowardsOwner);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.EntityDied:
                if (args.Entity != null)
                {
                    if (args.Entity == ClosestAttackedTeammate)
                    {
                        ClosestAttackedTeammate = null;
                    }
                
                    if (args.Entity == ClosestTeammateAttacker)
                    {
                        ClosestTeammateAttacker = null;
                    }
                }
            break;
			case EventId.EntityDamaged:
                // Damage events are skipped while the cooldown runs, and heals are never treated
                // as attacks.
                if (args.Entity != null && timer <= 0)
                {
                    DamageReceivedEvent dre = args as DamageReceivedEvent;
                    if (!dre.IsHeal())
                    {
                        Entity attacker = dre.Attacker;

                        HandleEntityDamaged(args.Entity, attacker);
                    }
                }
            break;
            case EventId.EntityManualDestinationSet:
            // A manual destination or a move toward the owner drops the tracked pair entirely.
            case EventId.EntityStartedMovingTowardsOwner:
                {
                    ClosestAttackedTeammate = null;
                    ClosestTeammateAttacker = null;
                }
            break;
        }
    }

    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        if (timer > 0)
        {
            timer -= dt;
        }
    }

    private void HandleEntityDamaged(Entity teammate, Entity attacker)
    {
        // The same pair is already tracked, so nothing changes and the cooldown is not restarted.
        if (ClosestAttackedTeammate == teammate && ClosestTeammateAttacker == attacker)
        {
            return;
        }

        if (!EntityUtils.IsValid(teammate) || teammate.TeamId != Entity.TeamId)
        {
            return;
        }

        if (!EntityUtils.IsValid(attacker) || attacker.TeamId == Entity.TeamId)
        {
            return;
        }

        // With a pair already held, the new teammate wins only if it is strictly closer by squared
        // distance. For example, old 25 and new 16 replaces the pair, while old 25 and new 25
        // keeps it. A building teammate always replaces a non-building one, whatever the distance.
        if (ClosestAttackedTeammate != null && ClosestTeammateAttacker != null)
        {
            float oldDistance = (ClosestAttackedTeammate.Position - Entity.Position).sqrMagnitude;
            float newDistance = (teammate.Position - Entity.Position).sqrMagnitude;
            bool skipCheck = true;
            if (!EntityUtils.IsBuilding(ClosestAttackedTeammate) && EntityUtils.IsBuilding(teammate))
            {
                skipCheck = false;
            }
            if (skipCheck && oldDistance <= newDistance)
            {
                return;
            }
        }

        ClosestAttackedTeammate = teammate;
        ClosestTeammateAttacker = attacker;

        TargetComponent targetComponent = Entity.Get<TargetComponent>(ComponentType.TargetComponent);
        // An attacker already set on the TargetComponent is left untouched.
        if (targetComponent != null && targetComponent.Attacker == null)
        {
            targetComponent.SetAttacker(ClosestTeammateAttacker);
        }

        timer = 4f;
    }

    private bool IsAttackerInRange()
    {
        if (!EntityUtils.IsValid(ClosestTeammateAttacker))
        {
            return false;
        }

        // Range is vision times a tuned multiplier, plus one when the attacked teammate is a
        // building: vision 10 with multiplier 1.5 gives 15, or 25 for a building.
        float multiplier = DebugEngine.Instance.closestTeammateAttackerVisionMultiplier;
        if (EntityUtils.IsBuilding(ClosestAttackedTeammate))
        {
            multiplier += 1;
        }

        float vision = Entity.Get<TargetComponent>(ComponentType.TargetComponent).VisionRange;

        float dist = (Entity.Position - ClosestTeammateAttacker.Position).magnitude;

        return dist <= (vision * multiplier);
    }
}

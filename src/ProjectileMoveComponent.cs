/*
 * Flies a projectile from where it was shot to its target and deals the shooter's attack power
 * there; nothing else in the game deals ranged damage. A Straight projectile flies to the point it
 * was aimed at. A Homing one follows its target's hit position while the target lives, turning
 * its heading at TurnSpeed degrees a second, and keeps to the last known point after that. On
 * arrival it hurts the target if the target is still in play, then leaves play at once.
 */
using UnityEngine;

public class ProjectileMoveComponent : EntityComponentBase
{
    public EntityVO DataVO { get; set; }
    public ProjectileMovementType MovementType { get; set; }
    public float Speed { get; set; }
    public float TurnSpeed { get; set; }
    public Entity Target { get; set; }
    public Entity Attacker { get; set; }
    public float AttackPower { get; set; }

    private Vector3 destination;
    private Vector3 heading;
    private bool isMoving;
    private float flightTimeLeft;

    public override void Destroy()
    {
        isMoving = false;
        Target = null;
        Attacker = null;
        base.Destroy();
    }

    public void StartMovingTo(Vector3 fromPos, Vector3 toPos)
    {
        Entity.GO.transform.position = fromPos;
        destination = toPos;
        heading = (toPos - fromPos).normalized;
        if (heading == Vector3.zero)
        {
            heading = Entity.GO.transform.forward;
        }
        // A homing shot that has not arrived after three times the straight flight lands anyway,
        // so one that circles its target cannot fly for ever.
        flightTimeLeft = 3f * Vector3.Distance(fromPos, toPos) / Speed + 1f;
        isMoving = true;
    }

    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        if (!isMoving)
        {
            return;
        }

        if (MovementType == ProjectileMovementType.Homing && EntityUtils.IsValid(Target))
        {
            destination = EntityUtils.GetHitPosition(Target);
        }

        Vector3 position = Entity.GO.transform.position;
        Vector3 toDestination = destination - position;
        float step = Speed * dt;
        flightTimeLeft -= dt;

        if (toDestination.magnitude <= step || flightTimeLeft <= 0f)
        {
            Entity.GO.transform.position = destination;
            Arrive();
            return;
        }

        if (MovementType == ProjectileMovementType.Homing)
        {
            Quaternion wanted = Quaternion.LookRotation(toDestination, Vector3.up);
            Quaternion rotation = Quaternion.RotateTowards(Quaternion.LookRotation(heading, Vector3.up), wanted, TurnSpeed * dt);
            Entity.GO.transform.rotation = rotation;
            heading = rotation * Vector3.forward;
        }

        Entity.GO.transform.position = position + heading * step;
    }

    private void Arrive()
    {
        isMoving = false;

        if (EntityUtils.IsValid(Target) && Target.Has<HealthComponent>(ComponentType.HealthComponent))
        {
            Target.Get<HealthComponent>(ComponentType.HealthComponent).TakeDamage(AttackPower, Attacker);
        }

        Entity.DeactivateLite();
    }
}

/*
 * Builds projectile entities. Setup attaches the movement and view components and parses the
 * movement type from the row's SubType. Configure reapplies the prefab, speed and turn speed on
 * each spawn. SetExtraParams takes the launch data to place the projectile, aim it and start its
 * flight.
 */
using UnityEngine;
public class EntityProjectileFactory : EntityFactory
{
    public static void SetupNewEntity(Entity entity, string uid, TeamID teamId, System.Object cookie = null)
    {
        entity.Add<EntityComponent>(ComponentType.EntityComponent);
        ProjectileMoveComponent projectileMoveComponent = entity.Add<ProjectileMoveComponent>(ComponentType.ProjectileMoveComponent);
        entity.Add<ViewLiteComponent>(ComponentType.ViewLiteComponent);

        EntityVO row = BaseVO.GetVO<EntityVO>(uid);

        entity.Get<EntityComponent>(ComponentType.EntityComponent).VO = row;
        projectileMoveComponent.DataVO = row;
        // The parse of SubType ignores case, and text that matches no ProjectileMovementType
        // member throws.
        projectileMoveComponent.MovementType = (ProjectileMovementType)System.Enum.Parse(typeof(ProjectileMovementType), row.SubType, true);
    }

    public static void ConfigureProjectileEntity(Entity entity, string uid, TeamID teamId, System.Object cookie = null)
    {
        // The position is cleared here, and CreateEntity places the entity after Configure.
        entity.GO.transform.position = Vector3.zero;

        EntityVO row = BaseVO.GetVO<EntityVO>(uid);
        entity.Get<ViewLiteComponent>(ComponentType.ViewLiteComponent).SetView(row.Prefab);

        ProjectileMoveComponent projectileMoveComponent = entity.Get<ProjectileMoveComponent>(ComponentType.ProjectileMoveComponent);
        projectileMoveComponent.Speed = row.Speed;
        projectileMoveComponent.TurnSpeed = row.TurnSpeed;
    }

    /// <summary>
    /// The position is set before LookAt so the projectile faces toPos from fromPos. Target,
    /// attacker and power are then given to the movement component before StartMovingTo.
    /// </summary>
    public static void SetExtraParams(Entity entity, Vector3 fromPos, Vector3 toPos, Entity target, Entity attacker, float attackPower)
    {
        entity.GO.transform.position = fromPos;
        entity.GO.transform.LookAt(toPos);

        ProjectileMoveComponent projectileMoveComponent = entity.Get<ProjectileMoveComponent>(ComponentType.ProjectileMoveComponent);
        projectileMoveComponent.Target = target;
        projectileMoveComponent.Attacker = attacker;
        projectileMoveComponent.AttackPower = attackPower;
        projectileMoveComponent.StartMovingTo(fromPos, toPos);
    }
}

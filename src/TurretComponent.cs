/*
 * Finds the child named Turret and, on each update, turns the weapon's rotating object toward a
 * valid target inside weapon range.
 */
using UnityEngine;

public class TurretComponent : EntityComponentBase
{
    public GameObject TurretGO { get; private set; }

    public override void Initialize()
    {
        this.TurretGO = Utils.FindGameObject(this.Entity.GO, "Turret");
    }

    public override void DoUpdate(float dt)
    {
        Entity entity = null;
        if (EntityUtils.GetValidTarget(this.Entity, ref entity))
        {
            if (this.Entity.Get<WeaponComponent>(ComponentType.WeaponComponent).IsInWeaponRange(entity.Position))
            {
                Vector3 cDirection = entity.Position - this.Entity.Position;
                Vector3 eulerRotation = Quaternion.LookRotation(cDirection.normalized, Vector3.up).eulerAngles;
                // Zeroing pitch and roll keeps the object upright, so it turns only around the
                // vertical axis.
                eulerRotation.x = 0;
                eulerRotation.z = 0;
                Quaternion goalRotation = Quaternion.Euler(eulerRotation);
                GameObject rotatingGO = EntityUtils.GetRotatingGOForWeapon(this.Entity);
                // Turns at most 180 degrees per second; at dt 0.1, a target 90 degrees away is
                // faced after five frames.
                rotatingGO.transform.rotation = Quaternion.RotateTowards(rotatingGO.transform.rotation, goalRotation, 180f * dt);
            }
        }
    }

    public override void Destroy()
    {
        this.TurretGO = null;
        base.Destroy();
    }
}

/// <summary>
/// How a projectile flies: Straight goes to the point it was aimed at; Homing turns toward its
/// target at its turn speed while the target lives. Projectile data names the type in SubType by
/// member name (case ignored).
/// </summary>
public enum ProjectileMovementType
{
    Straight,
    Homing,
}

/// <summary>
/// How an entity attacks. None, at 0, is no weapon and is the entity data's default; data names the
/// type by member name (case ignored).
/// </summary>
public enum WeaponType
{
    None,
    Melee,
    Projectile,
}

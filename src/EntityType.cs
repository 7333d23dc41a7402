/// <summary>
/// Top-level entity kinds; it has no Nothing member, so Building, at 0, is the default.
/// </summary>
public enum EntityType
{
    Building,
    Character,
    Projectile,
    Item,
    VFX,
}

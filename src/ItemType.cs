/// <summary>
/// What a collectible item does by itself. The Hero types buff the player's hero: HeroHealth heals
/// when consumed, HeroAttack and HeroDefense raise attack or defence while held. Nothing, at 0, is
/// for items whose whole effect comes from their collect or consume scripts. Item data names the
/// type by member name (case ignored).
/// </summary>
public enum ItemType
{
    Nothing,
    HeroHealth,
    HeroAttack,
    HeroDefense,
}

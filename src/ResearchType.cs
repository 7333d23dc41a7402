/// <summary>
/// What a research raises. Nothing, at 0, is no research. ResearchManager keeps one value for every
/// member, so each member needs its own value; research values are saved by their int, and research
/// data and flow scripts name the type by exact member name.
/// </summary>
public enum ResearchType
{
    Nothing,
    IncreaseUnitAttack,
    IncreaseBuildingHitPoints,
    IncreaseUnitSpeed,
    IncreaseUnitHealth,
    IncreaseMaxResourceCap,
}

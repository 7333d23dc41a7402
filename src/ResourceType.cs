/// <summary>
/// The resources a village gathers and spends. Nothing, at 0, means no resource: an idle villager,
/// or a building that neither holds nor yields one. Everything stands for all resources at once.
/// Building data names the type by member name (case ignored), with Nothing as the default.
/// </summary>
public enum ResourceType
{
    Nothing,
    Food,
    Wood,
    Stone,
    Everything,
}

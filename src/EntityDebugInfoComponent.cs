/// <summary>
/// Adds no members of its own beyond what EntityComponentBase provides.
/// </summary>
public class EntityDebugInfoComponent : EntityComponentBase
{
}

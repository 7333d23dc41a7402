using System.Collections.Generic;

/// <summary>
/// An AI brain that AIBrainManager can queue: GetComponents gives its AI actions to rank, and
/// OnActionFound hands back the best one found.
/// </summary>
public interface IAIBrainComponent
{
    List<GameComponentBase> GetComponents();
    void OnActionFound(AIActionBase action);
}

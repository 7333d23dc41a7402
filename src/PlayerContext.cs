/*
 * One side of a match, made by PlayerContextManager on its own "Player-<Team>" GameObject. It holds the
 * side's managers as its children, added in ComponentType order and set up with the team before
 * PlayerContextManager runs their registration and initialization: input only for a human side, the
 * AI player only for an AI side. The lifecycle reaches the children through the base class; events
 * are observed by the children themselves.
 */
using UnityEngine;

public class PlayerContext : GameComponentBase
{
    public TeamID TeamId { get; private set; }

    public InputManager InputManager { get; private set; }
    public PlayerManager PlayerManager { get; private set; }
    public BuildingManager BuildingManager { get; private set; }
    public ResourceManager ResourceManager { get; private set; }
    public ItemCollectibleManager ItemCollectibleManager { get; private set; }
    public PopulationManager PopulationManager { get; private set; }

    public void Create(TeamID teamId, GameObject go, PlayerContextManager owner, bool isAIPlayer)
    {
        TeamId = teamId;
        SetGO(go);

        if (!isAIPlayer)
        {
            InputManager = Add<InputManager>(ComponentType.InputManager);
            InputManager.Setup(teamId);
        }

        PlayerManager = Add<PlayerManager>(ComponentType.PlayerManager);
        PlayerManager.Setup(teamId);

        BuildingManager = Add<BuildingManager>(ComponentType.BuildingManager);
        BuildingManager.Setup(teamId);

        ResourceManager = Add<ResourceManager>(ComponentType.ResourceManager);
        ResourceManager.Setup(teamId, this);

        ItemCollectibleManager = Add<ItemCollectibleManager>(ComponentType.ItemCollectibleManager);
        ItemCollectibleManager.Setup(teamId, this);

        PopulationManager = Add<PopulationManager>(ComponentType.PopulationManager);
        PopulationManager.Setup(teamId);

        if (isAIPlayer)
        {
            Add<AIPlayerManager>(ComponentType.AIPlayerManager).Setup(teamId, this, true);
        }
    }
}

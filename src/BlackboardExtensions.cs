/*
 * Reads the game's two well-known blackboard variables: the entity a graph runs for ("Entity", set
 * by EntityFactory and ItemCollectibleManager) and the side an AI graph plays for ("PlayerContext",
 * set by AIPlayerManager). Blackboard and BlackboardSource both reach these through IBlackboard.
 */
using NodeCanvas.Framework;

public static class BlackboardExtensions
{
    public static Entity GetEntity(this IBlackboard blackboard)
    {
        return blackboard.GetValue<Entity>(Constants.VAR_ENTITY);
    }

    public static PlayerContext PlayerContext(this IBlackboard blackboard)
    {
        return blackboard.GetValue<PlayerContext>(Constants.VAR_PLAYER_CONTEXT);
    }
}

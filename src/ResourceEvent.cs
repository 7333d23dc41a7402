/*
 * A game event that carries a resource type, an integer amount and a team; SetParams fills all of
 * them together, and the setters are private.
 */
using UnityEngine;

public class ResourceEvent : GameEvent {
    public ResourceType ResourceType { get; private set; }
    public int ResourceAmount { get; private set; }
    public TeamID TeamId { get; private set; }

    public void SetParams(Entity entity, ResourceType resourceType, int amount, TeamID teamId) {
        Entity = entity;
        ResourceType = resourceType;
        ResourceAmount = amount;
        TeamId = teamId;
    }
}

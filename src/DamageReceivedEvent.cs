/*
 * Carries the damaged entity, its attacker and the amount dealt; a damage of zero or less counts
 * as a heal.
 */
using UnityEngine;

public class DamageReceivedEvent : GameEvent
{
    public float Damage { get; private set; }
    public Entity Attacker { get; private set; }

    public void SetParams(Entity entity, Entity attacker, float damage)
    {
        Entity = entity;
        Attacker = attacker;
        Damage  = damage;
    }

    public bool IsHeal()
    {
        return Damage <= 0.0f;
    }
}

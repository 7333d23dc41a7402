/*
 * Gives an entity a limited time in play. Setup starts the countdown again with the given number
 * of seconds; 0 or less means the entity never expires, which is also the state of a fresh or
 * reused entity. When the time is up the entity dies through its HealthComponent, so every death
 * observer hears of it, or is deactivated when it has none.
 */
using UnityEngine;

public class LifeSpanComponent : EntityComponentBase
{
    private float timeLeft;
    private bool isCounting;

    public void Setup(float seconds)
    {
        timeLeft = seconds;
        isCounting = seconds > 0f;
    }

    public override void Destroy()
    {
        isCounting = false;
        timeLeft = 0f;
        base.Destroy();
    }

    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        if (!isCounting)
        {
            return;
        }

        timeLeft -= dt;
        if (timeLeft <= 0f)
        {
            isCounting = false;
            HealthComponent healthComponent = Entity.Get<HealthComponent>(ComponentType.HealthComponent);
            if (healthComponent != null)
            {
                healthComponent.Die(false, false);
            }
            else
            {
                Entity.Deactivate();
            }
        }
    }
}

/*
 * Gives an entity a limited time in play. Setup starts the countdown again with the given number
 * of seconds; 0 or less means the entity never expires, which is also the state of a fresh or
 * reused entity. When the time is up the entity dies through its HealthComponent, so every death
 * observer hears of it.
 */
public class LifeSpanComponent : EntityComponentBase
{
    private float timeLeft;

    public void Setup(float seconds)
    {
        timeLeft = seconds;
    }

    public override void Destroy()
    {
        timeLeft = 0f;
        base.Destroy();
    }

    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        if (timeLeft <= 0f)
        {
            return;
        }

        timeLeft -= dt;
        if (timeLeft <= 0f)
        {
            Entity.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
        }
    }
}

/*
 * Holds the entity a pet follows and clears that link when either the owner or the pet itself
 * dies. When the owner dies, the pet's LifeSpanComponent is also set up with 20.
 */
using UnityEngine;

public class PetFollowerComponent : EntityComponentBase
{
    public Entity PetOwnerEntity { get; private set; }
    public override void Initialize()
    {
        // The pet starts without an owner. PetOwnerComponent.SetPetEntity assigns one after
        // spawning.
        SetOwner(null);
    }
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.EntityDied);
    }
    public override void OnEvent(EventId eventId, GameEvent args)
    {
        if (eventId == EventId.EntityDied)
        {
            if (args.Entity != null && args.Entity == PetOwnerEntity)
            {
                // The owner is cleared first, so later events no longer match the dead owner.
                SetOwner(null);
                Entity.Get<LifeSpanComponent>(ComponentType.LifeSpanComponent).Setup(20f);
            }
            else if (args.Entity != null && args.Entity == Entity)
            {
                SetOwner(null);
            }
        }
    }
    public void SetOwner(Entity owner)
    {
        PetOwnerEntity = owner;
    }
}

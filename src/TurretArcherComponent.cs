/*
 * Plays a turret's attack animation when its own weapon reports it is ready to fire. Initialize
 * makes sure the turret object carries an AnimationEventObject. OnEvent narrows the shared
 * EntityWeaponReadyToFire event down to this entity. When no animation can play, it sends
 * AnimationEventAttackReceived straight away instead.
 */
using UnityEngine;

public class TurretArcherComponent : EntityComponentBase
{
    public override void RegisterEvents()
    {
        base.RegisterEvents();
        this.ObserveEvent(EventId.EntityWeaponReadyToFire);
    }
    
    public override void Initialize()
    {
        base.Initialize();
        if (this.Entity.Has<TurretComponent>(ComponentType.TurretComponent) && this.Entity.Get<TurretComponent>(ComponentType.TurretComponent).TurretGO != null)
        {
            TurretComponent turretComponent = this.Entity.Get<TurretComponent>(ComponentType.TurretComponent);
            // Adds the component only when missing, so repeated initialization leaves a single
            // copy.
            if (turretComponent.TurretGO.GetComponent<AnimationEventObject>() == null)
            {
                turretComponent.TurretGO.AddComponent<AnimationEventObject>();
            }
        }
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        base.OnEvent(eventId, args);
        if (eventId == EventId.EntityWeaponReadyToFire)
        {
            // Every turret observes this event, so events for other entities are ignored here.
            if (args.Entity != null && args.Entity == this.Entity)
            {
                if (this.Entity.Has<TurretComponent>(ComponentType.TurretComponent) && this.Entity.Get<TurretComponent>(ComponentType.TurretComponent).TurretGO != null)
                {
                    TurretComponent turretComponent = this.Entity.Get<TurretComponent>(ComponentType.TurretComponent);
                    // A missing Animator or an inactive view takes the else branch, so the attack
                    // event is sent whether or not the animation plays.
                    if (turretComponent.TurretGO.GetComponent<Animator>() != null && this.Entity.Get<ViewComponent>(ComponentType.ViewComponent).ViewGO.activeSelf)
                    {
                        turretComponent.TurretGO.GetComponent<Animator>().SetTrigger("Attack");
                    }
                    else
                    {
                        Context.Me.EventManager.SendEvent(EventId.AnimationEventAttackReceived, this.Entity);
                    }
                }
            }
        }
    }

}

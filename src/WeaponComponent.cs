/*
 * Drives a unit's attacks in two phases: a click on the attack buttons (for the selected unit) or
 * the cooldown-based auto-attack in DoUpdate only announces that the weapon is ready. The hit
 * itself happens later, when the animation event for this same entity comes back. Projectile
 * weapons then request a shot, and ShootProjectile spawns the projectile. Melee weapons damage the
 * current target directly. The special attack heals the unit if its team can afford the cost.
 */
using UnityEngine;

public class WeaponComponent : EntityComponentBase
{
    public float AttackPowerBuff;
    private const string specialAttackCostId = "costWarriorSpecialAttack";
    public WeaponType WeaponType { get; set; }
    /// <summary>
    /// Effective power is base plus buff, e.g. 10 + 5 = 15, so a special attack heals 45.
    /// </summary>
    public float AttackPower { get { return BaseAttackPower + AttackPowerBuff; } }
    public float WeaponRange { get; set; }

  
    public float BaseAttackPower = 10;
    public float CooldownTime = 1;
    /// <summary>
    /// IsInWeaponRange reads only this squared value; the default 64 means 8 units.
    /// </summary>
    public float WeaponRangeSquared = 8 * 8;

    /// <summary>
    /// Starts at 0 so the first tick with a valid target can attack at once.
    /// </summary>
    private float cooldownTimer;

    private GameObject gunLocator;

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.AnimationEventAttackReceived);
        ObserveEvent(EventId.AnimationEventSpecialAttackReceived);
        ObserveEvent(EventId.UIAttackButtonClicked);
        ObserveEvent(EventId.UISpecialAttackButtonClicked);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        switch (eventid)
        {
            case EventId.UIAttackButtonClicked:
                if (EntityUtils.IsSelected(Entity))
                {
                    OnReadyToAttack();
                }
                break;

            case EventId.UISpecialAttackButtonClicked:
                if (EntityUtils.IsSelected(Entity))
                {
                    OnReadyToSpecialAttack();
                }
                break;

            case EventId.AnimationEventAttackReceived:
                    // Animation events reach every listener, so only events for this entity
                    // trigger a hit.
                    if (args.Entity != null && args.Entity == Entity)
                    {
                        PerformAttack();
                    }
                    break;

            case EventId.AnimationEventSpecialAttackReceived:
                if (args.Entity != null && args.Entity == Entity)
                {
                    PerformSpecialAttack();
                }
                break;
        }
    }

    public override void Initialize()
    {
        // May stay null; ShootProjectile then falls back to a point above the entity.
        gunLocator = Utils.FindGameObject(Entity.GO, "locator_gun");
        cooldownTimer = 0;
    }

    public override void DoUpdate(float dt)
    {
        if (Entity.Get<TargetComponent>(ComponentType.TargetComponent).IsTargetValid())
        {
            // The timer runs down only while a target is valid and is reset once it drops below
            // zero, even if the facing or range checks then fail. With CooldownTime 1, that allows
            // at most one attempt per second.
            cooldownTimer -= dt;
            if (cooldownTimer < 0)
            {
                cooldownTimer = CooldownTime;
                Vector3 targetLocation = Entity.Get<TargetComponent>(ComponentType.TargetComponent).Target.Position;

                bool thirdpersonModeShouldHandleAutoAttack = Context.Me.GameplayManager.IsThirdPersonView();

                // In third-person view the selected unit is left out of auto-attack, and other
                // units still auto-attack. The target must also be in front, or pass Utils.IsEqual
                // with the entity's position at tolerance 1.
                if((thirdpersonModeShouldHandleAutoAttack == false || thirdpersonModeShouldHandleAutoAttack && !EntityUtils.IsSelected(Entity)) && 
                    (EntityUtils.IsTargetInFront(Entity, targetLocation) || Utils.IsEqual(Entity.Position, targetLocation, 1)))
                {
                    if (IsInWeaponRange(targetLocation))
                    {
                        OnReadyToAttack();
                    }
                }
            }
        }
    }

    void OnReadyToAttack()
    {
        // The whoosh plays when the swing is announced, before the hit from DoMeleeDamage.
        if(WeaponType == WeaponType.Melee && Context.Me.GameplayManager.IsThirdPersonView())
        {
            Context.Me.EventManager.SendEvent(EventId.PlaySFX, Entity, "MeleeSwordWhoosh");
        }

        Context.Me.EventManager.SendEvent(EventId.EntityWeaponReadyToFire, Entity);
    }

    private void OnReadyToSpecialAttack()
    {
        Context.Me.EventManager.SendEvent(EventId.EntitySpecialReadyToFire, Entity);
    }

    private void PerformAttack()
    {
        if (WeaponType == WeaponType.Projectile)
        {
            Context.Me.EventManager.SendEvent(EventId.ShootProjectileRequested, Entity);
        }
        else if (WeaponType == WeaponType.Melee)
        {
            DoMeleeDamage();
        }
    }

    private void PerformSpecialAttack()
    {
        // Affordability is checked before any effect; the cost is consumed only after the heal.
        if (Context.Me.PlayerContextManager.GetPlayer(Entity.TeamId).ResourceManager.IsCostAffordable(specialAttackCostId))
        {
            Utils.PlayVFX("vfxSpecialAttackWarrior", Entity.Position, Quaternion.identity);
            Context.Me.EventManager.SendEvent(EventId.PlaySFX, Entity, "WarriorAbility");
            Entity.Get<HealthComponent>(ComponentType.HealthComponent).Heal(AttackPower * 3);
            Context.Me.PlayerContextManager.GetPlayer(Entity.TeamId).ResourceManager.TryConsumingCost(specialAttackCostId, Entity);
        }
    }

    public void ShootProjectile(string projectileId, string vfxId = null)
    {
        Entity target = Entity.Get<TargetComponent>(ComponentType.TargetComponent).Target;
        bool hasTarget = target != null && target.GO != null;

        // Without a locator, shots start one unit above the entity's origin.
        Vector3 gunLocatorPosition = gunLocator != null ? gunLocator.transform.position : (Entity.GO.transform.position + Vector3.up);

        Entity projectile = EntityFactory.CreateEntity(projectileId, EntityType.Projectile, TeamID.Neutral, gunLocatorPosition, Quaternion.identity);
        // With no live target, the shot aims at a point 20 units ahead along the entity's facing.
        EntityProjectileFactory.SetExtraParams(projectile, gunLocatorPosition, hasTarget ? EntityUtils.GetHitPosition(target) : Entity.Position + Entity.GO.transform.forward * 20, target, Entity, AttackPower);

        if (gunLocator != null && !string.IsNullOrEmpty(vfxId))
        {
            EntityFactory.CreateEntity(vfxId, EntityType.VFX, TeamID.Neutral, gunLocator.transform.position, gunLocator.transform.rotation);
        }

        Context.Me.EventManager.SendEvent(EventId.EntityPerformedAttack, Entity);
    }

    private void DoMeleeDamage()
    {
        DoMeleeDamage(AttackPower);
    }

    private void DoMeleeDamage(float attackPower)
    {
        // Time passes between the ready event and the animation event, so the target is checked
        // again here.
        if (Entity.Get<TargetComponent>(ComponentType.TargetComponent).IsTargetValid())
        {
            Entity.Get<TargetComponent>(ComponentType.TargetComponent).Target.Get<HealthComponent>(ComponentType.HealthComponent).TakeDamage(attackPower, Entity);
            Context.Me.EventManager.SendEvent(EventId.EntityPerformedAttack, Entity);
            Context.Me.EventManager.SendEvent(EventId.PlaySFX, Entity, "MeleeSword");

            Entity target = Entity.Get<TargetComponent>(ComponentType.TargetComponent).Target;
            // After damage is applied the target is validated once more, and blood shows only on
            // characters, turned to face back toward the attacker.
            if(EntityUtils.IsValid(target) && EntityUtils.IsCharacter(target))
            {
                Utils.PlayVFX("vfxBloodSplatter", EntityUtils.GetHitPosition(target), Quaternion.LookRotation((Entity.Position - target.Position).normalized, Vector3.up));
            }
        }
    }

    public bool IsInWeaponRange(Vector3 targetPos)
    {
        // Compares squared distances, so no square root is needed: a distance of 6 gives 36 ≤ 64,
        // which is in range.
        return ((Entity.Position - targetPos).sqrMagnitude <= WeaponRangeSquared);
    }
}

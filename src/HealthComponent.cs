/*
 * Holds an entity's current and maximum health and its defence, and is the one place where
 * damage, heals and deaths happen. Every change of health is told as EntityDamaged (a heal as a
 * negative damage). A hit that empties health sends EntityAboutToDie first, so capture can refill
 * it, and the entity dies only if its health is still empty afterwards. A death sends EntityDied
 * while the entity is still whole, then deactivates it. Values the factories set before
 * Initialize (the health) are kept; the dead flag and the base defence start over on each spawn.
 */
using UnityEngine;

public class HealthComponent : EntityComponentBase
{
    public float CurHealth { get; private set; }
    public float MaxHealth { get; private set; }
    public float BaseDefense { get; set; }
    public float DefenseBuff { get; set; }

    public bool IsAlive { get { return !isDead; } }

    private bool isDead;

    /// <summary>
    /// EntityDied has its own payload per component: its observers may kill other entities while
    /// it is being sent, which would overwrite a shared cookie under the later observers.
    /// </summary>
    private DamageReceivedEvent diedEvent = new DamageReceivedEvent();

    public override void RegisterEvents()
    {
        base.RegisterEvents();
        ObserveEvent(EventId.ResearchIncreaseHealthCompleted);
    }

    public override void Initialize()
    {
        base.Initialize();
        isDead = false;
        BaseDefense = 0f;
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        if (eventId == EventId.ResearchIncreaseHealthCompleted)
        {
            // A finished unit-health research raises the local team's living units, like
            // BuildingComponent does for buildings; a tag limits it to units carrying that tag.
            if (!isDead && EntityUtils.IsCharacter(Entity) && Entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId &&
                (string.IsNullOrEmpty(args.StringValue) || EntityUtils.HasTag(Entity, args.StringValue)))
            {
                EntityVO row = Entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterRow;
                SetAllHealth(row.Health + Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseUnitHealth, Entity));
            }
        }
    }

    public void SetAllHealth(float health)
    {
        MaxHealth = health;
        CurHealth = health;
    }

    public void SetCurHealth(float health)
    {
        CurHealth = Mathf.Clamp(health, 0f, MaxHealth);
    }

    public void Heal(float amount)
    {
        if (isDead || amount <= 0f)
        {
            return;
        }

        float healed = Mathf.Min(MaxHealth, CurHealth + amount) - CurHealth;
        if (healed <= 0f)
        {
            return;
        }

        CurHealth += healed;
        SendDamageEvent(EventId.EntityDamaged, null, -healed);
    }

    public void TakeDamage(float attackPower, Entity attacker)
    {
        if (isDead || attackPower <= 0f)
        {
            return;
        }

        // Defence is subtracted from the attack power, and a hit always takes at least 1.
        float damage = Mathf.Max(attackPower - (BaseDefense + DefenseBuff), 1f);
        CurHealth = Mathf.Max(0f, CurHealth - damage);
        SendDamageEvent(EventId.EntityDamaged, attacker, damage);

        if (!isDead && CurHealth <= 0f)
        {
            // Capture reads the attacker's team, so only a hit with an attacker announces it.
            if (attacker != null)
            {
                SendDamageEvent(EventId.EntityAboutToDie, attacker, damage);
            }

            // Capture may have refilled the health while EntityAboutToDie was being sent.
            if (!isDead && CurHealth <= 0f)
            {
                KillEntity(attacker, false);
            }
        }
    }

    /// <summary>
    /// Kills the entity at once, with no attacker and no EntityAboutToDie. forceDeactivate skips
    /// the SpawnManager's death animation and cleanup delay.
    /// </summary>
    public void Die(bool isFromNetwork, bool forceDeactivate)
    {
        Kill(null, isFromNetwork, forceDeactivate);
    }

    /// <summary>
    /// isFromNetwork is true when the other player already decided this death, so it is not sent
    /// back.
    /// </summary>
    public void KillEntity(Entity attacker, bool isFromNetwork)
    {
        Kill(attacker, isFromNetwork, false);
    }

    private void Kill(Entity attacker, bool isFromNetwork, bool forceDeactivate)
    {
        if (isDead)
        {
            return;
        }

        isDead = true;
        CurHealth = 0f;

        // Deaths by damage happen on both sides of a match; only a death without an attacker is
        // sent to the other player.
        if (attacker == null && !isFromNetwork && !PhotonNetwork.offlineMode)
        {
            MultiplayerEventManager.SendNetworkEvent(NetworkEvents.KillEntityNotByEntity, Entity.EntityNumber, true);
        }

        diedEvent.Reset();
        diedEvent.SetParams(Entity, attacker, 0f);
        Context.Me.EventManager.SendEvent(EventId.EntityDied, diedEvent);

        Entity.Deactivate(forceDeactivate);
    }

    private void SendDamageEvent(EventId eventId, Entity attacker, float damage)
    {
        DamageReceivedEvent damageEvent = Context.Me.CookieManager.DamageReceivedEvent;
        damageEvent.Reset();
        damageEvent.SetParams(Entity, attacker, damage);
        Context.Me.EventManager.SendEvent(eventId, damageEvent);
    }
}

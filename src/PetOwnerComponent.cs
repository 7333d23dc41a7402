/*
 * Keeps a pet alongside its entity. It spawns the pet when the entity initializes, drops the
 * reference when either of them dies, and respawns the pet every 10 seconds while none is valid.
 * SetPetId must be called first. With an empty id, SpawnPet does nothing and the timer keeps
 * cycling.
 */
using UnityEngine;

public class PetOwnerComponent : EntityComponentBase
{
    public string PetId { get; private set; }
    public Entity PetEntity { get; private set; }
    private const float RESPAWN_TIME = 10f;
    private const float INITIAL_SPAWN_TIME = 10f;
    private float initialSpawnTimer;
    private float respawnTimer;

    public override void Initialize()
    {
        PetEntity = null;
        initialSpawnTimer = 0f;
        respawnTimer = 0f;

    }
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntityDied);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.EntityInitialized:
                // Reacts only to this component's own entity, and skips spawning if a valid pet
                // already exists, for example one given through SetPetEntity.
                if (args.Entity != null && args.Entity == Entity && !EntityUtils.IsValid(PetEntity))
                {
                    SpawnPet();
                }
                break;
            case EventId.EntityDied:
                if (args.Entity != null && args.Entity == Entity)
                {
                    PetEntity = null;
                }
                else if(args.Entity != null && args.Entity == PetEntity)
                {
                    PetEntity = null;
                }
                break;
        }
    }

    public override void DoUpdate(float dt)
    {
        // The timer runs only while there is no valid pet. If the pet dies at 0 s, a new one
        // spawns once 10 s have built up.
        if(!EntityUtils.IsValid(PetEntity))
        {
            respawnTimer += dt;
            if (respawnTimer >= RESPAWN_TIME)
            {
                SpawnPet();
                // The timer resets even if spawning produced nothing, so the next attempt comes
                // another 10 s later.
                respawnTimer = 0;
            }
        }
    }
    private void SpawnPet()
    {
        if (!string.IsNullOrEmpty(PetId))
        {
            Vector3 spawnPosition = Utils.GetRandomPosition(1, 3, Entity.Position);
            // The pet joins the owner's team.
            PetEntity = Context.Me.SpawnManager.SpawnCharacter(PetId, spawnPosition , Entity.TeamId, 1, Entity.EntityNumber);
            // Links the new pet back to this owner and sets its stance to FollowTeamLeader.
            SetPetEntity(PetEntity);
        }
    }
    public void SetPetEntity(Entity petEntity)
    {
        // A null pet is ignored, and the current reference stays as it was.
        if (petEntity != null)
        {
            PetEntity = petEntity;
            PetEntity.Get<PetFollowerComponent>(ComponentType.PetFollowerComponent).SetOwner(Entity);
            PetEntity.Get<StanceComponent>(ComponentType.StanceComponent).SetStance(StanceType.FollowTeamLeader);
        }
    }

    public void SetPetId(string petId)
    {
        this.PetId = petId;
    }
}

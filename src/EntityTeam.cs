/*
 * Tracks one team's entities and base building and throttles their updates. Elapsed time builds up
 * until it reaches the skip time, and then each active entity gets DoUpdate and DoLateUpdate with
 * the whole built-up time. Update must run before LateUpdate each frame, because only LateUpdate
 * resets the timer and returns finished entities to the pool.
 */
using System.Collections.Generic;
using UnityEngine;
public class EntityTeam
{
    public TeamID TeamID
    {
        get;
        private set;
    }

    public List<Entity> EntityList
    {
        get;
        private set;
    }

    public Entity BaseBuilding
    {
        get;
        private set;
    }

    private float UPDATE_SKIP_TIME;
    private float updateSkipTimer;

    public EntityTeam(TeamID team, float updateSkipTime)
    {
        TeamID = team;
        UPDATE_SKIP_TIME = updateSkipTime;
        EntityList = new List<Entity>();
    }

    public void SetBaseBuilding(Entity baseEntity)
    {
        BaseBuilding = baseEntity;
    }

    public void Update(float dt)
    {
        // Example: with a skip time of 0.1 and frames of 0.04, the timer reads 0.04 and 0.08 (both
        // skipped), then 0.12, so entities update once with dt 0.12.
        updateSkipTimer += dt;
        if (updateSkipTimer < UPDATE_SKIP_TIME) return;

        for (int i = 0; i < EntityList.Count; i++)
        {
            Entity entity = EntityList[i];
            if (entity.IsActive == true)
            {
                entity.DoUpdate(updateSkipTimer);
            }
        }
    }

    public void LateUpdate(float dt)
    {
        if (updateSkipTimer < UPDATE_SKIP_TIME) return;

        for (int i = 0; i < EntityList.Count; i++)
        {
            Entity entity = EntityList[i];
            if (entity.IsActive == true)
            {
                entity.DoLateUpdate(updateSkipTimer);
            }
        }
        // Only entities that are inactive and already cleaned up go back to the pool here.
        ReturnEntitiesToPool(false);

        if (updateSkipTimer >= UPDATE_SKIP_TIME)
        {
            updateSkipTimer = 0f;
        }
    }

    private void ReturnEntitiesToPool(bool force = false)
    {
        // The loop walks backwards so that RemoveAt does not shift items that have not been
        // visited yet.
        for (int i = EntityList.Count - 1; i >= 0; i--)
        {
            Entity entity = EntityList[i];
            if (force == true || (entity.IsActive == false && entity.IsCleanedUp == true))
            {
                EntityList.RemoveAt(i);
                Context.Me.PoolManager.ReturnEntity(entity);
            }
        }
    }

    public void Destroy()
    {
        updateSkipTimer = 0f;

        if (EntityList != null)
        {
            for (int i = 0; i < EntityList.Count; i++)
            {
                Entity target = EntityList[i];
                // Each entity is deactivated and flagged as cleaned up, and then the forced return
                // empties the whole list into the pool.
                target.Deactivate(true);
                target.SetCleanedUpFlag();
            }
            ReturnEntitiesToPool(true);
            EntityList.Clear();
        }

        BaseBuilding = null;
    }
}

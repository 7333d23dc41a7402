/*
 * Tracks a building's resource stock and the one worker villager bound to it. A resource site
 * without a living worker sends WorkerVillagerNeeded every two seconds. Each CollectResource call
 * takes one unit of stock, and once the stock is empty the building dies on its worker's next
 * deposit. Storage buildings and buildings with no resource type never request workers.
 */
using UnityEngine;

public class BuildingResourceComponent : EntityComponentBase {
    public ResourceType ResourceType { get; private set; }
    public bool IsStorage { get; private set; }
    public Entity Worker { get; private set; }
    public int ResourceMaxAmount { get; private set; }
    public int ResourceCurrentAmount { get; private set; }
    /// <summary>
    /// Amount handed out per collection, whatever the number of units left.
    /// </summary>
    public int ResourceCollectionAmount;

    // spawn worker if worker is gone
    private const float WORKER_RESPAWN_DELAY = 2f;
    /// <summary>
    /// Starts at 0, so the first request goes out on the first update that finds no living worker.
    /// </summary>
    private float workerRespawnTimer;

    public BuildingResourceComponent(){
        ResourceType = ResourceType.Nothing;
    }

    /// <summary>
    /// Refills the stock to ResourceMaxAmount and drops any worker reference.
    /// </summary>
    public override void Initialize(){
        base.Initialize();
        Worker = null;
        ResourceCurrentAmount = ResourceMaxAmount;
    }

    public override void RegisterEvents() {
        base.RegisterEvents();
        ObserveEvent(EventId.ResourceDeposited);
        ObserveEvent(EventId.EntityDied);
    }

    public override void OnEvent(EventId eventId, GameEvent args) {
        switch (eventId) {
            // Clearing the reference lets DoUpdate start requesting a replacement worker.
            case EventId.EntityDied:
                if (args.Entity != null && args.Entity == Worker) {
                    Worker = null;
                }
                break;
            case EventId.ResourceDeposited:
                // The building is removed only when its own worker deposits after the stock has
                // run out, so the last load is delivered before the site dies.
                if (args.Entity != null && args.Entity == Worker) {
                    if (ResourceCurrentAmount <= 0) {
                        Entity.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
                    }
                }
                break;
        }
    }

    public void SetResourceType(ResourceType type, bool isStorage){
        ResourceType = type;
        IsStorage = isStorage;
    }

    public void SetResourceAmount(int resourceAmount, int collectionAmount){
        ResourceMaxAmount = resourceAmount;
        ResourceCurrentAmount = ResourceMaxAmount;
        ResourceCollectionAmount = collectionAmount;
    }

    /// <summary>
    /// Removes one unit per call and returns ResourceCollectionAmount, or 0 once the stock is
    /// empty. The half-capacity event fires only on the call that crosses 50%: with a maximum of
    /// 10, going from 6 to 5 moves the ratio from 0.6 to 0.5 and sends it, and later calls do not.
    /// </summary>
    public int CollectResource() {
        int collectionAmount = 0;
        if (ResourceCurrentAmount > 0) {
            float ratio = (float)ResourceCurrentAmount / (float)ResourceMaxAmount;
            ResourceCurrentAmount--;
            float newRatio = (float)ResourceCurrentAmount / (float)ResourceMaxAmount;
            if (ratio > 0.5f && newRatio <= 0.5f) {
                Context.Me.EventManager.SendEvent(EventId.ResourceCollectedHalfCapacity, Entity);
            }
            collectionAmount = ResourceCollectionAmount;
        }
        return collectionAmount;
    }

    public bool IsResourceSiteBuilding() {
        return ResourceType != ResourceType.Nothing && !IsStorage;
    }

    /// <summary>
    /// Sends a current worker back to idle before binding the new one, which is pointed at this
    /// building and its resource type; passing null only empties the slot.
    /// </summary>
    public void SetWorker(Entity worker){
        // Set Existing worker idle
        if (HasWorker()) {
            EntityUtils.SetVillagerIdle(Worker);
            Worker = null;
        }

        if (worker != null) {
            CharacterResourceComponent charResComp = worker.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent);
            charResComp.SetResourceType(ResourceType);
            charResComp.SetResourceSiteEntity(Entity);
        }

        Worker = worker;
    }

    /// <summary>
    /// A worker counts only if it is alive and its own resource site still points back at this
    /// building, so a villager reassigned elsewhere no longer counts.
    /// </summary>
    public bool HasWorker() {
        return Worker.IsValidAndAlive() &&
                Worker.Has<CharacterResourceComponent>(ComponentType.CharacterResourceComponent) &&
                Worker.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent).ResourceSiteEntity == Entity;
    }

    public override void DoUpdate(float dt) {
        base.DoUpdate(dt);
        if (!Worker.IsValidAndAlive() && IsResourceSiteBuilding()) {
            workerRespawnTimer -= dt;
            if (workerRespawnTimer <= 0f) {
                workerRespawnTimer = WORKER_RESPAWN_DELAY;
                Context.Me.EventManager.SendEvent(EventId.WorkerVillagerNeeded, Entity);
            }
        }
    }
}

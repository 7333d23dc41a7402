/*
 * A villager's gathering job: the resource it gathers (Nothing when idle), the site it gathers at,
 * the storage building it carries to, and the amount in its hands. The AI actions fill these in
 * turn; depositing credits the carried amount to the villager's team through
 * ResourceReceivedFromEntity. A site or storage that dies is forgotten, so the AI looks for
 * another. The job is cleared when the villager leaves play, so a pooled villager comes back idle.
 */
public class CharacterResourceComponent : EntityComponentBase
{
    public ResourceType ResourceType { get; private set; }
    public Entity ResourceSiteEntity { get; private set; }
    public Entity ResourceStorageSiteEntity { get; private set; }

    private int resourceAmount;

    public override void RegisterEvents()
    {
        base.RegisterEvents();
        ObserveEvent(EventId.EntityDied);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        if (eventId == EventId.EntityDied && args.Entity != null)
        {
            if (args.Entity == ResourceSiteEntity)
            {
                ResourceSiteEntity = null;
            }
            if (args.Entity == ResourceStorageSiteEntity)
            {
                ResourceStorageSiteEntity = null;
            }
        }
    }

    public override void Destroy()
    {
        ClearJob();
        base.Destroy();
    }

    public void SetResourceType(ResourceType resourceType)
    {
        ResourceType = resourceType;
    }

    public void SetResourceSiteEntity(Entity site)
    {
        ResourceSiteEntity = site;
    }

    public void SetResourceStorageSiteEntity(Entity storage)
    {
        ResourceStorageSiteEntity = storage;
    }

    public void SetResourceAmount(int amount)
    {
        resourceAmount = amount;
    }

    public bool HasResourceInHand()
    {
        return resourceAmount > 0;
    }

    public void DepositResource()
    {
        if (resourceAmount > 0)
        {
            ResourceEvent resourceEvent = Context.Me.CookieManager.ResourceEvent;
            resourceEvent.SetParams(Entity, ResourceType, resourceAmount, Entity.TeamId);
            Context.Me.EventManager.SendEvent(EventId.ResourceReceivedFromEntity, resourceEvent);
            resourceAmount = 0;
        }
    }

    public bool IsIdle()
    {
        return ResourceType == ResourceType.Nothing;
    }

    public void BecomeIdle()
    {
        ClearJob();
        HideToolsAndItems();
    }

    public void HideToolsAndItems()
    {
        Context.Me.EventManager.SendEvent(EventId.VillagerHidToolsAndItems, Entity);
    }

    private void ClearJob()
    {
        ResourceType = ResourceType.Nothing;
        ResourceSiteEntity = null;
        ResourceStorageSiteEntity = null;
        resourceAmount = 0;
    }
}

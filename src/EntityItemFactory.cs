/*
 * Builds item entities whose look can come from an ItemVO named by a string cookie, overriding the
 * EntityVO prefab. Setup attaches the fixed components, plus an ItemComponent when the cookie
 * resolves to a row. Configure also runs on pooled reuse; it adds or updates the ItemComponent and
 * swaps the view only when the item row changes.
 */
using ZendaLix.GameData;
using UnityEngine;

public class EntityItemFactory : EntityFactory
{
    public static void SetupNewEntity(Entity entity, string uid, TeamID teamId, System.Object cookie = null)
    {
        entity.Add<EntityComponent>(ComponentType.EntityComponent);
        entity.Add<HealthComponent>(ComponentType.HealthComponent);
        entity.Add<ViewLiteComponent>(ComponentType.ViewLiteComponent);
        entity.Add<MinimapComponent>(ComponentType.MinimapComponent);
        entity.Add<LifeSpanComponent>(ComponentType.LifeSpanComponent);

        EntityVO row = BaseVO.GetVO<EntityVO>(uid);
        entity.CleanupTime = row.CleanupTimeInSecs;

        entity.Get<EntityComponent>(ComponentType.EntityComponent).VO = row;

        string prefab = row.Prefab;
        string behaviourTree = row.BehaviourTree;
        string script = row.Script;

        // A null or non-string cookie keeps the EntityVO prefab and adds no ItemComponent.
        if (cookie is string)
        {
            ItemVO itemRow = BaseVO.GetVO<ItemVO>((string)cookie);
            if (itemRow != null)
            {
                prefab = itemRow.Prefab;
                ItemComponent itemComponent = entity.Add<ItemComponent>(ComponentType.ItemComponent);
                itemComponent.VO = itemRow;
            }
        }

        SetupBehaviourTreeAndScript(entity, behaviourTree, script);

        // If neither row supplies a prefab, no view is set.
        if (!string.IsNullOrEmpty(prefab))
        {
            entity.Get<ViewLiteComponent>(ComponentType.ViewLiteComponent).SetView(prefab);
        }
    }

    public static void ConfigureEntity(Entity entity, string uid, TeamID teamId, System.Object cookie = null)
    {
        // The position is reset here, and EntityFactory.CreateEntity then moves the entity to the
        // spawn point after Configure.
        entity.GO.transform.position = Vector3.zero;

        EntityVO row = BaseVO.GetVO<EntityVO>(uid);

        entity.Get<HealthComponent>(ComponentType.HealthComponent).SetAllHealth(row.Health);
        entity.Get<MinimapComponent>(ComponentType.MinimapComponent).SetMinimap(row.MinimapPrefab);

        if (cookie is string)
        {
            ItemVO itemRow = BaseVO.GetVO<ItemVO>((string)cookie);
            if (itemRow != null)
            {
                ItemComponent itemComponent = entity.Get<ItemComponent>(ComponentType.ItemComponent);
                // A pooled entity first built without an item cookie has no ItemComponent, so one
                // is added here when needed.
                if (itemComponent == null)
                {
                    itemComponent = entity.Add<ItemComponent>(ComponentType.ItemComponent);
                }
                // An unchanged row is skipped so the same view is not set again. The view is
                // replaced only when the new row has a prefab.
                if (itemComponent.VO != itemRow)
                {
                    itemComponent.VO = itemRow;
                    if (!string.IsNullOrEmpty(itemRow.Prefab))
                    {
                        entity.Get<ViewLiteComponent>(ComponentType.ViewLiteComponent).SetView(itemRow.Prefab);
                    }
                }
            }
        }
    }
}

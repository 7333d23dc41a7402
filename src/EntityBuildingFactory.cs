/*
 * Builds building entities in two steps from an EntityVO looked up by uid. SetupNewEntity attaches
 * the component set, including extra resource, barracks, research or turret components chosen by
 * the VO's subtype. ConfigureBuildingEntity then fills those components with stats, view, minimap
 * and health, and plays the spawn sound. Configure fetches several components without checking, so
 * Setup must run on the entity first.
 */
using System;
using UnityEngine;

public class EntityBuildingFactory : EntityFactory
{
    public static void SetupNewEntity(Entity entity, string uid, TeamID teamId, object cookie = null)
    {
        var VO = BaseVO.GetVO<EntityVO>(uid);

        entity.Add<EntityComponent>(ComponentType.EntityComponent);
        entity.Add<HealthComponent>(ComponentType.HealthComponent);
        entity.Add<ViewComponent>(ComponentType.ViewComponent);
        entity.Add<BuildingComponent>(ComponentType.BuildingComponent);
        entity.Add<MinimapComponent>(ComponentType.MinimapComponent);
        entity.Add<TeamComponent>(ComponentType.TeamComponent);
        entity.Add<CapturableComponent>(ComponentType.CapturableComponent);

        entity.Get<EntityComponent>(ComponentType.EntityComponent).VO = VO;
        entity.Get<BuildingComponent>(ComponentType.BuildingComponent).DataVO = VO;
        entity.Get<BuildingComponent>(ComponentType.BuildingComponent).IsTargetable = VO.IsTargetable;

        entity.Add<LifeSpanComponent>(ComponentType.LifeSpanComponent);

        // Parsing ignores case and throws if SubType names no BuildingType.
        BuildingType buildingType = (BuildingType)Enum.Parse(typeof(BuildingType), VO.SubType, true);

        BuildingResourceComponent resourceComponent = null;
        // A resource component is added only when the VO names a resource type other than Nothing.
        if(!string.IsNullOrEmpty(VO.ResourceType))
        {
            ResourceType resourceType = (ResourceType)Enum.Parse(typeof(ResourceType), VO.ResourceType, true);
            if(resourceType != ResourceType.Nothing)
            {
                resourceComponent = entity.Add<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
                resourceComponent.SetResourceType(resourceType, VO.IsResourceStorage);
                // Only non-storage buildings start holding an amount based on their capacity.
                if(!VO.IsResourceStorage)
                {
                    resourceComponent.SetResourceAmount(VO.ResourceCapacity, 1);
                }
            }
        }

        // Subtypes not listed here get only the base set of components.
        switch(buildingType) 
        {
            case BuildingType.Barracks:
                entity.Add<BuildingBarracksComponent>(ComponentType.BuildingBarracksComponent);
                break;
            case BuildingType.Statue:
                entity.Add<ResearchComponent>(ComponentType.ResearchComponent);
                break;
            // These subtypes all become shooters with targeting, a weapon and turret logic.
            case BuildingType.TownCenter:
            case BuildingType.BaseTurret:
            case BuildingType.CapturableFire:
            case BuildingType.EnemyTowerSpawner:
                entity.Add<TargetComponent>(ComponentType.TargetComponent);
                entity.Add<WeaponComponent>(ComponentType.WeaponComponent);
                entity.Add<TurretComponent>(ComponentType.TurretComponent);
                entity.Add<TurretArcherComponent>(ComponentType.TurretArcherComponent);
                // The weapon type also comes from VO text, with case ignored.
                WeaponType weaponType = (WeaponType)Enum.Parse(typeof(WeaponType), VO.WeaponType, true);
                entity.Get<WeaponComponent>(ComponentType.WeaponComponent).WeaponType = weaponType;
                break;
        }

        // Runs after every component is in place.
        SetupBehaviourTreeAndScript(entity, VO.BehaviourTree, VO.Script);
    }

    public static void ConfigureBuildingEntity(Entity entity, string uid, TeamID teamId, object cookie = null)
    {
        var VO = BaseVO.GetVO<EntityVO>(uid);

        BuildingType buildingType = (BuildingType)Enum.Parse(typeof(BuildingType), VO.SubType, true);

        entity.Get<MinimapComponent>(ComponentType.MinimapComponent).SetMinimap(VO.MinimapPrefab);

        // Only buildings that received a weapon in SetupNewEntity get attack stats.
        if(entity.Has<WeaponComponent>(ComponentType.WeaponComponent))
        {
            var weaponComponent = entity.Get<WeaponComponent>(ComponentType.WeaponComponent);
            weaponComponent.BaseAttackPower = VO.Attack;
            weaponComponent.WeaponRange = VO.WeaponRange;
            // The squared range is stored alongside the range: a range of 12 gives 144.
            weaponComponent.WeaponRangeSquared = VO.WeaponRange * VO.WeaponRange;
            weaponComponent.CooldownTime = VO.WeaponCooldown;
        }

        if(entity.Has<TargetComponent>(ComponentType.TargetComponent))
        {
            entity.Get<TargetComponent>(ComponentType.TargetComponent).VisionRange = VO.TargetVisionRange;
        }

        entity.Get<BuildingComponent>(ComponentType.BuildingComponent).SetBuildingType(buildingType);
        entity.Get<ViewComponent>(ComponentType.ViewComponent).SetView(VO);
        // Health is the VO base plus the global building research bonus; base 500 with a bonus of
        // 50 sets 550.
        entity.Get<HealthComponent>(ComponentType.HealthComponent).SetAllHealth(VO.Health + Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseBuildingHitPoints, entity));

        // The spawn sound is requested by event rather than played here.
        Context.Me.EventManager.SendEvent(EventId.PlaySFX, entity, VO.SpawnSound);
    }
}

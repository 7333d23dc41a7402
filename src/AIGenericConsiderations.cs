/*
 * Shared yes/no checks that actions combine in Evaluate, each reading an entity's movement,
 * target, weapon or resource components; most answer false when the entity is not valid or lacks
 * the needed component.
 */
using UnityEngine;

public static class AIGenericConsiderations
{
    public static bool IsMoving( Entity entity )
    {
        // False for an invalid entity or one without a MoveComponent, so such entities count as
        // stopped.
        bool isMoving = false;
        if ( EntityUtils.IsValid( entity ) && entity.Has<MoveComponent>( ComponentType.MoveComponent ) )
        {
            isMoving = entity.Get<MoveComponent>( ComponentType.MoveComponent ).IsMoving;
        }
        return isMoving;
    }

    public static bool HasValidTarget( Entity entity )
    {
        return EntityUtils.IsValid( entity ) && entity.Has<TargetComponent>( ComponentType.TargetComponent ) && entity.Get<TargetComponent>( ComponentType.TargetComponent ).IsTargetValid();
    }

    public static bool HasValidManualTarget( Entity entity )
    {
        return EntityUtils.IsValid( entity ) && entity.Has<TargetComponent>( ComponentType.TargetComponent ) && entity.Get<TargetComponent>( ComponentType.TargetComponent ).IsManualTargetValid();
    }

    /// <summary>
    /// Moving counts as manual only when the current destination matches the manual destination
    /// within 0.001; the single &amp; evaluates both sides and gives the same result as &amp;&amp;.
    /// </summary>
    public static bool IsMovingToManuallySetPosition( Entity entity )
    {
        bool isMovingToManualPosition = false;
        MoveComponent moveComponent = entity.Get<MoveComponent>( ComponentType.MoveComponent );
        // When Get yields null the answer is false; the entity itself is not validity-checked
        // here.
        if ( moveComponent != null )
        {
            bool isDestinationManuallyDefined = Utils.IsEqual( moveComponent.Destination, moveComponent.ManualDestination, 0.001f );
            isMovingToManualPosition = ( EntityUtils.IsMoving( entity ) & isDestinationManuallyDefined );
        }
        return isMovingToManualPosition;
    }
    public static bool HasResourceInHand( Entity entity )
    {
        return EntityUtils.IsValid( entity ) && entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) && entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ).HasResourceInHand();
    }

    public static bool IsTargetInWeaponRange( Entity entity )
    {
        // Needs a valid target and a WeaponComponent; the range test uses the target's position.
        if ( EntityUtils.IsValid( entity ) && entity.Has<TargetComponent>( ComponentType.TargetComponent ) && entity.Get<TargetComponent>( ComponentType.TargetComponent ).IsTargetValid() )
        {
            Entity targetEntity = entity.Get<TargetComponent>( ComponentType.TargetComponent ).Target;
            return entity.Has<WeaponComponent>( ComponentType.WeaponComponent ) && entity.Get<WeaponComponent>( ComponentType.WeaponComponent ).IsInWeaponRange( targetEntity.Position );
        }

        return false;
    }

    public static bool IsTargetTooClose( Entity entity )
    {
        // Adds only the validity check in front of the EntityUtils test.
        return EntityUtils.IsValid( entity ) && EntityUtils.IsTargetTooClose( entity );
    }

    /// <summary>
    /// True only for a site that is set, valid and alive, so a site that has died reads as no site
    /// and the find action can rank again.
    /// </summary>
    public static bool HasResourceSite( Entity entity )
    {
        bool hasResourceSite = false;
        if ( EntityUtils.IsValid( entity ) && entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
        {
            CharacterResourceComponent characterResourceComponent = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
            if ( characterResourceComponent.ResourceSiteEntity != null && EntityUtils.IsValidAndAlive( characterResourceComponent.ResourceSiteEntity ) )
            {
                hasResourceSite = true;
            }
        }
        return hasResourceSite;
    }

    public static bool HasResourceStorageSite( Entity entity )
    {
        bool hasResourceStorageSite = false;
        if ( EntityUtils.IsValid( entity ) && entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
        {
            CharacterResourceComponent characterResourceComponent = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
            if ( characterResourceComponent.ResourceStorageSiteEntity != null && EntityUtils.IsValidAndAlive( characterResourceComponent.ResourceStorageSiteEntity ) )
            {
                hasResourceStorageSite = true;
            }
        }
        return hasResourceStorageSite;
    }

    public static bool IsAtResourceSite( Entity entity )
    {
        bool isAtResourceSite = false;
        if ( EntityUtils.IsValid( entity ) && entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
        {
            CharacterResourceComponent characterResourceComponent = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
            // The || chain short-circuits, so the site's BuildingResourceComponent is read only
            // once the site is set, valid and alive; a resource type that differs between villager
            // and site also counts as not there.
            if ( characterResourceComponent.ResourceSiteEntity == null || EntityUtils.IsValidAndAlive( characterResourceComponent.ResourceSiteEntity ) == false ||
                 characterResourceComponent.ResourceType != characterResourceComponent.ResourceSiteEntity.Get<BuildingResourceComponent>( ComponentType.BuildingResourceComponent ).ResourceType )
            {
                isAtResourceSite = false;
            }
            else
            {
                // Distance is taken to the position EntityUtils reports as closest on the site to
                // the villager, not to the site's own position.
                Vector3 closestPointToResourceSite = EntityUtils.GetClosestPositionToEntity( characterResourceComponent.ResourceSiteEntity, entity.Position );
                // The threshold is a squared-distance constant, matching a squared comparison.
                if ( Utils.HasReachedTarget( entity.Position, closestPointToResourceSite, Constants.BUILDING_REACHED_DISTANCE_SQR_CHECK ) )
                {
                    isAtResourceSite = true;
                }
            }
        }
        return isAtResourceSite;
    }

    public static bool IsAtResourceStorageSite( Entity entity )
    {
        bool isAtResourceStorageSite = false;
        if ( EntityUtils.IsValid( entity ) && entity.Has<CharacterResourceComponent>( ComponentType.CharacterResourceComponent ) )
        {
            CharacterResourceComponent characterResourceComponent = entity.Get<CharacterResourceComponent>( ComponentType.CharacterResourceComponent );
            // Unlike the resource-site check, no resource type match is required here.
            if ( characterResourceComponent.ResourceStorageSiteEntity == null || EntityUtils.IsValidAndAlive( characterResourceComponent.ResourceStorageSiteEntity ) == false )
            {
                isAtResourceStorageSite = false;
            }
            else
            {
                Vector3 closestPointToResourceStorageSite = EntityUtils.GetClosestPositionToEntity( characterResourceComponent.ResourceStorageSiteEntity, entity.Position );
                if ( Utils.HasReachedTarget( entity.Position, closestPointToResourceStorageSite, Constants.BUILDING_REACHED_DISTANCE_SQR_CHECK ) )
                {
                    isAtResourceStorageSite = true;
                }
            }
        }
        return isAtResourceStorageSite;
    }
}

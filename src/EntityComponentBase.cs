/*
 * Base for entity components. It stores the owning Entity, binds the component to its parent
 * GameObject when it is added, and offers a null-safe check that an event targets this entity.
 */
using UnityEngine;

public abstract class EntityComponentBase : GameComponentBase
{
    public Entity Entity
    {
        get;
        private set;
    }

    public void SetEntity(Entity entity)
    {
        Entity = entity;
    }

    public override void OnAddedToContainer(GameObject parentGO)
    {
        base.OnAddedToContainer(parentGO);
        SetGO(parentGO);
    }

    protected bool IsSameEntity(GameEvent args)
    {
        return args != null && args.Entity != null && args.Entity == Entity;
    }
}

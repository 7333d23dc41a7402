/*
 * A MonoBehaviour that marks a game object as a game entity, holding its type id, number, team and
 * lifecycle flags. CreateEntity attaches it, names the object by type id, puts it on the Clickable
 * layer and makes sure an AudioSource exists. Activate, Destroy and the deactivation methods move
 * it between active and cleaned-up states. CompareTo gives a stable ordering.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class Entity : GameComponentBase, IComparable
{
    public object HealthBarCache = null;
    public string TypeId { get; private set; }
    public int EntityNumber { get; private set; }
    public EntityType EntityType { get; private set; }
    public bool IsActive { get; private set; }
    public bool IsCleanedUp { get; private set; }
    public float CleanupTime { get; set; }
    public Transform Transform { get { return GO.transform; } }
    public Vector3 Position { get { return GO.transform.position; } }
    public Quaternion Rotation { get { return GO.transform.rotation; } }
    public TeamID TeamId { get; set; }
    public AudioSource AudioSource { get; private set; }
    public Sequence Sequence { get; set; }
    public bool IsPlayer = false;
    public bool IsSelected = false;

    public static Entity CreateEntity(GameObject go, string typeId, EntityType type)
    {
        Entity entity = go.AddComponent<Entity>();
        entity.TypeId = typeId;
        entity.EntityType = type;
        entity.SetGO(go);
        entity.GO.name = typeId;
        entity.GO.layer = LayerMask.NameToLayer("Clickable");
        entity.UpdateDebugInfo();

        // An existing AudioSource is reused; a new one is added with playOnAwake off and volume
        // 0.5.
        if(entity.AudioSource == null)
        {
            entity.AudioSource = entity.GO.GetComponent<AudioSource>();
            if(entity.AudioSource == null)
            {
                entity.AudioSource = entity.GO.AddComponent<AudioSource>();
                entity.AudioSource.playOnAwake = false;
                entity.AudioSource.volume = 0.5f;
            }
        }

        entity.Sequence = null;

        return entity;
    }

    public void SetEntityNumber(int number)
    {
        EntityNumber = number;
    }

    public void SetTeamId(TeamID teamId)
    {
        TeamId = teamId;
        UpdateDebugInfo();
    }

    public void UpdateDebugInfo()
    {
    }

    protected override void OnInitialized()
    {
        Activate();
        // Projectiles and VFX are activated without broadcasting EntityInitialized.
        if(EntityType != EntityType.Projectile && EntityType != EntityType.VFX)
        {
            Context.Me.EventManager.SendEvent(EventId.EntityInitialized, this);
        }
    }

    /// <summary>
    /// Binds each added component back to this entity; components are expected to derive from
    /// EntityComponentBase.
    /// </summary>
    protected override void OnComponentAdded<T>(T component)
    {
        (component as EntityComponentBase).SetEntity(this);
    }

    public override void DoUpdate(float dt)
    {
        // Mirrors IsActive into canUpdate before the base update, so a deactivated entity stops
        // updating its components.
        if(canUpdate != IsActive)
        {
            canUpdate = IsActive;
        }
        base.DoUpdate(dt);
    }

    public override void DoLateUpdate(float dt)
    {
        base.DoLateUpdate(dt);
    }

    /// <summary>
    /// Clears the selection and cleaned-up flags, so a reused object starts fresh.
    /// </summary>
    public void Activate()
    {
        IsActive = true;
        IsSelected = false;
        IsCleanedUp = false;
        GO.SetActive(true);
    }

    public void SetCleanedUpFlag()
    {
        if(GO.activeSelf)
        {
            GO.SetActive(false);
        }
        if(!IsCleanedUp)
        {
            IsCleanedUp = true;
        }
    }

    /// <summary>
    /// Skips the deactivation event and the spawn manager, and always hides the object.
    /// </summary>
    public void DeactivateLite()
    {
        Destroy();
        GO.SetActive(false);
        IsCleanedUp = true;
    }

    public override void Destroy()
    {
        base.Destroy();
        IsActive = false;
        IsPlayer = false;
    }

    /// <summary>
    /// Broadcasts first, while the entity still reports itself active, then destroys it.
    /// </summary>
    public void Deactivate(bool force = false)
    {
        Context.Me.EventManager.SendEvent(EventId.EntityAboutToDeactivate, this);
        Destroy();

        // The spawn manager may take over the deactivation; if it declines, or force is set, the
        // object is hidden and marked cleaned up here.
        if(force || !Context.Me.SpawnManager.TryHandleEntityDeactivation(this))
        {
            GO.SetActive(false);
            IsCleanedUp = true;
        }
    }

    /// <summary>
    /// The direct cast throws for a non-Entity argument; a null argument sorts before this entity,
    /// which returns 1.
    /// </summary>
    public int CompareTo(object obj)
    {
        Entity entity = (Entity)obj;
        if(entity != null && entity == this)
        {
            return 0;
        }
        if(entity == null)
        {
            return 1;
        }
        // Orders by EntityNumber (3 against 5 gives -1) and breaks ties by Unity instance id, so
        // two distinct entities never compare equal.
        int result = EntityNumber.CompareTo(entity.EntityNumber);
        return result != 0 ? result : GetInstanceID().CompareTo(entity.GetInstanceID());
    }
}

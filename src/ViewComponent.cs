/*
 * Owns the visible model of an entity. SetView picks a prefab from the entity row and instantiates
 * it once under the entity's GameObject. DoUpdate checks every one to two seconds whether, in
 * third-person view, a model of another team is farther than 100 units from the camera, and hides
 * it if so. Events show the model again on init, before deactivation and when switching to
 * top-down view, and turn its capsule collider on at init and off at death.
 */
using UnityEngine;

public class ViewComponent : EntityComponentBase
{
    public string AssetId { get; private set; }


    private int PrefabIndex { get; set; }


    public GameObject ViewGO { get; private set; }


    private EntityVO entityVoRow;


    private bool hasDepletedHalfResources = false;
    /// <summary>
    /// Check interval, rerolled after each check.
    /// </summary>
    private float SEARCH_TIME = 1f;
    private float searchTimer;


    private bool hidden;

    public override void Initialize()
    {
        hidden = false;
        base.Initialize();
    }

    public override void RegisterEvents()
    {
        base.RegisterEvents();

        ObserveEvent(EventId.ResourceCollectedHalfCapacity);
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntityAboutToDeactivate);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.GameViewToggled);
    }

    /// <summary>
    /// The distance check runs only after more than SEARCH_TIME has passed, which spreads the cost
    /// over frames.
    /// </summary>
    public override void DoUpdate(float dt)
    {
        searchTimer += dt;
        if (searchTimer <= SEARCH_TIME)
            return;

        searchTimer = 0f;
        // A random interval of 1 to 2 seconds keeps many entities from checking on the same frame.
        SEARCH_TIME = Random.Range(1f, 2f);

        // In any other view nothing changes here. Switching to top-down brings models back through
        // GameViewToggled.
        if (!Context.Me.GameplayManager.IsThirdPersonView())
            return;

        if (!EntityUtils.IsValid(Entity))
            return;

        if (ViewGO == null)
            return;

        // The local player's own team is never hidden.
        if (Entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
            return;


        bool hide = false;

        Vector3 dirToViewGO = Camera.main.transform.position - ViewGO.transform.position;
        // 10000 is 100 squared, so models more than 100 units from the camera are hidden.
        if (dirToViewGO.sqrMagnitude > 10000f)
        {
            hide = true;
        }

        // HideViewGO is only called when the state changes, so SetActive isn't called every check.
        if (!hide && hidden)
        {
            HideViewGO(false);
        }
        else if (hide && !hidden)
        {
            HideViewGO(true);
        }
    }

    private void HideViewGO(bool hide)
    {
        hidden = hide;
        if (ViewGO != null)
        {
            ViewGO.SetActive(!hide);
        }
    }


    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            // Each case acts only when the event is about this component's own entity, except
            // GameViewToggled, which applies to every entity.
            case EventId.EntityInitialized:
                if (args.Entity != null && args.Entity == Entity)
                {
                    EnableCharacterCollider(true);

                    if (hidden)
                    {
                        HideViewGO(false);
                    }
                }
                break;

            // Shows the model again before deactivation, so a pooled entity isn't reused with its
            // view still inactive.
            case EventId.EntityAboutToDeactivate:
                if (args.Entity != null && args.Entity == Entity)
                {
                    if (hidden)
                    {
                        HideViewGO(false);
                    }
                }
                break;

            case EventId.GameViewToggled:
                if (EntityUtils.IsValid(Entity) && ViewGO != null && Context.Me.GameplayManager.IsTopDownView() && hidden)
                {
                    HideViewGO(false);
                }
                break;

            case EventId.EntityDied:
                if (args.Entity != null && args.Entity == Entity)
                {
                    EnableCharacterCollider(false);
                }
                break;
            case EventId.ResourceCollectedHalfCapacity:
                if (args.Entity != null && args.Entity == Entity)
                {
                    hasDepletedHalfResources = true;
                }
                break;
        }
    }

    /// <summary>
    /// Does nothing if there is no view or if the view has no CapsuleCollider.
    /// </summary>
    private void EnableCharacterCollider(bool enable)
    {
        CapsuleCollider cc = ViewGO != null ? ViewGO.GetComponent<CapsuleCollider>() : null;
        if (ViewGO != null && cc != null)
        {
            cc.enabled = enable;
        }
    }


    /// <summary>
    /// A single Prefab takes priority over PrefabArray. If both are empty, no view is loaded.
    /// </summary>
    public void SetView(EntityVO row)
    {
        entityVoRow = row;

        string prefab = null;
        int prefabIndex = -1;

        if (!string.IsNullOrEmpty(row.Prefab))
        {
            prefab = row.Prefab;
        }
        else if (row.PrefabArray != null && row.PrefabArray.Count > 0)
        {
            // Picks one prefab from the array at random; the exclusive upper bound keeps the index
            // in range.
            prefabIndex = Random.Range(0, row.PrefabArray.Count);

            prefab = row.PrefabArray[prefabIndex];
            PrefabIndex = prefabIndex;
        }

        if (!string.IsNullOrEmpty(prefab))
        {
            SetView("Prefabs/Entities/", prefab);
        }
    }


    private void SetView(string assetType, string assetId)
    {
        AssetId = assetId;

        // The prefab is instantiated only once; later calls keep the existing instance and only
        // update AssetId and the parenting.
        if (ViewGO == null)
        {
            GameObject prefab = Context.Me.AssetManager.GetPrefab(assetType, assetId);
            ViewGO = Object.Instantiate(prefab);

            ViewGO.name = assetId;
            ViewGO.AddComponent<AnimationEventObject>();

            // Characters get a kinematic Rigidbody with gravity off, so physics doesn't move the
            // model while its colliders take part in collisions.
            if (EntityUtils.IsCharacter(Entity))
            {
                Rigidbody rb = ViewGO.AddComponent<Rigidbody>();
                rb.useGravity = false;
                rb.isKinematic = true;
            }
        }

        // The view is reattached and its local position and rotation are reset on every call, so
        // it follows the entity's GameObject.
        ViewGO.transform.parent = Entity.GO.transform;

        ViewGO.transform.localPosition = Vector3.zero;
        ViewGO.transform.localRotation = Quaternion.identity;
    }
}

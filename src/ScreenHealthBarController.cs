/*
 * Shows floating health bars over damaged characters and the player, with one pooled bar object
 * per entity. Damage events are throttled to one every 0.8 seconds across all entities. Each shown
 * event attaches a bar through the entity's HealthBarCache, either reusing the cached wrapper,
 * popping one from the pool or instantiating the prefab under HealthBarContainer. Once a second,
 * DoUpdate refreshes the fill and screen position of every listed bar, then resets inactive bars,
 * unlinks them from their entity and moves them from the list back to the pool. Death events only
 * reset a bar and leave its removal to the next sweep.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ScreenHealthBarController : ScreenControllerBase
{
    // health bar
    List<EntityHealthbarWrapper> healthBarList;   // all the health bars spawned!
    /// <summary>
    /// healthBarList holds the wrappers in use and is swept in DoUpdate; healthbarPool holds reset
    /// wrappers whose GameObjects are kept inactive for reuse.
    /// </summary>
    Stack<EntityHealthbarWrapper> healthbarPool;
    /// <summary>
    /// Collects frame time in DoUpdate; the sweep runs when it passes one second, then it restarts
    /// from zero.
    /// </summary>
    float healthBarUpdateTimer;
    GameObject containerGO;
    const float TIME_BETWEEN_HEALTH_TEXT = 0.8f; // only show one health text every 0.8 seconds if there are multiple enemies standing together dying
    /// <summary>
    /// Counts down in DoUpdate and is shared by all entities; a damage event is only shown once it
    /// is at or below zero.
    /// </summary>
    float healthTextShowTimer;

    private class EntityHealthbarWrapper
    {
        public Entity Entity;
        public float CurHealth;
        public GameObject HealthBarGO;
        public Image HealthBarImage;
        /// <summary>
        /// Seconds left before the bar hides itself; it is set to 5 on a visible change and
        /// decreased by the dt passed to UpdateHealthBar.
        /// </summary>
        public float HealthBarModifiedTimer;
        /// <summary>
        /// Fill fraction last made visible; a new fraction within 0.001 of it does not restart the
        /// 5 second timer.
        /// </summary>
        public float LastShownHealthPct;
        public bool IsActive;

        /// <summary>
        /// Keeps HealthBarGO and HealthBarImage so the wrapper can be pooled; LastShownHealthPct
        /// returns to 1, so the next drop below full counts as a change.
        /// </summary>
        public void Reset()
        {
            if (HealthBarGO != null && HealthBarGO.activeSelf)
            {
                HealthBarGO.SetActive(false);
            }
            Entity = null;
            CurHealth = 0f;
            HealthBarModifiedTimer = 0f;
            LastShownHealthPct = 1f;
            IsActive = false;
        }
    }

    public override void Initialize()
    {
        healthTextShowTimer = 0;

        // The collections and the container lookup are only created when missing, so calling
        // Initialize again keeps the existing bars and pooled objects.
        if (healthBarList == null)
        {
            healthBarList = new List<EntityHealthbarWrapper>();
        }
        if (healthbarPool == null)
        {
            healthbarPool = new Stack<EntityHealthbarWrapper>();
        }
        healthBarUpdateTimer = 0f;
        if (containerGO == null)
        {
            containerGO = Utils.FindGameObject(ScreenGO, "HealthBarContainer");
        }
        Show(true);
    }


    public override void RegisterEvents()
    {
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.EntityDamaged);
    }

    public override void DoUpdate(float dt)
    {
        if(healthTextShowTimer > 0)
        {
            healthTextShowTimer -= dt;
        }
        if (healthBarUpdateTimer > 1f)
        {
            return;
        }

        healthBarUpdateTimer += dt;
        if (healthBarUpdateTimer > 1f)
        {
            healthBarUpdateTimer = 0f;
            // Walks backwards so that RemoveAt(i) does not shift entries that have not been
            // visited yet.
            for (int i = healthBarList.Count - 1; i >= 0; i--)
            {
                EntityHealthbarWrapper wrapper = healthBarList[i];
                // Passes dt as 1 because the sweep runs about once a second, so the 5 second hide
                // timer takes roughly five sweeps to run out.
                UpdateHealthBar(wrapper, 1f);
                if (!wrapper.IsActive)
                {
                    // The cache is cleared only while it still points at this wrapper, so a link
                    // the entity holds to another wrapper is left alone.
                    if (wrapper.Entity != null && wrapper.Entity.HealthBarCache == wrapper)
                    {
                        wrapper.Entity.HealthBarCache = null;
                    }
                    wrapper.Reset();
                    healthbarPool.Push(wrapper);
                    healthBarList.RemoveAt(i);
                }
            }
        }
    }

    public override void Destroy()
    {
        // Every bar in use is reset and pushed to the pool, so its GameObject stays available for
        // reuse.
        for (int i = 0; i < healthBarList.Count; i++)
        {
            EntityHealthbarWrapper wrapper = healthBarList[i];
            wrapper.Reset();
            healthbarPool.Push(wrapper);
        }
        healthBarList.Clear();
        base.Destroy();
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        Entity entity = args.Entity;
        // Only characters and the player get bars; events for other entity types are ignored.
        if (entity.EntityType != EntityType.Character && !entity.IsPlayer)
        {
            return;
        }

        switch (eventId)
        {
            case EventId.EntityDamaged:
                if (entity != null && healthTextShowTimer <= 0f)
                {
                    // Restarts the throttle, so damage to any entity during the next 0.8 seconds
                    // shows no bar.
                    healthTextShowTimer = TIME_BETWEEN_HEALTH_TEXT;

                    DamageReceivedEvent dmgArgs = args as DamageReceivedEvent;
                    ShowHealthBar(-dmgArgs.Damage, entity);
                }
                break;

            case EventId.EntityDied:
                // The wrapper is only reset here and stays in healthBarList; with Entity now null,
                // the next sweep marks it inactive and moves it to the pool.
                if (entity != null && entity.HealthBarCache != null)
                {
                    ((EntityHealthbarWrapper) entity.HealthBarCache)?.Reset();
                    entity.HealthBarCache = null;
                }
                break;

        }

    }

    void ShowHealthBar(float value, Entity entity)
    {
        if (entity == null || !EntityUtils.IsEntityOnScreen(entity))
        {
            return;
        }

        EntityHealthbarWrapper wrapper = null;
        GameObject prefab = Context.Me.AssetManager.GetPrefab("Prefabs/UI/", "Healthbar");
        bool addToLists = false;
        // An entity that already has a bar reuses it without being added to the list a second
        // time.
        if (entity.HealthBarCache != null && entity.HealthBarCache is EntityHealthbarWrapper)
        {
            wrapper = (EntityHealthbarWrapper)entity.HealthBarCache; // reference must still be valid.
        }
        else if (healthbarPool.Count <= 0)
        {
            GameObject go = GameObject.Instantiate(prefab) as GameObject;
            // Passing false keeps the prefab's local layout under the container instead of its
            // world position.
            go.transform.SetParent(containerGO.transform, false);
            Image image = Utils.FindGameObject(go, "Bar").GetComponent<Image>();
            wrapper = new EntityHealthbarWrapper();
            wrapper.HealthBarGO = go;
            wrapper.HealthBarImage = image;
            addToLists = true;
        }
        else
        {
            wrapper = healthbarPool.Pop();
            wrapper.HealthBarGO.SetActive(true);
            addToLists = true;
        }
        // Only new or pooled wrappers are linked to the entity and listed; a cached wrapper
        // already is.
        if (addToLists)
        {
            wrapper.Entity = entity;
            wrapper.LastShownHealthPct = 1f;
            wrapper.IsActive = true;
            entity.HealthBarCache = wrapper;
            healthBarList.Add(wrapper);
        }

        // Passes dt 0 so this refresh does not shorten the hide timer.
        UpdateHealthBar(wrapper, 0f);
    }

    void UpdateHealthBar(EntityHealthbarWrapper wrapper, float dt)
    {
        Entity entity = wrapper.Entity;
        GameObject healthBarGO = wrapper.HealthBarGO;
        float curHealth = wrapper.CurHealth;

        // Clearing IsActive makes the next DoUpdate sweep return the wrapper to the pool.
        if (entity == null || !EntityUtils.IsEntityOnScreen(entity) || !EntityUtils.IsEntityVisible(entity))
        {   // don't need health bar updates for entities off screen and stuff without health.
            wrapper.IsActive = false;
            return;
        }
        // Fill and visibility only change when health has moved by more than 0.001 since the last
        // refresh.
        if (!Utils.IsEqual(curHealth, entity.Get<HealthComponent>(ComponentType.HealthComponent).CurHealth, 0.001f))
        {
            curHealth = entity.Get<HealthComponent>(ComponentType.HealthComponent).CurHealth;
            wrapper.CurHealth = curHealth;
            float pct = curHealth / entity.Get<HealthComponent>(ComponentType.HealthComponent).MaxHealth;

            wrapper.HealthBarImage.fillAmount = pct;
            // Example: 45 of 100 health gives pct 0.45, which is below 0.99 and differs from the
            // starting 1, so the bar shows for 5 seconds. Healing back to 100 gives 1.0, which is
            // not shown, and the bar hides once its timer has run out.
            bool show = pct < 0.99f && !Utils.IsEqual(pct, wrapper.LastShownHealthPct, 0.001f);
            if (show)
            {
                wrapper.HealthBarGO.SetActive(true);
                wrapper.LastShownHealthPct = pct;
                wrapper.HealthBarModifiedTimer = 5f;
            }
            else if (!show && wrapper.HealthBarGO.activeSelf && wrapper.HealthBarModifiedTimer <= 0)
            { // hide the health bar if it's full
                wrapper.HealthBarGO.SetActive(false);
                wrapper.IsActive = false;
                return;
            }
        }

        // Once the timer reaches zero the bar is hidden and flagged for pooling, even if health is
        // still low.
        if (wrapper.HealthBarModifiedTimer > 0f)
        {
            wrapper.HealthBarModifiedTimer -= dt;
            if (wrapper.HealthBarModifiedTimer <= 0f)
            {
                wrapper.HealthBarGO.SetActive(false);
                wrapper.IsActive = false;
                return;
            }
        }

        GameObject go = entity.GO;
        // Places the bar at the screen point of the entity's world position; between sweeps it
        // keeps the position from its last refresh.
        Utils.SetScreenPosFromWorldPos(healthBarGO, ScreenRootGO, go.transform.position);
    }
}

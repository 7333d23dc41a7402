/*
 * Keeps one team's food, wood and stone amounts and their storage caps, and lets other code check,
 * spend and grant costs against them. Caps are rebuilt from debug-engine base values times a
 * multiplier plus research. Resource buildings then raise or lower them as they appear and die,
 * and every cap has a constant floor. All amount changes go through SetResource, which clamps to
 * zero and the cap and announces the new amount and the delta, but only for the local player's
 * team. Pickup items come from per-type pools, are shown for three seconds by DoUpdate, then are
 * hidden and pushed back, so Initialize must run before CreateItem.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourceManager : ManagerBase, ISaveable
{
    /// <summary>
    /// Team whose resources this instance tracks; events for other teams are ignored, and
    /// notifications go out only when this is the local player's team. Set by Setup.
    /// </summary>
    public TeamID TeamId { get; private set; }

    public PlayerContext PlayerContext { get; private set; }
    
    /// <summary>
    /// Holds the stone amount: every Stone case in the getters, setters and save code maps to these
    /// Gold members.
    /// </summary>
    public int ResourceGold { get; private set; }

    public int ResourceFood { get; private set; }

    public int ResourceWood { get; private set; }

    public int ResourceGoldMax { get; private set; }

    public int ResourceFoodMax { get; private set; }

    public int ResourceWoodMax { get; private set; }

    /// <summary>
    /// Filled once by Initialize with Food, Wood and Stone.
    /// </summary>
    public List<ResourceType> ResourceList { get; private set; }

    private float resourceAccumulator = 0f;

    private float RESOURCE_PER_SECOND = 0.5f;

    private int appliedResearchCapBonus;

    private Sprite foodIcon;

    private Sprite woodIcon;

    private Sprite stoneIcon;
    
    private bool itemsLoaded;

    private GameObject foodItemPrefab;

    private GameObject woodItemPrefab;

    private GameObject stoneItemPrefab;

    /// <summary>
    /// Idle pickup items keyed by the int value of their ResourceType; Initialize creates one stack
    /// per resource.
    /// </summary>
    private Dictionary<int, Stack<ItemObject>> itemPool;

    /// <summary>
    /// Items currently shown in the world; DoUpdate counts each one down and returns it to its
    /// pool.
    /// </summary>
    private List<ItemObject> liveItemList;

    /// <summary>
    /// Pairs a pickup GameObject with its remaining display time in seconds and the type used to
    /// find its pool again.
    /// </summary>
    private class ItemObject
    {
        public GameObject ItemGO;

        public float Timer;

        public ResourceType ResourceType;
    }

    /// <summary>
    /// Must be called before events arrive, since OnEvent compares each event's team against
    /// TeamId.
    /// </summary>
    public void Setup(TeamID teamId, PlayerContext playerContext)
    {
        TeamId = teamId;
        this.PlayerContext = playerContext;
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.RemoteSettingsUpdated);
        ObserveEvent(EventId.ResourceReceivedFromEntity);
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.UIDebugFullResourcesClicked);
        ObserveEvent(EventId.ResearchMaxResourceCapCompleted);
        ObserveEvent(EventId.ReviveGameRequested);
    }
    
    public override void OnEvent(EventId eventid, GameEvent args)
    {
        Entity entity = null;
        switch (eventid)
        {
            // Research changes only the caps; current amounts are kept.
            case EventId.ResearchMaxResourceCapCompleted:
                int researchCapBonus = (int)Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseMaxResourceCap);
                int researchCapDelta = researchCapBonus - appliedResearchCapBonus;
                appliedResearchCapBonus = researchCapBonus;
                SetResourceMax(GetResourceMax(ResourceType.Stone) + researchCapDelta, ResourceType.Stone);
                SetResourceMax(GetResourceMax(ResourceType.Food) + researchCapDelta, ResourceType.Food);
                SetResourceMax(GetResourceMax(ResourceType.Wood) + researchCapDelta, ResourceType.Wood);
                break;
            // Amounts are announced first so listeners see the loaded values. A saved game keeps
            // them, while a new game overwrites them with the game mode's starting amounts.
            case EventId.GameStarted:
                SendResourceAmountEvents();
                
                if (Context.Me.GameplayManager.IsSavedGame)
                {
                    break;
                }
                RefreshInitialResourceLimits();
                break;
            case EventId.RemoteSettingsUpdated:
                if (Context.Me.GameplayManager.HasGameStarted())
                {
                    // Do NOT reset values during game play
                    break;
                }
                // Before the game starts, new remote settings rebuild both the caps and the
                // starting amounts.
                RefreshResourceLimits();
                break;
            case EventId.ResourceReceivedFromEntity:
                // Only rewards for this team are credited. The amount passes through
                // IncreaseResource, so it is made positive and clamped to the cap.
                ResourceEvent resourceEvent = args as ResourceEvent;
                if (resourceEvent.TeamId != TeamId)
                {
                    break;
                }
                IncreaseResource(resourceEvent.ResourceAmount, resourceEvent.ResourceType, args.Entity);
                break;
            case EventId.EntityInitialized:
            case EventId.EntityDied:
                entity = args.Entity;
                // Only this team's resource buildings change its caps.
                if (!EntityUtils.IsResourceBuilding(entity) || entity.TeamId != TeamId)
                {
                    break;
                }
                HandleBuildingEvent(eventid, entity);
                break;
            case EventId.UIDebugFullResourcesClicked:
            case EventId.ReviveGameRequested:
                if (TeamId != Context.Me.PlayerContextManager.LocalPlayerTeamId)
                {
                    break;
                }
                // Adding the full cap fills each resource because SetResource clamps anything
                // above the cap; e.g. food 30 with a cap of 500 becomes 500. Only the local
                // player's team is refilled.
                IncreaseResource(GetResourceMax(ResourceType.Food), ResourceType.Food);
                IncreaseResource(GetResourceMax(ResourceType.Wood), ResourceType.Wood);
                IncreaseResource(GetResourceMax(ResourceType.Stone), ResourceType.Stone);
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// Raises the cap of the building's resource by its storage capacity when the building appears,
    /// and lowers it by the same amount when it dies. For example, a food cap of 1000 and a
    /// capacity of 200 give 1200, then 1000 again. SetResourceMax keeps the result at or above the
    /// constant floor.
    /// </summary>
    private void HandleBuildingEvent(EventId eventId, Entity entity)
    {
        if (!EntityUtils.IsResourceBuilding(entity))
        {
            return;
        }
        
        BuildingComponent bco = entity.Get<BuildingComponent>(ComponentType.BuildingComponent);
        ResourceType resourceType = entity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).ResourceType;
        // Nothing and Everything have no single cap to adjust.
        if (resourceType == ResourceType.Nothing || resourceType == ResourceType.Everything)
        {
            return;
        }
        int resourceStorageCapacity = bco.DataVO.ResourceStorageCapacity;
        switch (eventId)
        {
            case EventId.EntityInitialized:
                SetResourceMax((GetResourceMax(resourceType) + resourceStorageCapacity), resourceType);
                break;
            case EventId.EntityDied:
                SetResourceMax((GetResourceMax(resourceType) - resourceStorageCapacity), resourceType);
                break;
        }
    }

    /// <summary>
    /// Each step is guarded so repeated calls keep the existing lists, pools and loaded assets; the
    /// caps, though, are rebuilt on every call.
    /// </summary>
    public override void Initialize()
    {
        if (ResourceList == null)
        {
            ResourceList = new List<ResourceType>();
            ResourceList.Add(ResourceType.Food);
            ResourceList.Add(ResourceType.Wood);
            ResourceList.Add(ResourceType.Stone);
        }

        if (itemPool == null)
        {
            itemPool = new Dictionary<int, Stack<ItemObject>>(3);
            itemPool.Add((int)ResourceType.Food, new Stack<ItemObject>());
            itemPool.Add((int)ResourceType.Stone, new Stack<ItemObject>());
            itemPool.Add((int)ResourceType.Wood, new Stack<ItemObject>());
        }

        if (liveItemList == null)
        {
            liveItemList = new List<ItemObject>();
        }
        
        resourceAccumulator = 0f;
        RefreshResourceMaxLimits();

        if (!itemsLoaded)
        {
            foodIcon = Resources.Load<Sprite>(string.Format("{0}{1}", "Sprites/", "FoodIcon"));
            woodIcon = Resources.Load<Sprite>(string.Format("{0}{1}", "Sprites/", "WoodIcon"));
            stoneIcon = Resources.Load<Sprite>(string.Format("{0}{1}", "Sprites/", "StoneIcon"));
            foodItemPrefab = Context.Me.AssetManager.GetPrefab("Prefabs/Items/", "Item_Food");
            woodItemPrefab = Context.Me.AssetManager.GetPrefab("Prefabs/Items/", "Item_Wood");
            stoneItemPrefab = Context.Me.AssetManager.GetPrefab("Prefabs/Items/", "Item_Stone");

            itemsLoaded = true;
        }
    }

    /// <summary>
    /// Places a pooled or newly made pickup item and starts its three-second display; nothing
    /// happens if no item could be made.
    /// </summary>
    public void CreateItem(Vector3 pos, Quaternion rot, ResourceType resourceType)
    {
        var item = GetResourceItem(resourceType);
        if (item != null)
        {
            item.ItemGO.transform.position = pos;
            item.ItemGO.transform.rotation = rot;
            item.ItemGO.SetActive(true);
            liveItemList.Add(item);
        }
    }

    /// <summary>
    /// Reuses an idle item from the type's stack when there is one, otherwise instantiates the
    /// matching prefab. Either way the timer is reset to three seconds. Returns null for types
    /// without a pool or prefab.
    /// </summary>
    private ItemObject GetResourceItem(ResourceType resourceType)
    {
        if (!itemPool.ContainsKey((int)resourceType))
        {
            Debug.LogErrorFormat("Resource not found in pool: {0}", resourceType);
            return null;            
        }

        var stack = itemPool[(int)resourceType];
        if (stack == null)
        {
            Debug.LogErrorFormat("Resource stack is null for resource: {0}", resourceType);
            return null;            
        }

        ItemObject item = null;
        if (stack.Count > 0)
        {
            item = stack.Pop();
        }
        else
        {
            GameObject prefab = null;
            switch (resourceType)
            {
                case ResourceType.Food:
                    prefab = foodItemPrefab;
                    break;
                
                case ResourceType.Wood:
                    prefab = woodItemPrefab;
                    break;
                
                case ResourceType.Stone:
                    prefab = stoneItemPrefab;
                    break;
            }

            // A missing prefab leaves item null, so the caller shows nothing.
            if (prefab != null)
            {
                item = new ItemObject();
                item.ItemGO = GameObject.Instantiate<GameObject>(prefab);
                item.ResourceType = resourceType;                
            }
        }

        if (item != null)
        {
            item.Timer = 3.0f;
            return item;
        }
        
        return null;
    }
    
    /// <summary>
    /// Rebuilds each cap from scratch: base value times multiplier, then plus the global research
    /// bonus. E.g. base 500, multiplier 2 and research 100 give 1000, then 1100, provided the
    /// constant floor is not higher.
    /// </summary>
    private void RefreshResourceMaxLimits()
    {
        // gold and coins are effectively the same, distinguishing between them exists only in the legacy code 
        SetResourceMax(DebugEngine.Instance.resourceGoldMax * DebugEngine.Instance.resourceMultiplier, ResourceType.Stone);
        SetResourceMax(DebugEngine.Instance.resourceFoodMax * DebugEngine.Instance.resourceMultiplier, ResourceType.Food);
        SetResourceMax(DebugEngine.Instance.resourceWoodMax * DebugEngine.Instance.resourceMultiplier, ResourceType.Wood);

        // The research bonus is cast to int, dropping any fraction. It is added on top of the
        // value just set, so the sum passes the floor check a second time.
        SetResourceMax(GetResourceMax(ResourceType.Stone) + (int)Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseMaxResourceCap), ResourceType.Stone);
        SetResourceMax(GetResourceMax(ResourceType.Food) + (int)Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseMaxResourceCap), ResourceType.Food);
        SetResourceMax(GetResourceMax(ResourceType.Wood) + (int)Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseMaxResourceCap), ResourceType.Wood);
        appliedResearchCapBonus = (int)Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseMaxResourceCap);
    }

    private void RefreshResourceLimits()
    {
        RefreshResourceMaxLimits();
        RefreshInitialResourceLimits();
    }

    /// <summary>
    /// Sets starting amounts from the game mode times the multiplier. SetResource clamps them to
    /// the caps, so the caps must be current first, as RefreshResourceLimits ensures.
    /// </summary>
    private void RefreshInitialResourceLimits()
    {
        if (Context.Me.GameplayManager != null && Context.Me.PlayerContextManager.GetMainPlayer() != null)
        {
            SetResource(Context.Me.GameplayManager.GameModeObject.GetResourceInitial(ResourceType.Food) * DebugEngine.Instance.resourceMultiplier, ResourceType.Food);
            SetResource(Context.Me.GameplayManager.GameModeObject.GetResourceInitial(ResourceType.Wood) * DebugEngine.Instance.resourceMultiplier, ResourceType.Wood);
            SetResource(Context.Me.GameplayManager.GameModeObject.GetResourceInitial(ResourceType.Stone) * DebugEngine.Instance.resourceMultiplier, ResourceType.Stone);
        }
    }

    /// <summary>
    /// Announces all three current amounts, so displays match values that were set without going
    /// through SetResource.
    /// </summary>
    private void SendResourceAmountEvents()
    {
        SendEvent(EventId.ResourceAmountChanged, ResourceFood, ResourceType.Food);
        SendEvent(EventId.ResourceAmountChanged, ResourceWood, ResourceType.Wood);
        SendEvent(EventId.ResourceAmountChanged, ResourceGold, ResourceType.Stone);
    }

    /// <summary>
    /// Returns null for any type other than food, wood and stone, or before Initialize has loaded
    /// the icons.
    /// </summary>
    public Sprite GetResourceIcon(ResourceType resourceType)
    {
        Sprite icon = null;
        switch (resourceType)
        {
            case ResourceType.Food:
                icon = foodIcon;
                break;
            
            case ResourceType.Wood:
                icon = woodIcon;
                break;
            
            case ResourceType.Stone:
                icon = stoneIcon;
                break;
        }

        return icon;
    }

    public override void DoUpdate(float dt)
    {
        if (liveItemList == null)
        {
            return;
        }

        // Walks backwards so RemoveAt does not shift entries that have not been visited yet.
        for (int i = liveItemList.Count - 1; i >= 0; --i)
        {
            var item = liveItemList[i];
            if (item == null)
            {
                continue;
            }

            item.Timer -= dt;
            // An expired item is hidden, marked with a spawn effect at its position and pushed
            // back onto its type's stack for reuse.
            if (item.Timer <= 0f)
            {
                item.ItemGO.SetActive(false);
                Utils.PlayVFX("vfxEntitySpawn", item.ItemGO.transform.position, Quaternion.identity);
                liveItemList.RemoveAt(i);
                itemPool[(int)item.ResourceType].Push(item);
            }
        }
    }
    
    /// <summary>
    /// Hides every live item before the base teardown; the items stay in the list.
    /// </summary>
    public override void Destroy()
    {
        if (liveItemList != null)
        {
            for (int i = liveItemList.Count - 1; i >= 0; --i)
            {
                liveItemList[i]?.ItemGO.SetActive(false);
            }
        }
        
        base.Destroy();
    }
    
    // ============= HANDLE RESOURCES ===============
    private void IncreaseResource(int amount, ResourceType resourceType, Entity entity = null)
    {
        // The absolute value means a negative amount still adds; e.g. -20 adds 20.
        SetResource(GetResourceAmount(resourceType) + Mathf.Abs(amount), resourceType, entity);
    }

    private void ConsumeResource(int amount, ResourceType resourceType, Entity entity = null)
    {
        // Always subtracts the absolute value; SetResource then clamps the result at zero.
        SetResource(GetResourceAmount(resourceType) - Mathf.Abs(amount), resourceType, entity);
    }

    /// <summary>
    /// Unknown types read as zero.
    /// </summary>
    private int GetResourceAmount(ResourceType resourceType)
    {
        int resourceAmount = 0;
        switch (resourceType)
        {
            case ResourceType.Stone:
                resourceAmount = ResourceGold;
                break;
            
            case ResourceType.Food:
                resourceAmount = ResourceFood;
                break;
            
            case ResourceType.Wood:
                resourceAmount = ResourceWood;
                break;
        }

        return resourceAmount;
    }

    /// <summary>
    /// Always true when the game mode has unlimited resources. Otherwise compares against the
    /// current amount and, when asked, announces NeedMoreResources with the requested amount.
    /// </summary>
    public bool HasEnoughResource(int amount, ResourceType resourceType, bool sendEvent = false)
    {
        if (!Context.Me.GameplayManager.GameModeObject.HasLimitedResources())
        {
            return true;
        }

        bool hasEnough = amount <= GetResourceAmount(resourceType);
        if (!hasEnough && sendEvent)
        {
            SendEvent(EventId.NeedMoreResources, amount, resourceType);
        }

        return hasEnough;
    }

    /// <summary>
    /// Only the local player's team broadcasts, so managers of other teams update silently. The
    /// entity is passed on only when one is given.
    /// </summary>
    private void SendEvent(EventId eventId, int amount, ResourceType resourceType, Entity entity = null)
    {
        if (TeamId != Context.Me.PlayerContextManager.LocalPlayerTeamId)
        {
            return;
        }

        if (entity == null)
        {
            Context.Me.EventManager.SendEvent(eventId, amount, resourceType);
        }
        else
        {
            Context.Me.EventManager.SendEvent(eventId, amount, resourceType, entity);
        }
    }

    /// <summary>
    /// An empty or null cost id counts as free.
    /// </summary>
    public bool IsCostAffordable(string costId)
    {
        if (string.IsNullOrEmpty(costId))
        {
            return true;
        }
        
        CostVO costRow = BaseVO.GetVO<CostVO>(costId);
        return IsCostAffordable(costRow);
    }

    public bool IsCostAffordable(int amount, ResourceType type)
    {
        return this.HasEnoughResource(amount, type, true);
    }

    public bool IsCostAffordable(CostVO costRow)
    {
        // Short-circuits, so checking stops at the first lacking resource and at most one
        // NeedMoreResources event is sent. The cost row's Gold column is checked against stone.
        return this.HasEnoughResource(costRow.Food, ResourceType.Food, true) &&
               this.HasEnoughResource(costRow.Wood, ResourceType.Wood, true) &&
               this.HasEnoughResource(costRow.Gold, ResourceType.Stone, true);
    }

    /// <summary>
    /// Empty ids and unlimited mode succeed without spending anything.
    /// </summary>
    public bool TryConsumingCost(string costId, Entity entity)
    {
        if (string.IsNullOrEmpty(costId))
        {
            return true;
        }
        
        // don't consume resources on infinite resources mode
        if (!Context.Me.GameplayManager.GameModeObject.HasLimitedResources())
        {
            return true;
        }
        
        CostVO costRow = BaseVO.GetVO<CostVO>(costId);
        return TryConsumingCost(costRow.Food, costRow.Wood, costRow.Gold, entity);
    }

    public bool TryConsumingCost(int costFood, int costWood, int costGold, Entity entity)
    {
        // don't consume resources on infinite resources mode
        if (!Context.Me.GameplayManager.GameModeObject.HasLimitedResources())
        {
            return true;
        }

        // All three are checked before any is spent, so either the whole cost is taken or nothing
        // changes.
        bool allAffordable = IsCostAffordable(costFood, ResourceType.Food) && IsCostAffordable(costWood, ResourceType.Wood) && IsCostAffordable(costGold, ResourceType.Stone);
        if (allAffordable)
        {
            ConsumeResource(costFood, ResourceType.Food, entity);
            ConsumeResource(costWood, ResourceType.Wood, entity);
            ConsumeResource(costGold, ResourceType.Stone, entity);
        }

        return allAffordable;
    }

    /// <summary>
    /// Grants the amounts of a cost row; an id that yields no row is ignored.
    /// </summary>
    public void RewardResources(string rewardCostId, Entity entity)
    {
        if (string.IsNullOrEmpty(rewardCostId))
        {
            return;
        }

        CostVO costRow = BaseVO.GetVO<CostVO>(rewardCostId);

        if (costRow != null)
        {
            RewardResources(costRow.Food, costRow.Wood, costRow.Gold, entity);
        }
    }

    /// <summary>
    /// SetResource clamps each grant at its cap, so any amount beyond the free space is lost.
    /// </summary>
    public void RewardResources(int costFood, int costWood, int costGold, Entity entity)
    {
        IncreaseResource(costFood, ResourceType.Food, entity);
        IncreaseResource(costWood, ResourceType.Wood, entity);
        IncreaseResource(costGold, ResourceType.Stone, entity);
    }

    /// <summary>
    /// Checks a single resource, sending NeedMoreResources when it is short, and spends it only if
    /// the check passes.
    /// </summary>
    public bool TryConsumingResources(int amount, ResourceType type, Entity entity)
    {
        bool hasEnough = IsCostAffordable(amount, type);
        if (hasEnough)
        {
            ConsumeResource(amount, type, entity);
        }

        return hasEnough;
    }

    // ============= HANDLE RESOURCES ===============
    private void SetResource(int amount, ResourceType resourceType, Entity entity = null)
    {
        // Clamps to the range from zero to the type's cap and records how much actually changed.
        // E.g. wood 80 with a cap of 100 set to 120 stores 100 with delta 20; set to -5 it stores
        // 0 with delta -80.
        int delta = 0;
        switch (resourceType)
        {
            case ResourceType.Stone:
                amount = Mathf.Clamp(amount, 0, ResourceGoldMax);
                delta = amount - ResourceGold;
                ResourceGold = amount;
                break;
            
            case ResourceType.Food:
                amount = Mathf.Clamp(amount, 0, ResourceFoodMax);
                delta = amount - ResourceFood;
                ResourceFood = amount;
                break;
            
            case ResourceType.Wood:
                amount = Mathf.Clamp(amount, 0, ResourceWoodMax);
                delta = amount - ResourceWood;
                ResourceWood = amount;
                break;
            
            default:
                Debug.LogErrorFormat("Unsupported resource type: {0}", resourceType);
                break;
        }
        // Both events are sent even for an unsupported type, carrying the unclamped amount and a
        // delta of zero.
        SendEvent(EventId.ResourceAmountChanged, amount, resourceType);
        SendEvent(EventId.ResourceDeltaChanged, delta, resourceType, entity);
    }

    /// <summary>
    /// Stores a cap no lower than the type's constant floor, so losing buildings never pushes it
    /// under that value. The current amount is announced afterwards without being re-clamped.
    /// </summary>
    private void SetResourceMax(int maxAmount, ResourceType resourceType)
    {
        switch (resourceType)
        {
            case ResourceType.Stone: // Stone and gold is a legacy distinction
                maxAmount = Mathf.Max(maxAmount, Constants.MAX_RESOURCE_COINS);
                ResourceGoldMax = maxAmount;
                break;
            
            case ResourceType.Food:
                maxAmount = Mathf.Max(maxAmount, Constants.MAX_RESOURCE_FOOD);
                ResourceFoodMax = maxAmount;
                break;
            
            case ResourceType.Wood:
                maxAmount = Mathf.Max(maxAmount, Constants.MAX_RESOURCE_WOOD);
                ResourceWoodMax = maxAmount;
                break;
            
            default:
                Debug.LogErrorFormat("Unsupported resource type: {0}", resourceType);
                break;
        }

        int currentResourceAmount = GetResourceAmount(resourceType);
        SendEvent(EventId.ResourceAmountChanged, currentResourceAmount, resourceType);
    }

    /// <summary>
    /// Unsupported types log an error and return zero.
    /// </summary>
    public int GetResourceMax(ResourceType resourceType)
    {
        int maxAmount = 0;
        switch (resourceType)
        {
            case ResourceType.Stone:
                maxAmount = ResourceGoldMax;
                break;
            
            case ResourceType.Food:
                maxAmount = ResourceFoodMax;
                break;
            
            case ResourceType.Wood:
                maxAmount = ResourceWoodMax;
                break;
            
            default:
                Debug.LogErrorFormat("Unsupported resource type: {0}", resourceType);
                break;
        }

        return maxAmount;
    }
    
    // ============= SAVE & LOAD ===============
    public void Load(ES2Reader reader)
    {
        // Reads in exactly the order Save writes: three caps, then three amounts, each as food,
        // wood, stone. Values are stored as read, without clamping, and then announced.
        ResourceFoodMax = reader.Read<int>();
        ResourceWoodMax = reader.Read<int>();
        ResourceGoldMax = reader.Read<int>();
        // The saved caps already hold the research bonus, which the ResearchManager loaded first.
        appliedResearchCapBonus = (int)Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseMaxResourceCap);
        
        ResourceFood = reader.Read<int>();
        ResourceWood = reader.Read<int>();
        ResourceGold = reader.Read<int>();
        
        SendResourceAmountEvents();
    }

    public void Save(ES2Writer writer)
    {
        // This order must stay in step with Load, since values are read back by position.
        writer.Write(ResourceFoodMax);
        writer.Write(ResourceWoodMax);
        writer.Write(ResourceGoldMax);
        writer.Write(ResourceFood);
        writer.Write(ResourceWood);
        writer.Write(ResourceGold);
    }
}

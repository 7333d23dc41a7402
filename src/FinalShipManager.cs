/*
 * Tracks how much food, wood and stone the main player has handed over to the final ship, and
 * shows the ship's five stages in step with the pooled share collected. An AddResourceToFinalShip
 * event stores the amount through TryAddCurResource and then takes it from the player's stock.
 * Every stored change goes through SetCurResource, which calls CheckIfShipIsBuilt to activate
 * stages, broadcast the rounded percentage and report completion. Initialize must run before any
 * event or Load, because it resets the totals and fills the stage list that later checks walk.
 * Save and Load keep the three totals in a fixed order.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 最终的飞船管理器，负责飞船零部件的收集、存储及组装飞船。
 */
public class FinalShipManager : ManagerBase, ISaveable
{
	private GameObject shipRootGO = null;
    private GameObject shipGO = null;
	private GameObject ship2GO = null;
	private GameObject ship3GO = null;
	private GameObject ship4GO = null;
	private GameObject ship5GO = null;
    /// <summary>
    /// Holds the five stages in build order, so index i is shown once more than i fifths of the
    /// total are collected.
    /// </summary>
    private List<GameObject> shipParts = null;

    public int CostFood { get; private set; }
    public int CostWood { get; private set; }
    public int CostStone { get; private set; }
    public int CurFood { get; private set; }
    public int CurWood { get; private set; }
    public int CurStone { get; private set; }

    /**
     * 初始化
     */
    public override void Initialize()
    {
        // Every resource needs the same amount, so the pooled percentage treats the three types
        // equally.
        CostFood = CostWood = CostStone = DebugEngine.Instance.shipCost;
        CurFood = CurWood = CurStone = 0;

        shipRootGO = SceneObjectContainer.Instance.FinalShip;
        // Lookups run only while a reference is empty, so calling Initialize again reuses the
        // stages already found.
        if (shipGO == null)
        {
			shipGO = Utils.FindGameObject(shipRootGO, "Ship1");
        }
		if (ship2GO == null)
        {
			ship2GO = Utils.FindGameObject(shipRootGO, "Ship2");
        }
		if (ship3GO == null)
        {
			ship3GO = Utils.FindGameObject(shipRootGO, "Ship3");
        }
		if (ship4GO == null)
        {
			ship4GO = Utils.FindGameObject(shipRootGO, "Ship4");
        }
		if (ship5GO == null)
        {
			ship5GO = Utils.FindGameObject(shipRootGO, "Ship5");
        }
        // 因为shipRootGO是保持显示的，所以肯定有载具基地对其实例化过了，建筑等需注意顺序
        shipRootGO.SetActive(true);
		// 先隐藏所有shipParts
		shipGO.SetActive(false);
		ship2GO.SetActive(false);
		ship3GO.SetActive(false);
		ship4GO.SetActive(false);
		ship5GO.SetActive(false);
		// The list is built only once and keeps the first references it was given.
		if (shipParts == null)
        {
			shipParts = new List<GameObject>(){ shipGO, ship2GO, ship3GO, ship4GO, ship5GO };
        }
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.AddResourceToFinalShip);
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.UIIntroStarted);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.AddResourceToFinalShip:
            {
                int amount = args.IntValue;
                ResourceType type = args.ResourceType;
                // The player's stock is consumed only when the player can afford the amount and
                // the ship still needed that type; otherwise nothing changes on either side.
                if (Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.IsCostAffordable(amount, type)
                && TryAddCurResource(amount, type))
                {
                    Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.TryConsumingResources(amount, type, null);
                }
                break;
            }
            case EventId.GameStarted:
            {
                shipRootGO.SetActive(Context.Me.GameplayManager.GameModeObject.ShouldDisplayShip());
				// Hides stages already activated, for example by Load through SetCurResource; for
				// a saved game the check below shows again the stages matching the stored totals,
				// and a new game starts with none.
				ShowOrHideAllShipParts (false);
                // 读档时才有验证
                if (Context.Me.GameplayManager.IsSavedGame)
                {
                    CheckIfShipIsBuilt();
                }
                break;
            }
        }
    }

    public override void DoUpdate(float dt)
    {
    }

    public override void DoLateUpdate(float dt)
    {

    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /**
     * 激活实例化的建筑，加载建造百分比的数据
     */
    private void CheckIfShipIsBuilt()
    {
        if (shipParts == null || shipParts.Count == 0)
        {
            return;
        }
        float percent = GetPercentCompleted();
        float pre = 1f / (float)shipParts.Count;
        // With 5 stages pre is 0.2; at 50% collected, 0.5/0.2 = 2.5 rounds up to 3, giving index
        // 2, so stages 0 to 2 show; 0% gives -1 and shows none, 100% gives index 4 and shows all.
        int curPartIndex = Mathf.CeilToInt(percent / pre) - 1;
        // Rounds up, so one third collected is announced as 34.
        Context.Me.EventManager.SendEvent(EventId.FinalShipBuildPercent, Mathf.CeilToInt(percent * 100f));
        if (curPartIndex >= 0 && curPartIndex < shipParts.Count)
        {
            // Stages are only ever activated here, never hidden, so this relies on totals that
            // only grow.
            for (int i = 0; i <= curPartIndex; ++i)
            {
                GameObject tempShipPart = shipParts[i];
                if (tempShipPart != null && !tempShipPart.activeSelf)
                {
                    tempShipPart.SetActive(true);
                }
            }
        }
        // Sent on every check made at full completion, including each later SetCurResource call
        // and the saved-game check.
        if (Utils.IsEqual(percent, 1f))
        {
            Context.Me.EventManager.SendEvent(EventId.FinalShipBuilt);
        }
    }

    /**
     * 以资源收集百分比量度
     */
    private float GetPercentCompleted()
    {
        // Types other than food, wood and stone add 0 to both sums, so they do not change the
        // ratio.
        List<ResourceType> resourceTypes = Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.ResourceList;
        int curCount = 0;
        int costCount = 0;
        for (int i = 0; i < resourceTypes.Count; i++)
        {
            curCount += GetCurResource(resourceTypes[i]);
            costCount += GetCostResource(resourceTypes[i]);
        }
        if (costCount > 0f)
        {
            // Pools all types: with a cost of 100 each, 100 food, 50 wood and no stone give
            // 150/300 = 0.5.
            return (float)curCount / (float)costCount;
        }
        return 0f;
    }

    /**
     * 显示或隐藏所有建筑部件
     */
    private void ShowOrHideAllShipParts(bool show)
    {
        if (shipParts == null || shipParts.Count == 0)
        {
            return;
        }
        for (int i = 0; i < shipParts.Count; i++)
        {
            shipParts[i].SetActive(show);
        }
    }

    /**
     * 尝试添加已收集的资源量
     */
    public bool TryAddCurResource(int amount, ResourceType type)
    {
        bool isOk = false;
        int curAmount = GetCurResource(type);
        int costAmount = GetCostResource(type);
        // A type that is already full, or one with no cost, rejects the amount and returns false
        // with no change.
        if (curAmount < costAmount)
        {
            // With 90 of 100 stored, adding 25 stores 100, not 115; a negative amount can lower
            // the total but never below 0.
            curAmount = Mathf.Clamp(curAmount + amount, 0, costAmount);
            SetCurResource(type, curAmount);
            isOk = true;
        }
        return isOk;
    }

    /**
     * 读取所需资源量
     */
    public int GetCostResource(ResourceType type)
    {
        // Types other than food, wood and stone need nothing, so this returns 0 for them.
        int amount = 0;
        switch (type)
        {
            case ResourceType.Food:
            {
                amount = CostFood;
                break;
            }
            case ResourceType.Wood:
            {
                amount = CostWood;
                break;
            }
            case ResourceType.Stone:
            {
                amount = CostStone;
                break;
            }
        }
        return amount;
    }

    /**
     * 读取已收集的资源量
     */
    public int GetCurResource(ResourceType type)
    {
        int amount = 0;
        switch (type)
        {
            case ResourceType.Food:
            {
                amount = CurFood;
                break;
            }
            case ResourceType.Wood:
            {
                amount = CurWood;
                break;
            }
            case ResourceType.Stone:
            {
                amount = CurStone;
                break;
            }
        }
        return amount;
    }

    /**
     * 设置已收集的资源量，并验证已完成的建筑部件
     */
    private void SetCurResource(ResourceType type, int amount)
    {
        switch (type)
        {
            case ResourceType.Food:
            {
                CurFood = amount;
                break;
            }
            case ResourceType.Wood:
            {
                CurWood = amount;
                break;
            }
            case ResourceType.Stone:
            {
                CurStone = amount;
                break;
            }
        }
        // Each stored change, Load included, recomputes the stages and sends the percentage event.
        CheckIfShipIsBuilt();
    }

    /**
     * 读档，把数据都传回去
     */
    public void Load(ES2Reader reader)
    {
        // Reads must follow the order Save writes: food, wood, then stone; each one triggers its
        // own stage check.
        SetCurResource(ResourceType.Food, reader.Read<int>());
        SetCurResource(ResourceType.Wood, reader.Read<int>());
        SetCurResource(ResourceType.Stone, reader.Read<int>());
    }

    /**
     * 存档，把数据都取出来
     */
    public void Save(ES2Writer writer)
    {
        writer.Write(CurFood);
        writer.Write(CurWood);
        writer.Write(CurStone);
    }
}

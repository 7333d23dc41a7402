/*
 * Holds a capped inventory of up to MAX_ITEMS distinct item kinds, each a CollectibleItem whose
 * stack size is Num, kept both as an ordered id list and as an id lookup. Items enter through
 * CollectItem (starter items on a fresh level, or item entities killed by the player) and leave
 * through ConsumeDiscardItem. Both paths recompute attack or defense buffs on the main player's
 * entity and may run a pooled FlowCanvas script. Initialize must run before any collect, consume
 * or Load, since it creates the collections and the shared script blackboard. Save and Load walk
 * the list in order, so slot order survives a reload.
 */
using System.Collections.Generic;
using NodeCanvas.Framework.Internal;
using UnityEngine;
using FlowCanvas;
using NodeCanvas.Framework;

/// <summary>
/// Manages items collected in the world.
/// </summary>
public class ItemCollectibleManager : ManagerBase, ISaveable
{
    /// <summary>
    /// Caps distinct item kinds, not total units; the stack size within one kind is capped
    /// separately by that ItemVO's MaxStack.
    /// </summary>
    public const int MAX_ITEMS = 6;

    // List of all collectible item Ids
    public List<string> ItemList
    {
        get;
        private set;
    }

    // Dictionary of item.Id to CollectibleItem
    public Dictionary<string, CollectibleItem> ItemDictionary
    {
        get;
        private set;
    }

    public TeamID TeamId
    {
        get;
        private set;
    }

    public PlayerContext PlayerContext
    {
        get;
        private set;
    }

    public void Setup(TeamID teamId, PlayerContext playerContext)
    {
        TeamId = teamId;
        PlayerContext = playerContext;
    }

    public override void Initialize()
    {
        // Both collections are created fresh here; CollectItem, ConsumeDiscardItem and Load all
        // assume they already exist.
        ItemDictionary = new Dictionary<string, CollectibleItem>(MAX_ITEMS);
        ItemList = new List<string>(MAX_ITEMS);

        // The blackboard is built once with an Entity variable and is then reused by every script
        // run in RunScript.
        if(blackboardSource == null)
        {
            blackboardSource = new BlackboardSource();
            blackboardSource.AddVariable("Entity", typeof(Entity));
        }

        base.Initialize();
    }

    /// <summary>
    /// Shared blackboard passed to every FlowScript started by RunScript; its Entity variable is
    /// bound to the main player on first use.
    /// </summary>
    NodeCanvas.Framework.Internal.BlackboardSource blackboardSource;
    public override void RegisterEvents()
    {
        base.RegisterEvents();
        ObserveEvent(EventId.LevelLoaded);
        ObserveEvent(EventId.EntityAboutToDie);
        ObserveEvent(EventId.PlayerEntitySet);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        base.OnEvent(eventId, args);
        if(eventId == EventId.LevelLoaded)
        {
            // Starter items go only to a fresh game; a saved game gets its inventory from Load
            // instead. The inventory is the local player's: other sides get none.
            if(!Context.Me.GameplayManager.IsSavedGame && TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
            {
                // The two health potions share one slot with Num 2 if MaxStack allows it, so the
                // guaranteed grant fills two slots.
                CollectItem("itemContainer", BaseVO.GetVO<ItemVO>("itemHealthPotion"));
                CollectItem("itemContainer", BaseVO.GetVO<ItemVO>("itemHealthPotion"));
                CollectItem("itemContainer", BaseVO.GetVO<ItemVO>("itemResourceFood"));

                // Each roll is independent: 40% defense, 10% attack, 10% archer spawner and 5%
                // tower spawner, so there are at most six kinds, which still fits MAX_ITEMS.
                if(UnityEngine.Random.value < .4f)
                    CollectItem("itemContainer", BaseVO.GetVO<ItemVO>("itemDefensePotion"));
                if(UnityEngine.Random.value < .1f)
                    CollectItem("itemContainer", BaseVO.GetVO<ItemVO>("itemAttackPotion"));
                if(UnityEngine.Random.value < .1f)
                    CollectItem("itemContainer", BaseVO.GetVO<ItemVO>("itemSpawnerArcher"));
                if(UnityEngine.Random.value < .05f)
                    CollectItem("itemContainer", BaseVO.GetVO<ItemVO>("itemTowerSpawner"));
            }
        }
        else if(eventId == EventId.PlayerEntitySet && args.Entity == Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player)
        {
            // The hero spawns after the starter items are given: it takes the buffs of what is held.
            for(int i = 0; i < ItemList.Count; i++)
            {
                HandleItemCollectedDiscarded(ItemDictionary[ItemList[i]], false);
            }
        }
    }

    /// <summary>
    /// Collect Item
    /// </summary>
    public void CollectItem(string entityId, ItemVO vo)
    {
        // Null or id-less items are ignored silently, and no event is sent.
        if(vo == null || string.IsNullOrEmpty(vo.Id))
            return;
        
        string itemId = vo.Id;

        CollectibleItem item = null;

        // A new kind needs a free slot, while an existing kind only grows its stack, even when all
        // slots are full.
        if(!ItemDictionary.ContainsKey(itemId)) 
        {
            // Check for max number of slots
            if(ItemList.Count >= MAX_ITEMS)
            {
                HandleNoSpace();
                return;
            }

            // Starts at 0 so that the shared increment below yields 1 for a new item.
            item = new CollectibleItem(entityId, itemId, 0, vo);
            ItemDictionary.Add(itemId, item); 
            ItemList.Add(itemId);
        }
        else
        {
            item = (CollectibleItem)ItemDictionary[itemId];
        }

        item.Num ++;
        // Example: with MaxStack 3 and Num already 3, the increment gives 4 and the clamp returns
        // it to 3; the collected event still fires.
        item.Num = Mathf.Clamp(item.Num, 0, vo.MaxStack);
        // Recomputes any buff from the new stack size and runs the collect script.
        HandleItemCollectedDiscarded(item, true);
        Context.Me.EventManager.SendEventObject(EventId.CollectibleItemCollected, item);
    }

    public void ConsumeDiscardItem(ItemVO vo, bool isConsume)
    {
        if(vo == null || string.IsNullOrEmpty(vo.Id))
            return;

        // Consuming needs the main player's entity; with none, nothing is removed.
        Entity entityPlayer = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
        if(entityPlayer == null)
            return;

        string itemId = vo.Id;
        CollectibleItem item = null;

        if(ItemDictionary.ContainsKey(itemId)) 
        {
            item = (CollectibleItem)ItemDictionary[itemId];
            item.Num --;
            // An emptied stack frees its slot, but the item object, now with Num 0, is still
            // passed to the handlers and the event below.
            if(item.Num <= 0)
            {
                ItemDictionary.Remove(item.ItemId);
                ItemList.Remove(item.ItemId);
            }

            if(isConsume)
                HandleItemConsumed(item);
            else
                HandleItemCollectedDiscarded(item, false);
            
            Context.Me.EventManager.SendEventObjectBool(EventId.CollectibleItemConsumedDiscarded, item, isConsume);
        }
    }

    /// <summary>
    /// Handles when an item is collected but no space in inventory.
    /// </summary>
    private void HandleNoSpace()
    {
        Context.Me.EventManager.SendEvent(EventId.ShowNotificationText, "Inventory full!");
    }

    /// <summary>
    /// HeroHealth items heal by BuffValue once per consumed unit; any named consume script runs
    /// afterwards regardless of type.
    /// </summary>
    private void HandleItemConsumed(CollectibleItem item)
    {
        Entity entityPlayer = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
        if(item.Vo.Type == ItemType.HeroHealth && entityPlayer != null)
        {
            entityPlayer.Get<HealthComponent>(ComponentType.HealthComponent).Heal(item.Vo.BuffValue);
        }
        if(!string.IsNullOrEmpty(item.Vo.OnConsumeScript))
        {
            RunScript(item.Vo.OnConsumeScript);
        }
    }

    /// <summary>
    /// Borrows a FlowScript from the pool, starts it against the shared blackboard, stops it and
    /// returns it, so the graph's work happens inside StartGraph.
    /// </summary>
    private void RunScript(string scriptName)
    {
        Entity entityPlayer = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
        if(entityPlayer != null)
        {
            FlowScript script = Context.Me.PoolManager.GetScript(scriptName);

            // The player is written only when GetEntity returns null, so later runs reuse the
            // first bound entity.
            if(blackboardSource.GetEntity() == null)
            {
                blackboardSource.SetValue("Entity", entityPlayer);
            }

            script.StartGraph(null, blackboardSource, false, null);
            script.Stop(true);
            Context.Me.PoolManager.ReturnScript(scriptName, script);
        }
    }

    /// <summary>
    /// The buff is BuffValue times Num and overwrites the previous total: BuffValue 5 with 2 attack
    /// potions gives 10, discarding one gives 5, and discarding the last gives 0.
    /// </summary>
    private void HandleItemCollectedDiscarded(CollectibleItem item, bool isCollected)
    {
        Entity player = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
        switch(item.Vo.Type)
        {
            case ItemType.HeroAttack:
                if(player != null)
                {
                    player.Get<WeaponComponent>(ComponentType.WeaponComponent).AttackPowerBuff = item.Vo.BuffValue * item.Num;
                }
                break;
            case ItemType.HeroDefense:
                if(player != null)
                {
                    player.Get<HealthComponent>(ComponentType.HealthComponent).DefenseBuff = item.Vo.BuffValue * item.Num;
                }
                break;
        }

        if(isCollected && !string.IsNullOrEmpty(item.Vo.OnCollectScript))
        {
            RunScript(item.Vo.OnCollectScript);
        }
    }

    public void Load(ES2Reader reader)
    {
        // Matches Save: a count, then that many CollectibleItem records in list order. Items are
        // added to the existing collections rather than replacing them.
        int numItems = reader.Read<int>();
        for (int i = 0; i < numItems; i++)
        {
            CollectibleItem item = new CollectibleItem();
            item.Load(reader);
            ItemDictionary.Add(item.ItemId, item);
            ItemList.Add(item.ItemId);
            Context.Me.EventManager.SendEventObject(EventId.CollectibleItemCollected, item);
            // Reapplies buffs and reruns the collect scripts for each restored item.
            HandleItemCollectedDiscarded(item, true);
        }
    }

    public void Save(ES2Writer writer)
    {
        // Writes in ItemList order so that Load rebuilds the same slot order.
        int numItems = ItemList.Count; 
        writer.Write<int>(numItems);
        for (int i = 0; i < numItems; i++)
        {
            string itemId = (string)ItemList[i];
            CollectibleItem item = (CollectibleItem)ItemDictionary[itemId];
            item.Save(writer);        
        }
    }
}

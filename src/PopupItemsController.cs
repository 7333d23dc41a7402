/*
 * Runs the collectible-items popup: a fixed row of slots built from the children of "Items", a
 * details panel for the selected slot, and a hero panel with the player's attack, defense and
 * health. Collect and consume/discard events pass the changed item to HandleItemStateChanged. That
 * method keeps an item-id-to-slot map, places new items in the first free slot and frees a slot
 * when its count drops to zero. Selection is held in currentSelectedSlot and shown by slot
 * colours. The details panel is rebuilt whenever the selected slot or its item changes. Hero stats
 * are refreshed after each item change and whenever the popup opens.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using PaperPlaneTools;
using TongjinSdk;


/// <summary>
/// PopupItemsController controls the collectible items popup.
/// </summary>
public class
    PopupItemsController : PopupControllerBase
{
    /// <summary>
    /// Holds one slot's UI references and the item it shows. A slot with a null Item counts as
    /// free.
    /// </summary>
    class ItemSlot
    {
        public GameObject slotGO;
        public CollectibleItem Item;

        public Text itemNameText;
        public Image itemSprite;
        public Text itemNumText;

        public Image imageBg;
        public Button button;

        public Sprite sprite;
        public Action<ItemSlot> onTapped;

        public bool IsAvailable => Item == null;

        public void Initialize(GameObject go)
        {
            slotGO = go;

            itemNameText = Utils.FindGameObject(go, "Text").GetComponent<Text>();
            itemNumText = Utils.FindGameObject(go, "NumValue").GetComponent<Text>();
            itemSprite = Utils.FindGameObject(go, "Icon").GetComponent<Image>();
            imageBg = go.GetComponent<Image>();
            button = go.GetComponent<Button>();
            button.onClick.RemoveAllListeners();
            // Old listeners are removed first, so initializing the same GameObject again does not
            // stack click handlers. onTapped must be assigned before the first click.
            button.onClick.AddListener(() => { onTapped(this); });
        }

        public void Setup(CollectibleItem item)
        {
            // When the same item id is set again, the name and sprite lookups are skipped, and
            // only the count is refreshed below.
            bool bIsTheSame = Item != null && item != null && Item.ItemId == item.ItemId;
            Item = item;

            itemSprite.gameObject.SetActive(Item != null);
            if (Item != null)
            {
                if (!bIsTheSame)
                {
                    itemNameText.text = LocalizationManager.Instance.GetString(Item.Vo.Name);
                    sprite = Context.Me.AssetManager.GetSprite(Item.Vo.Sprite);
                    itemSprite.sprite = sprite;
                }
                
                // The count is shown against the stack limit, for example 3 of a maximum of 5
                // reads "3/5".
                itemNumText.text = Item.Num.ToString() + "/" + Item.Vo.MaxStack.ToString();
            }
        }

        public void SelectButton(bool select)
        {
            Color c = select ? PopupItemsController.selectedButtonColor : Color.black;
            // Alpha is forced to 1, so the parsed highlight colour and black both draw fully
            // opaque.
            c.a = 1.0f;
            imageBg.color = c;
        }

        /// <summary>
        /// Clears the item and its texts and hides the icon. The cached sprite field is kept.
        /// </summary>
        public void Reset()
        {
            Item = null;
            itemNameText.text = string.Empty;
            itemNumText.text = string.Empty;
            itemSprite.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Shared by all slots. It is parsed in Initialize before any slot is selected.
    /// </summary>
    public static Color selectedButtonColor;

    // the item slot objects
    List<ItemSlot> itemSlots;
    /// <summary>
    /// Maps an item id to the slot that displays it. An id is present only while its item has a
    /// non-zero count.
    /// </summary>
    Dictionary<string, ItemSlot> itemSlotDictionary;
    ItemSlot currentSelectedSlot;

    GameObject itemDetailsContainerGO;
    GameObject heroDetailsContainerGO;
    /// <summary>
    /// Guards the one-time setup of the hero icon and name. Initialize resets it so they are set
    /// again.
    /// </summary>
    bool hasSetHeroDetails;

    public override void Initialize()
    {
        base.Initialize();

        // Resetting the guard makes the next RefreshHero reload the hero's icon and name.
        hasSetHeroDetails = false;

        AddButtonHandler("Exit", OnCloseClicked);

        AddButtonHandler("UseItemButton", OnUseItemClicked);
        AddButtonHandler("DropItemButton", OnDropItemClicked);

        itemDetailsContainerGO = RegisterGameObject("ItemDetailsContainer");

        RegisterImage("SelectedItemIcon", itemDetailsContainerGO);
        RegisterTextBox("SelectedItemText", itemDetailsContainerGO);
        RegisterTextBox("SelectedItemDescription", itemDetailsContainerGO);
        RegisterTextBox("SelectedItemNumValue", itemDetailsContainerGO);

        heroDetailsContainerGO = RegisterGameObject("HeroDetailsContainer");
        RegisterImage("HeroIcon", heroDetailsContainerGO);
        RegisterTextBox("HeroName", heroDetailsContainerGO);
        RegisterTextBox("HeroAttack", heroDetailsContainerGO);
        RegisterTextBox("HeroDefense", heroDetailsContainerGO);
        RegisterTextBox("HeroHealth", heroDetailsContainerGO);

        RefreshHero();

        // The highlight colour must be parsed before SelectSlot below, because SelectButton reads
        // it.
        ColorUtility.TryParseHtmlString("#7D984FFF", out selectedButtonColor);

        if (currentSelectedSlot != null)
        {
            currentSelectedSlot.SelectButton(false);
        }
        currentSelectedSlot = null;
        
        // Slots are built once from the children of "Items", in child order. Later calls reuse
        // them and only clear their items and the id map. The first slot is selected either way,
        // so "Items" needs at least one child.
        if (itemSlots == null)
        {
            // grab the items slots
            itemSlots = new List<ItemSlot>(6);
            itemSlotDictionary = new Dictionary<string, ItemSlot>(6);
            
            GameObject squadCharactersGO = RegisterGameObject("Items");                                    
            for (int i = 0, childCount = squadCharactersGO.transform.childCount; i < childCount; ++i)
            {                
                var go = squadCharactersGO.transform.GetChild(i).gameObject;
				var slot = new ItemSlot();
                // The tap callback is set before Initialize wires the button listener that calls
                // it.
                slot.onTapped = OnSlotTapped;
                itemSlots.Add(slot);
				slot.Initialize(go);
                slot.Reset();
            }

            SelectSlot(itemSlots[0]);
        }
        else
        {
            itemSlotDictionary.Clear();
            for (int i = 0; i < itemSlots.Count; ++i)
            {
                itemSlots[i].Reset();
            }
            SelectSlot(itemSlots[0]);
        }
    }

    void RefreshHero()
    {
        // With no main player there is nothing to show, so the hero panel keeps whatever it last
        // displayed.
        if (Context.Me.PlayerContextManager.GetMainPlayer() == null)
        {
            return;
        }


        string heroId = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.PlayerId;
        if (string.IsNullOrEmpty(heroId) == false)
        {
            // The icon and name come from the hero's EntityVO and are loaded only once per
            // Initialize. The stats below are refreshed on every call.
            if (hasSetHeroDetails == false)
            {
                EntityVO vo = BaseVO.GetVO<EntityVO>(heroId);
                SetImageSprite("HeroIcon", Context.Me.AssetManager.GetSprite(vo.Sprite));
                SetText("HeroName", LocalizationManager.Instance.GetString(vo.NameId));
                hasSetHeroDetails = true;
            }

            if (EntityUtils.IsValid(Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player))
            {
                Entity player = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
                WeaponComponent wc = player.Get<WeaponComponent>(ComponentType.WeaponComponent);
                
                // Shows attack, base attack and buff with one decimal each, so values 12.5, 10 and
                // 2.5 read "12.5 [10.0 + 2.5]".
                SetText("HeroAttack", string.Format("{0:F1} [{1:F1} + {2:F1}]", wc.AttackPower, wc.BaseAttackPower, wc.AttackPowerBuff));
                
                HealthComponent heathComp = player.Get<HealthComponent>(ComponentType.HealthComponent);
                SetText("HeroDefense", string.Format("{0}", heathComp.DefenseBuff));
                SetText("HeroHealth", string.Format("{0}/{1}", heathComp.CurHealth, heathComp.MaxHealth));
            }
        }
    }

    void OnDropItemClicked()
    {
        if (currentSelectedSlot != null)
        {
            ItemVO vo = currentSelectedSlot.Item.Vo;
            // The false flag asks for a discard. The slot itself changes only when
            // CollectibleItemConsumedDiscarded arrives in OnEvent.
            Context.Me.PlayerContextManager.GetMainPlayer().ItemCollectibleManager.ConsumeDiscardItem(vo, false);
        }
    }

    void OnUseItemClicked()
    {
        if (currentSelectedSlot != null)
        {
            ItemVO vo = currentSelectedSlot.Item.Vo;
            // The true flag asks for a use. As with dropping, the slot update comes later through
            // the consumed/discarded event.
            Context.Me.PlayerContextManager.GetMainPlayer().ItemCollectibleManager.ConsumeDiscardItem(vo, true);
        }
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.GameOver);
        ObserveEvent(EventId.UICollectibleItemClicked);
        ObserveEvent(EventId.CollectibleItemCollected);
        ObserveEvent(EventId.CollectibleItemConsumedDiscarded);
        
    }

    void OnSlotTapped(ItemSlot tappedSlot)
    {
        SelectSlot(tappedSlot);
    }

    /// <summary>
    /// Highlights the given slot, clears the highlight on every other slot, and then rebuilds the
    /// details panel.
    /// </summary>
    void SelectSlot(ItemSlot slot)
    {
        for (int i = 0; i < itemSlots.Count; ++i)
        {
			var s = itemSlots [i];
            if (s == slot)
            {
                currentSelectedSlot = slot;
                slot.SelectButton(true);
            }
            else 
            {
                s.SelectButton(false);
            }
        }

        RefreshInfoSection();
    }

    void RefreshInfoSection()
    {
        bool hasItem = currentSelectedSlot != null && currentSelectedSlot.Item != null;
        // The details panel is hidden whenever no slot is selected or the selected slot is empty.
        itemDetailsContainerGO.SetActive(hasItem);

        if (currentSelectedSlot != null)
        {
            ItemSlot slot = currentSelectedSlot;
            if (hasItem)
            {
                SetText("SelectedItemText", LocalizationManager.Instance.GetString(slot.Item.Vo.Name));
                // Non-consumables show their buff times the stack count, and consumables show the
                // buff for one use. With a buff of 2 and 3 held, that is 6 and 2.
                SetText("SelectedItemDescription", string.Format(LocalizationManager.Instance.GetString(slot.Item.Vo.Description), !slot.Item.Vo.IsConsumable? slot.Item.Vo.BuffValue * slot.Item.Num : slot.Item.Vo.BuffValue));
                SetText("SelectedItemNumValue", slot.Item.Num.ToString() + "/" + slot.Item.Vo.MaxStack.ToString());
                SetImageSprite("SelectedItemIcon", slot.sprite);

                // The use button appears only for consumables. When the slot is empty, the
                // button's visibility is left as it was.
                ShowButton("UseItemButton", slot.Item.Vo.IsConsumable);
            }
        }
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        base.OnEvent(eventId, args);

        switch (eventId)
        {
            case EventId.GameOver:
                Show(false);
                break;

            case EventId.UICollectibleItemClicked:
                Show(true);
                break;

            case EventId.CollectibleItemCollected:
                // The event's Cookie carries the CollectibleItem whose count changed, and both
                // item events share the same handling.
                CollectibleItem collectedItem = (CollectibleItem)args.Cookie;
                HandleItemStateChanged(collectedItem);
                break;

            case EventId.CollectibleItemConsumedDiscarded:
                CollectibleItem consumedItem = (CollectibleItem)args.Cookie;
                HandleItemStateChanged(consumedItem);
                break;
        }
    }

    /// <summary>
    /// An unknown id takes the first free slot in list order. If every slot is taken, the item is
    /// not shown. For example, with slot 1 holding an item, a newly collected item goes to slot 2.
    /// When its count later reaches 0, slot 2 is reset and its id removed, so the next new item can
    /// use it.
    /// </summary>
    private void HandleItemStateChanged(CollectibleItem item)
    {
        if (item == null) { return; }
        ItemSlot currentSlot = null;
        if (!itemSlotDictionary.ContainsKey(item.ItemId))
        {
            for (int i = 0; i < itemSlots.Count; i++)
            {                
                ItemSlot itemSlot = itemSlots[i];
                if (itemSlot.IsAvailable)
                {
                    currentSlot = itemSlot;
                    break;
                }
            }
            if (currentSlot != null) { itemSlotDictionary.Add(item.ItemId, currentSlot); }
        }
        else { currentSlot = itemSlotDictionary[item.ItemId]; }

        if (currentSlot != null)
        {
            if (item.Num == 0)
            {
                currentSlot.Reset();
                itemSlotDictionary.Remove(item.ItemId);
            }
            else { currentSlot.Setup(item); }
            // The details panel is rebuilt only when the changed slot is the selected one. The
            // hero stats are always refreshed, since items can change the buffs.
            if (currentSlot == currentSelectedSlot) { RefreshInfoSection(); }
            RefreshHero();
        }
    }

    public override void Show(bool show)
    {
        // Hiding sends UICollectibleItemsPopupCloseClicked, and showing refreshes the hero panel
        // so its stats are current.
        base.Show(show);

        if (!show)
        {
            Context.Me.EventManager.SendEvent(EventId.UICollectibleItemsPopupCloseClicked);
        }
        else
        {
            RefreshHero();
        }
    }

    void OnCloseClicked()
    {
        Show(false);
    }
}

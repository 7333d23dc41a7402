/*
 * Drives the in-game HUD. Unit training, building, hero, items and selection buttons each forward
 * a click as an EventManager event, while event callbacks update what the HUD shows. Initialize
 * registers every widget and has to run before any event arrives, because it seeds the unlock
 * dictionary and captures the Unit button's base alpha. The Mage, ShieldWarrior and Catapult
 * buttons start locked, unlock when the local team gets a matching building, and relock when the
 * last such building dies. The hero select button empties on the hero's death and DoUpdate refills
 * it from the respawn percentage, and selecting a building shows Sell and Upgrade with costs taken
 * from its CostVO.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PopupMainBuildController : PopupControllerBase
{
    float buttonAlpha;
    bool isArcherFirstTap;
    bool shouldFillSelectHeroButton;
    /// <summary>
    /// Last lock state written by LockOrUnlockButton, keyed by button name. CheckUnitLockStatus
    /// only acts on names already present here, so a button must have been locked or unlocked once
    /// before buildings can toggle it.
    /// </summary>
    Dictionary<string, bool> unitButtonVisibilityStatus;

    /// <summary>
    /// Building type of the most recent building seen by CheckUnitLockStatus. IsFriendlyBuilding
    /// reads it as the type to count when deciding whether to relock a button.
    /// </summary>
    BuildingType lastBuildingType;
    Color selectedButtonColor;
    MinimapController minimapController;

    public override void Initialize()
    {
        lastBuildingType = BuildingType.Nothing;
        isArcherFirstTap = true;
        shouldFillSelectHeroButton = false;

        ColorUtility.TryParseHtmlString("#7D984FFF", out selectedButtonColor);
        unitButtonVisibilityStatus = new Dictionary<string, bool>();

        AddButtonHandler("Unit", OnUnitButtonClicked);
        AddButtonHandler("Building", OnBuildingClicked);
        AddButtonHandler("HeroButton", OnHeroButtonClicked);
        AddButtonHandler("Items", OnItemsButtonClicked);

        RegisterGameObject("UnitsContainer");
        AddButtonHandler("Villager", OnVillagerClicked);
        AddButtonHandler("Warrior", OnWarriorClicked);
        AddButtonHandler("ShieldWarrior", OnShieldWarriorClicked);

        AddButtonHandler("Archer", OnArcherClicked);
        AddButtonHandler("Mage", OnMageClicked);
        AddButtonHandler("Catapult", OnCatapultClicked);
        AddButtonHandler("CloseUnitContainer", OnCloseUnitContainerClicked);
        // Locks the three building-gated buttons and adds their keys with false to
        // unitButtonVisibilityStatus. CheckUnitLockStatus needs those keys before it will unlock
        // them.
        ShowUnlockableUnitButtons(false);
        ShowGameObject("UnitsContainer", false);

        RegisterGameObject("MinimapSystem");
        var minimapRect = RegisterGameObject("MinimapImage");

        // The minimap controller is created only when none exists yet, so a repeated Initialize
        // reuses the instance set up with the first rect.
        if (minimapController == null)
        {
            minimapController = new MinimapController();
            minimapController.Setup(minimapRect);
        }

        // Cost labels for the hero and unit buttons are written once here. Each unit's CostId is
        // looked up through its character VO id.
        UIUtils.ShowCosts(GetButtonGO("HeroButton"), "costHero");
        UIUtils.ShowCosts(GetButtonGO("Villager"), BaseVO.GetVO<EntityVO>("charVillager").CostId);
        UIUtils.ShowCosts(GetButtonGO("Warrior"), BaseVO.GetVO<EntityVO>("charWarrior").CostId);
        UIUtils.ShowCosts(GetButtonGO("Archer"), BaseVO.GetVO<EntityVO>("charArcherWoman").CostId);
        UIUtils.ShowCosts(GetButtonGO("ShieldWarrior"), BaseVO.GetVO<EntityVO>("charShieldWarrior").CostId);
        UIUtils.ShowCosts(GetButtonGO("Mage"), BaseVO.GetVO<EntityVO>("charMage").CostId);
        UIUtils.ShowCosts(GetButtonGO("Catapult"), BaseVO.GetVO<EntityVO>("charCatapult").CostId);

        // Captured before any tween runs, so that ending the tutorial pulse can restore the Unit
        // button's real alpha instead of a mid-fade value.
        buttonAlpha = GetButtonGO("Unit").GetComponent<Image>().color.a;

        RegisterGameObject("BuildingOptions");
        AddButtonHandler("Upgrade", OnUpgradeClicked);
        AddButtonHandler("Sell", OnSellClicked);
        ShowGameObject("BuildingOptions", false);
        ShowButton("Upgrade", true);

        AddButtonHandler("SelectHero", OnSelectHeroClicked);
        RegisterImage("SelectHero");
        AddButtonHandler("SelectAll", OnSelectAllClicked);

        AddButtonHandler("SelectRectToggle", OnSelectRectToggleButtonClicked);
        RegisterImage("SelectRectToggle");

        RegisterGameObject("Container");
        RegisterGameObject("SelectionOptions");
        RegisterGameObject("ItemsButtonContainer");

        RefreshSelectRectButton();
    }

    /// <summary>
    /// Paints the toggle with the highlight color while rectangle selection is on and black
    /// otherwise, forcing full opacity in both cases.
    /// </summary>
    private void RefreshSelectRectButton()
    {
        Color buttonColor = DebugEngine.Instance.IsRectSelectionOn ? PopupItemsController.selectedButtonColor : Color.black;
        buttonColor.a = 1f;
        SetImageColor("SelectRectToggle", buttonColor);
    }

    /// <summary>
    /// Flips the flag on DebugEngine and then repaints, so the button mirrors the flag after every
    /// click.
    /// </summary>
    private void OnSelectRectToggleButtonClicked()
    {
        DebugEngine.Instance.IsRectSelectionOn = !DebugEngine.Instance.IsRectSelectionOn;
        RefreshSelectRectButton();
    }

    private void OnItemsButtonClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UICollectibleItemClicked);
    }

    /// <summary>
    /// Locks (false) or unlocks (true) the three building-gated unit buttons together. In this
    /// class Villager, Warrior and Archer are never passed to LockOrUnlockButton.
    /// </summary>
    void ShowUnlockableUnitButtons(bool show)
    {
        LockOrUnlockButton("Mage", show);
        LockOrUnlockButton("ShieldWarrior", show);
        LockOrUnlockButton("Catapult", show);
    }

    void OnMageClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UnitButtonClicked, "charMage");
    }

    void OnCatapultClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UnitButtonClicked, "charCatapult");
    }

    void OnCloseUnitContainerClicked()
    {
        ShowGameObject("UnitsContainer", false);
    }
    void OnUnitButtonClicked()
    {
        ToggleGameObject("UnitsContainer");
    }

    void OnSelectAllClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UISelectAllHUDButtonClicked);
    }

    void OnSelectHeroClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UIHeroHUDSelectButtonClicked);
    }

    /// <summary>
    /// Showing the button resets it to full fill and stops the respawn refill in UpdateHeroButton.
    /// Hiding it leaves both the fill and the refill flag as they were.
    /// </summary>
    void ShowHeroSelectionButton(bool show)
    {
        ShowButton("SelectHero", show);
        if (show)
        {
            SetImageFillAmount("SelectHero", 1f);
            shouldFillSelectHeroButton = false;
        }
    }

    void OnUpgradeClicked()
    {
        Entity entity = Context.Me.SelectionManager.SelectedBuildingEntity;
        Context.Me.EventManager.SendEvent(EventId.UIUpgradeBuildingClicked, entity);
    }
    /// <summary>
    /// Refunds half of each resource in the building's cost and then kills the building. For
    /// example, a cost of 100 food and 40 wood gives back 50 and 20. Nothing happens if the
    /// selection is invalid, the building has no CostId, or no CostVO is found for it.
    /// </summary>
    void OnSellClicked()
    {
        Entity building = Context.Me.SelectionManager.SelectedBuildingEntity;

        if (!EntityUtils.IsValid(building))
            return;

        EntityVO buildingEntityVo = building.Get<BuildingComponent>(ComponentType.BuildingComponent).DataVO;

        if (!String.IsNullOrEmpty(buildingEntityVo.CostId))
        {
            CostVO vo = BaseVO.GetVO<CostVO>(buildingEntityVo.CostId);
            if (vo != null)
            {
                Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.RewardResources(vo.Food/2, vo.Wood/2, vo.Gold/2, building);
                building.Get<HealthComponent>(ComponentType.HealthComponent).Die(false,false);
            }
        }
    }

    /// <summary>
    /// Events observed here are dispatched to OnEvent's switch. Ids without a matching case are
    /// ignored there.
    /// </summary>
    public override void RegisterEvents()
    {
        ObserveEvent (EventId.GameStarted);
        ObserveEvent (EventId.GameViewToggled);
        ObserveEvent (EventId.SelectedBuildingEntitySet);
        ObserveEvent (EventId.BuildingEntityAboutToBeDeselected);
        ObserveEvent (EventId.EntityInitialized);
        ObserveEvent (EventId.PlayerEntitySet);
        ObserveEvent (EventId.EntityDied);
        ObserveEvent (EventId.TutorialVillagerStepShown);
        ObserveEvent(EventId.AppFreeVersionUnlocked);
        ObserveEvent(EventId.IAPPurchaseSuccess);
        ObserveEvent(EventId.IAPTypeUnlocked);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case (EventId.GameViewToggled):
                {
                    // The minimap is visible only when the camera is in top-down view and the
                    // current game mode allows a minimap. Any other combination hides it.
                    ShowGameObject ("MinimapSystem", Context.Me.GameplayManager.IsTopDownView() && Context.Me.GameplayManager.GameModeObject.ShouldShowMinimap());
                    break;
                }
            case (EventId.GameStarted):
                {
                    // In modes that unlock every unit by default, the three gated buttons are
                    // unlocked at game start. Otherwise they stay locked from Initialize until a
                    // matching building appears.
                    if (Context.Me.GameplayManager.GameModeObject.AreAllUnitsUnlockedByDefault())
                    {
                        ShowUnlockableUnitButtons(true);
                    }
                    break;
                }

            case (EventId.SelectedBuildingEntitySet):
                {
                    // A null entity means the selection was cleared, and that hides the building
                    // options.
                    bool show = (args.Entity != null);
                    ShowBuildingOptions(show, args.Entity);
                    break;
                }

            case (EventId.EntityInitialized):
            case (EventId.PlayerEntitySet):
                {
                    // Either initialization or player assignment can bring in the main player's
                    // hero. Both restore the select hero button to full fill.
                    if (args.Entity != null && args.Entity == Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player)
                        ShowHeroSelectionButton(true);

                    // Check if entity is specialized building or not to unlock the units buttons
                    CheckUnitLockStatus(args.Entity, true);
                    break;
                }

            case (EventId.EntityDied):
                {
                    // The hero's death empties the select hero button and starts the per-frame
                    // refill that UpdateHeroButton drives from the respawn percentage.
                    if (args.Entity != null && args.Entity == Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player)
                    {
                        SetImageFillAmount("SelectHero", 0);
                        shouldFillSelectHeroButton = true;
                    }

                    // Passing false tells CheckUnitLockStatus to consider relocking the button
                    // tied to a dying building.
                    CheckUnitLockStatus(args.Entity, false);
                    break;
                }

            case (EventId.TutorialVillagerStepShown):
                {
                    // While the tutorial step is shown, the Unit button fades to 0.1 alpha and
                    // back every 0.5 seconds with endless yoyo loops (-1). When the step hides,
                    // the tween is killed and the alpha captured in Initialize is restored.
                    bool show = args.BoolValue;

                    GameObject button = GetButtonGO("Unit");
                    if (show)
                    {
                        button.GetComponent<Image>().DOFade(0.1f, 0.5f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine);
                    }
                    else
                    {
                        Image image = button.GetComponent<Image>();
                        image.DOKill();
                        Color color = image.color;
                        color.a = buttonAlpha;
                        image.color = color;
                    }

                    break;
                }
        }
    }
    /// <summary>
    /// Maps Barracks, MageHouse and SiegeShop to the ShieldWarrior, Mage and Catapult buttons;
    /// other building types and non-buildings are ignored. With isInitialized true, a locked button
    /// is unlocked. With false, an unlocked button is relocked only when the local team has no
    /// living building of that type left.
    /// </summary>
    private void CheckUnitLockStatus(Entity entity, bool isInitialized)
    {
        if (entity != null && EntityUtils.IsBuilding(entity))
        {
            string unitButtonName = null;
            // lastBuildingType is set before the team check, so an enemy building also overwrites
            // it even though the method then returns without touching any button. The count below
            // reads this value through IsFriendlyBuilding.
            BuildingType bt = lastBuildingType = entity.Get<BuildingComponent>(ComponentType.BuildingComponent).BuildingType;
            
            if (entity.TeamId != Context.Me.PlayerContextManager.LocalPlayerTeamId)
                return;

            switch (bt)
            {
                case BuildingType.Barracks:
                    {
                        unitButtonName = "ShieldWarrior";
                        break;
                    }
                case BuildingType.MageHouse:
                    {
                        unitButtonName = "Mage";
                        break;
                    }
                case BuildingType.SiegeShop:
                    {
                        unitButtonName = "Catapult";
                        break;
                    }
            }

            // The ContainsKey guard leaves alone any button that was never locked or unlocked
            // before.
            if (String.IsNullOrEmpty(unitButtonName) == false && unitButtonVisibilityStatus.ContainsKey(unitButtonName))
            {
                // Here we check if the entity type contributes to lock or unlock the unit buttons
                // If the entity was just intialized and the visibility status is false and isInitialized is true, means, that is time to unlock

                if (isInitialized && unitButtonVisibilityStatus[unitButtonName] == false)
                {
                    LockOrUnlockButton(unitButtonName, true);
                }
                else if (isInitialized == false && unitButtonVisibilityStatus[unitButtonName] == true)
                {
                    // Let's check if there are buildings of that type remaining in the map
                    if (Utils.GetEntityCount(Context.Me.TeamManager.GetTeam(Context.Me.PlayerContextManager.LocalPlayerTeamId).EntityList,
                                              IsFriendlyBuilding) <= 0)
                    {
                        // Example: if two Barracks exist and one dies while the other still counts
                        // as a living local building, the count is 1 and ShieldWarrior stays
                        // unlocked. Only a count of zero relocks the button.
                        LockOrUnlockButton(unitButtonName, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Predicate for the relock count: a living entity of lastBuildingType on the local player's
    /// team, as judged by EntityUtils.IsBuildingType.
    /// </summary>
    bool IsFriendlyBuilding(Entity entity)
    {
        return EntityUtils.IsBuildingType(entity, lastBuildingType, Context.Me.PlayerContextManager.LocalPlayerTeamId) && !EntityUtils.IsDead(entity);
    }

    /// <summary>
    /// A locked button is dimmed to 0.7 alpha and made non-interactable; an unlocked one is fully
    /// opaque and clickable. The dictionary is updated even when no button object is found, so the
    /// recorded state can change with nothing shown.
    /// </summary>
    void LockOrUnlockButton(string buttonName, bool show)
    {
        GameObject buttonGo = GetButtonGO(buttonName);
        if (buttonGo != null)
        {
            buttonGo.GetComponent<CanvasGroup>().alpha = show ? 1.0f : 0.7f;
            buttonGo.GetComponent<Button>().interactable = show;
        }

        if (unitButtonVisibilityStatus.ContainsKey(buttonName) == false)
        {
            unitButtonVisibilityStatus.Add(buttonName, show);
        }
        else
        {
            unitButtonVisibilityStatus[buttonName] = show;
        }
    }

    public override void DoUpdate(float dt)
    {
        UpdateHeroButton(dt);
    }

    /// <summary>
    /// Runs each frame while a refill is pending, with the fill following RespawnPercentage. For
    /// example, 0.4 shows a 40% filled button. Once Utils.IsEqual treats the value as 1 within
    /// 0.001, the fill is set to exactly 1 and the refill stops.
    /// </summary>
    void UpdateHeroButton(float dt)
    {
        if (shouldFillSelectHeroButton)
        {
            float fillAmount = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.RespawnPercentage;

            if (Utils.IsEqual(fillAmount, 1, 0.001f))
            {
                fillAmount = 1;
                shouldFillSelectHeroButton = false;
            }

            SetImageFillAmount("SelectHero", fillAmount);
        }
    }

    /// <summary>
    /// For a selected building, Sell gets half and Upgrade the full CostVO values, and the
    /// building's sprite goes on the Upgrade icon. A non-building, missing data or a missing CostVO
    /// leaves the panel as it was.
    /// </summary>
    void ShowBuildingOptions(bool show, Entity entity)
    {
        if (show)
        {
            if (!EntityUtils.IsBuilding(entity))
                return;

            EntityVO buildingEntityVo = entity.Get<BuildingComponent>(ComponentType.BuildingComponent).DataVO;

            if (buildingEntityVo == null || String.IsNullOrEmpty(buildingEntityVo.CostId))
                return;

            CostVO vo = BaseVO.GetVO<CostVO>(buildingEntityVo.CostId);

            if (vo != null)
            {
                UIUtils.ShowCosts(GetButtonGO("Sell"), vo.Food / 2, vo.Wood / 2, vo.Gold / 2);
                UIUtils.ShowCosts(GetButtonGO("Upgrade"), vo.Food, vo.Wood, vo.Gold);

                Utils.FindGameObject (GetButtonGO ("Upgrade"), "Icon").GetComponent<Image> ().sprite = Context.Me.AssetManager.GetSprite (buildingEntityVo.Sprite);

                // Hiding before showing makes the panel go through an off-on cycle even when it is
                // already visible and another building gets selected.
                ShowGameObject("BuildingOptions", false);
                ShowGameObject("BuildingOptions", true);
            }
        }
        else
        {
            ShowGameObject("BuildingOptions", false);
        }
    }

    void ClosePopup()
    {
        Show(false);
    }

    /// <summary>
    /// Villager and Building visibility is re-evaluated against the current mode each time the
    /// popup opens. With no GameModeObject, both keep their last visibility.
    /// </summary>
    public override void Show(bool show)
    {
        base.Show(show);
        if (show && Context.Me.GameplayManager.GameModeObject != null)
        {
            ShowButton("Villager", Context.Me.GameplayManager.GameModeObject.CanTrainVillagers());
            ShowButton("Building", Context.Me.GameplayManager.GameModeObject.ShouldShowBuildButton());
        }
    }

    void OnBuildingClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.BuildingButtonClicked);
    }

    void OnHeroButtonClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UIGameHUDHeroesButtonClicked);
    }

    void OnWarriorClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UnitButtonClicked, "charWarrior");
    }

    void OnArcherClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UnitButtonClicked, "charArcherWoman");
    }

    void OnShieldWarriorClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UnitButtonClicked, "charShieldWarrior");
    }

    /// <summary>
    /// Villager training goes through its own event instead of the UnitButtonClicked event that the
    /// other unit buttons send with a character id.
    /// </summary>
    void OnVillagerClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.VillagerButtonClicked);
    }
}

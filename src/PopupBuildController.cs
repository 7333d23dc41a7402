/*
 * Shows a build menu when the selected building entity is an empty site, and turns a button press
 * into a create-building event for that site. Selection events store the site and open or close
 * the popup, while ground taps and Cancel close it. Each building button passes its entity id to
 * one shared handler, which raises the create event and then hides the popup. Every Show call
 * raises a shown event carrying the site and the visibility flag, and hiding clears the site after
 * that.
 */
using UnityEngine;

/// <summary>
/// 建造菜单界面控制器
/// </summary>
public class PopupBuildController : PopupControllerBase
{   
    /// <summary>
    /// The empty-site entity the menu builds on; reset to null whenever the popup is hidden.
    /// </summary>
    Entity lastSelectedEmptySite;

    public override void Initialize()
    {
        lastSelectedEmptySite = null;

        AddButtonHandler("House", OnHouse);
        AddButtonHandler("Barracks", OnBarracks);
        AddButtonHandler("ArcherTower", OnArcherTower);
        AddButtonHandler("StoneTower", OnStoneTower);
        AddButtonHandler("Farm", OnFarm);
        AddButtonHandler("Tree", OnTree);
        AddButtonHandler("Lumberyard", OnLumberyard);
        AddButtonHandler("Mill", OnMill);
        AddButtonHandler("GoldMine", OnGoldMine);        
        AddButtonHandler("GoldMiningCamp", OnGoldMiningCamp);
        AddButtonHandler("Statue", OnStatueClicked);
        AddButtonHandler("MageHouse", OnMageHouseClicked);
        AddButtonHandler("SiegeShop", OnSiegeShopClicked);
		AddButtonHandler("Cancel", ClosePopup);

        // Each cost display reads the CostId of the EntityVO found under the same id its button
        // sends.
        UIUtils.ShowCosts(GetButtonGO("House"), BaseVO.GetVO<EntityVO>("bldHouse").CostId);
        UIUtils.ShowCosts(GetButtonGO("Barracks"), BaseVO.GetVO<EntityVO>("bldBarracks").CostId);
        UIUtils.ShowCosts(GetButtonGO("ArcherTower"), BaseVO.GetVO<EntityVO>("bldArcherTower").CostId);
        UIUtils.ShowCosts(GetButtonGO("StoneTower"), BaseVO.GetVO<EntityVO>("bldArcherStoneTower").CostId);
        UIUtils.ShowCosts(GetButtonGO("Farm"), BaseVO.GetVO<EntityVO>("bldFarm").CostId);
        UIUtils.ShowCosts(GetButtonGO("Tree"), BaseVO.GetVO<EntityVO>("bldTree").CostId);
        UIUtils.ShowCosts(GetButtonGO("GoldMine"), BaseVO.GetVO<EntityVO>("bldGoldMine").CostId);
        UIUtils.ShowCosts(GetButtonGO("Statue"), BaseVO.GetVO<EntityVO>("bldStatue").CostId);
        UIUtils.ShowCosts(GetButtonGO("MageHouse"), BaseVO.GetVO<EntityVO>("bldMageHouse").CostId);
        UIUtils.ShowCosts(GetButtonGO("SiegeShop"), BaseVO.GetVO<EntityVO>("bldSiegeShop").CostId);
		
    }

    void OnSiegeShopClicked()
    {
        OnBuildingClicked("bldSiegeShop");
    }

    void OnMageHouseClicked()
    {
        OnBuildingClicked("bldMageHouse");
    }
    
    void OnMonasteryClicked()
    {
        OnBuildingClicked("bldMonastery");
    }
    
    void OnStatueClicked()
    {
        OnBuildingClicked("bldStatue");  
    }

    void OnGoldMiningCamp()
    {
        OnBuildingClicked("bldGoldMiningCamp");
    }

    void OnGoldMine()
    {
        OnBuildingClicked("bldGoldMine");        
    }

    void OnMill()
    {
        OnBuildingClicked("bldMill");
    }

    void OnLumberyard()
    {
        OnBuildingClicked("bldLumberyard");
    }

    void OnTree()
    {
        OnBuildingClicked("bldTree");
    }

    void OnFarm()
    {
        OnBuildingClicked("bldFarm");
    }

    void OnArcherTower()
    {
        OnBuildingClicked("bldArcherTower");
    }

    void OnStoneTower()
    {
        OnBuildingClicked("bldArcherStoneTower");
    }

    void OnBarracks()
    {
        OnBuildingClicked("bldBarracks");
    }

    void OnHouse()
    {
        OnBuildingClicked("bldHouse");
    }

    void OnBuildingClicked(string uid)
    {
        // This must run before Show(false), because Show(false) clears lastSelectedEmptySite; in
        // the other order the create event would carry null instead of the site.
        Context.Me.EventManager.SendEvent(EventId.UIBuildingCreateButtonClicked, lastSelectedEmptySite, uid);
        Show(false);
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.SelectedBuildingEntitySet);
		ObserveEvent(EventId.GroundTapped);
    }
    public override void OnEvent(EventId eventId, GameEvent args)
    {
		if (eventId == EventId.GroundTapped)
        {
            ClosePopup();
        }
        else if (eventId == EventId.SelectedBuildingEntitySet)
        {
            // Only an entity with a BuildingComponent of type EmptySite opens the menu; a null
            // entity, a non-building entity or any other building type clears the site and hides
            // it.
            if (args.Entity != null && args.Entity.Has<BuildingComponent>(ComponentType.BuildingComponent) && args.Entity.Get<BuildingComponent>(ComponentType.BuildingComponent).BuildingType == BuildingType.EmptySite)
            {
                lastSelectedEmptySite = args.Entity;
                Show(true);
            }
            else
            {
                lastSelectedEmptySite = null;
                Show(false);
            }
        }
    }

	private void ClosePopup()
	{
        // The visibility check keeps a ground tap on an already closed menu from sending a close
        // event.
        if (IsVisible)
        {
            // Because the site is cleared before Show(false), the shown event sent here carries
            // null, unlike the hide after a building button.
            lastSelectedEmptySite = null;
            Show(false);
            Context.Me.EventManager.SendEvent(EventId.UIBuildingCreatePopupCloseClicked);
        }
    }

    public override void Show(bool show)
    {
        base.Show(show);
        // Sent on every call, so hiding a popup that is already hidden still raises this event.
        Context.Me.EventManager.SendEvent(EventId.UIBuildingCreatePopupShown, lastSelectedEmptySite, show);
        if(!show && lastSelectedEmptySite != null)
        {
            lastSelectedEmptySite = null;
        }
    }
}

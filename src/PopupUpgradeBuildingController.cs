/*
 * Lets the player upgrade a selected building one level at a time up to level 2, comparing its
 * stats before and after. UIUpgradeBuildingClicked stores the entity, and Refresh fills both
 * detail panels and the upgrade cost before the popup opens. Clicking upgrade tries to consume the
 * cost and, on success, raises the level and scales the stats the after panel previewed. Health
 * and attack grow by upgradeAmount, defense and collection amount by 1, and the resource cap by
 * half again. The popup closes after every click.
 */
using UnityEngine;
using UnityEngine.UI;

//------------------------------------------------
public class PopupUpgradeBuildingController : PopupControllerBase
{
    /// <summary>
    /// Multiplier for max health and attack per upgrade; for example, 100 max health becomes 140.
    /// </summary>
    private const float upgradeAmount = 1.4f;
    /// <summary>
    /// Building shown in the popup; set from the event and read by the other methods.
    /// </summary>
    private Entity selectedBuilding;

    //---------------------------------
    // Interface
    //---------------------------------
    public override void Initialize()
    {
        AddButtonHandler("Exit", ClosePopup);
        AddButtonHandler("UpgradeButton", UpgradeButtonClicked);
        RegisterTextBox("BuildingName");
        RegisterImage("BuildingIcon");
    }

    //-------------------------------------------
    // Button Interactions
    //-------------------------------------------
    private void UpgradeButtonClicked()
    {
        if (EntityUtils.IsValid(selectedBuilding))
        {
            EntityVO buildingVO = selectedBuilding.Get<BuildingComponent>(ComponentType.BuildingComponent).DataVO;
            // A building without a cost id, or whose CostVO cannot be found, is not upgraded.
            if (!string.IsNullOrEmpty(buildingVO.CostId))
            {
                CostVO costUpVO = BaseVO.GetVO<CostVO>(buildingVO.CostId);
                if (costUpVO != null)
                {
                    // Stats change only if the main player's ResourceManager accepts the cost for
                    // this building.
                    if (Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.TryConsumingCost(buildingVO.CostId, selectedBuilding))
                    {
                        // update building level
                        BuildingComponent buildingComponent = selectedBuilding.Get<BuildingComponent>(ComponentType.BuildingComponent);
                        buildingComponent.SetLevelNumber(buildingComponent.LevelNumber + 1);

                        // update Building
                        HealthComponent healthComponent = selectedBuilding.Get<HealthComponent>(ComponentType.HealthComponent);
                        if (healthComponent != null)
                        {
                            // Health is set to the scaled maximum, so 100 becomes 140 and the
                            // building is also brought to full health.
                            healthComponent.SetAllHealth((healthComponent.MaxHealth * upgradeAmount));
                            healthComponent.BaseDefense += 1;

                        }
                        WeaponComponent weaponComponent = selectedBuilding.Get<WeaponComponent>(ComponentType.WeaponComponent);

                        if (weaponComponent != null)
                        {
                            weaponComponent.BaseAttackPower *= upgradeAmount;
                        }

                        BuildingResourceComponent buildingResourceComponent = selectedBuilding.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);

                        if (buildingResourceComponent != null)
                        {
                            // The cap grows by half of itself, for example 10 becomes 15, and the
                            // collection amount grows by 1.
                            buildingResourceComponent.SetResourceAmount(buildingResourceComponent.ResourceMaxAmount + (buildingResourceComponent.ResourceMaxAmount / 2), buildingResourceComponent.ResourceCollectionAmount + 1);
                        }
                    }
                }
            }
        }

        // Runs on every path, including when nothing was paid or changed.
        ClosePopup();
    }

    //-------------------------------------------
    // UI
    //-------------------------------------------
    public void SetupBuildingDetails(string rootGOName, bool isCurrentLevel)
    {
        // Fills one detail panel. With isCurrentLevel true it shows the building's present values;
        // otherwise it shows what an upgrade would produce, using the same formulas as
        // UpgradeButtonClicked. Name and icon are written to the shared widgets by both calls.
        GameObject rootGO = RegisterGameObject(rootGOName);
        EntityVO buildingVO = selectedBuilding.Get<BuildingComponent>(ComponentType.BuildingComponent).DataVO;

        SetText("BuildingName", LocalizationManager.Instance.GetString(buildingVO.NameId));

        SetImageSprite("BuildingIcon", Context.Me.AssetManager.GetSprite(buildingVO.Sprite));

        BuildingComponent buildingComponent = selectedBuilding.Get<BuildingComponent>(ComponentType.BuildingComponent);

        // With LevelNumber 0, the current panel reads "Current Level: 1" and the after panel "Next
        // Level: 2"; from LevelNumber 2 up, both read "Max Level".
        string nextLevel = isCurrentLevel ? (buildingComponent.LevelNumber + 1).ToString() : (buildingComponent.LevelNumber + 2).ToString();
        string levelString = buildingComponent.LevelNumber >= 2 ? "Max Level" : (isCurrentLevel ? "Current Level: " + nextLevel : "Next Level: " + nextLevel);
        Utils.FindGameObject(rootGO, "BuildingLevel").GetComponent<Text>().text = levelString;

        GameObject healthGO = Utils.FindGameObject(rootGO, "BuildingHealth");
        GameObject defenseGO = Utils.FindGameObject(rootGO, "BuildingDefense");
        // Health and defense rows are made visible again on each call, because the resource branch
        // below may hide them.
        healthGO.SetActive(true);
        defenseGO.SetActive(true);
        HealthComponent healthComponent = selectedBuilding.Get<HealthComponent>(ComponentType.HealthComponent);
        if (healthComponent != null)
        {
            healthGO.GetComponent<Text>().text = string.Format("{0}", isCurrentLevel ? healthComponent.MaxHealth : (healthComponent.MaxHealth * upgradeAmount));
            defenseGO.GetComponent<Text>().text = string.Format("{0}", isCurrentLevel ? healthComponent.BaseDefense : (healthComponent.BaseDefense + 1));
        }

        GameObject attackGO = Utils.FindGameObject(rootGO, "BuildingAttack");
        WeaponComponent weaponComponent = selectedBuilding.Get<WeaponComponent>(ComponentType.WeaponComponent);
        // The attack row appears only for buildings with a WeaponComponent.
        attackGO.SetActive(weaponComponent != null);
        if (weaponComponent != null)
        {
            attackGO.GetComponent<Text>().text = string.Format("{0}", isCurrentLevel ? weaponComponent.BaseAttackPower : weaponComponent.BaseAttackPower * upgradeAmount);
        }

        GameObject goldCarryGO = Utils.FindGameObject(rootGO, "BuildingResource");
        GameObject kidCarryGO = Utils.FindGameObject(rootGO, "BuildingVillagerCarry");

        BuildingResourceComponent buildingResourceComponent = selectedBuilding.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
        goldCarryGO.SetActive(buildingResourceComponent != null);
        kidCarryGO.SetActive(buildingResourceComponent != null);
        if (buildingResourceComponent != null)
        {
            // Icons are set only for a specific resource type; Everything and Nothing leave the
            // icons as they are.
            if (buildingResourceComponent.ResourceType != ResourceType.Everything && buildingResourceComponent.ResourceType != ResourceType.Nothing)
            {
                Utils.FindGameObject(goldCarryGO, "Icon").GetComponent<Image>().sprite = Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.GetResourceIcon(buildingResourceComponent.ResourceType);
                Utils.FindGameObject(kidCarryGO, "ResourceIcon").GetComponent<Image>().sprite = Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.GetResourceIcon(buildingResourceComponent.ResourceType);
            }

            // Buildings with a specific resource type hide the health and defense rows; those rows
            // stay visible for Everything or Nothing.
            healthGO.SetActive(buildingResourceComponent.ResourceType == ResourceType.Everything || buildingResourceComponent.ResourceType == ResourceType.Nothing);
            defenseGO.SetActive(buildingResourceComponent.ResourceType == ResourceType.Everything || buildingResourceComponent.ResourceType == ResourceType.Nothing);

            goldCarryGO.GetComponent<Text>().text = string.Format("{0}", isCurrentLevel ? buildingResourceComponent.ResourceMaxAmount : (buildingResourceComponent.ResourceMaxAmount + (buildingResourceComponent.ResourceMaxAmount / 2)));
            kidCarryGO.GetComponent<Text>().text = string.Format("{0}", isCurrentLevel ? buildingResourceComponent.ResourceCollectionAmount : buildingResourceComponent.ResourceCollectionAmount + 1);
        }
    }
    //-----------------------
    // Observer
    //-----------------------
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UIUpgradeBuildingClicked);
    }

    private void Test()
    {

    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        // Events without an entity are ignored.
        if (eventId == EventId.UIUpgradeBuildingClicked && args.Entity != null)
        {
            selectedBuilding = args.Entity;
            // Panels are filled before Show, so they are current when the popup appears.
            Refresh();
            Show(true);
        }

    }

    private void Refresh()
    {
        if (selectedBuilding == null)
        {
            return;
        }

        SetupBuildingDetails("BuildingDetailsBefore", true);
        SetupBuildingDetails("BuildingDetailsAfter", false);

        BuildingComponent buildingComponent = selectedBuilding.Get<BuildingComponent>(ComponentType.BuildingComponent);
        // Level 2 is treated as the top: from there on, the upgrade button and the after panel are
        // hidden.
        ShowButton("UpgradeButton", buildingComponent.LevelNumber < 2);
        ShowGameObject("BuildingDetailsAfter", buildingComponent.LevelNumber < 2);

        EntityVO buildingVO = selectedBuilding.Get<BuildingComponent>(ComponentType.BuildingComponent).DataVO;

        if (buildingVO != null && !string.IsNullOrEmpty(buildingVO.CostId))
        {
            CostVO costUpVO = BaseVO.GetVO<CostVO>(buildingVO.CostId);

            if (costUpVO != null)
            {
                // Shows the food, wood and gold amounts of the building's upgrade cost on the
                // button.
                UIUtils.ShowCosts(GetButtonGO("UpgradeButton"), costUpVO.Food, costUpVO.Wood, costUpVO.Gold);
            }
        }
    }

    //-------------------------------------------
    // Popup Manager
    //-------------------------------------------
    private void ClosePopup()
    {
        Show(false);
    }
}

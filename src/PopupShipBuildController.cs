/*
 * Shows how much food, wood and stone has gone into the final ship against what it costs, and lets
 * the player add resources in fixed steps of 5. Each add button sends AddResourceToFinalShip with
 * the amount and type, then rereads that one resource's counts from FinalShipManager. Counts are
 * first filled on GameStarted. Tapping the ship or its progress UI opens the popup; tapping the
 * ground or finishing the ship closes it.
 */
using UnityEngine;

//------------------------------------------------
public class PopupShipBuildController : PopupControllerBase
{
    //---------------------------------
    // Interface
    //---------------------------------
    public override void Initialize()
    {
        AddButtonHandler("ShipFood", OnAddFood);
        AddButtonHandler("ShipWood", OnAddWood);
        AddButtonHandler("ShipStone", OnAddStone);
        RegisterTextBox("ShipFoodText");
        RegisterTextBox("ShipWoodText");
        RegisterTextBox("ShipStoneText");
        AddButtonHandler("Exit", ClosePopup);
    }

    private void OnGameStarted()
    {
        SetResourceText(ResourceType.Food);
        SetResourceText(ResourceType.Wood);
        SetResourceText(ResourceType.Stone);
    }
    //-----------------------
    // Observer
    //-----------------------
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.GroundTapped);
        ObserveEvent(EventId.FinalShipTapped);
        ObserveEvent(EventId.UIFinalShipProgressClicked);
        ObserveEvent(EventId.FinalShipBuilt);
    }
    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                OnGameStarted();
                break;
            case EventId.GroundTapped:
            case EventId.FinalShipBuilt:
                ClosePopup();
                break;

            case EventId.FinalShipTapped:
            case EventId.UIFinalShipProgressClicked:
                Show(true);
                break;
        }
    }
    //-------------------------------------------
    // Popup Manager
    //-------------------------------------------
    private void ClosePopup()
    {
        Show(false);
    }

    /// <summary>
    /// Shows current over required; for example, 10 of 50 wood puts "10/50" into ShipWoodText.
    /// </summary>
    private void SetResourceText(ResourceType type)
    {
        int cur = Context.Me.FinalShipManager.GetCurResource(type);
        int max = Context.Me.FinalShipManager.GetCostResource(type);
        SetText(GetResourceTextbox(type), string.Format("{0}/{1}", cur, max));
    }

    /// <summary>
    /// Maps a resource to its registered text box; any type other than food, wood or stone yields
    /// an empty name.
    /// </summary>
    private string GetResourceTextbox(ResourceType resourceType)
    {
        string toRet = string.Empty;
        switch (resourceType)
        {
            case ResourceType.Food:
                toRet = "ShipFoodText";
                break;
            case ResourceType.Wood:
                toRet = "ShipWoodText";
                break;
            case ResourceType.Stone:
                toRet = "ShipStoneText";
                break;
        }
        return toRet;
    }
    private void OnAddStone()
    {
        // Sends 5 stone with the event, then redraws only the stone line.
        Context.Me.EventManager.SendEvent(EventId.AddResourceToFinalShip, 5, ResourceType.Stone);
        SetResourceText(ResourceType.Stone);
    }

    private void OnAddWood()
    {
        Context.Me.EventManager.SendEvent(EventId.AddResourceToFinalShip, 5, ResourceType.Wood);
        SetResourceText(ResourceType.Wood);
    }

    private void OnAddFood()
    {
        Context.Me.EventManager.SendEvent(EventId.AddResourceToFinalShip, 5, ResourceType.Food);
        SetResourceText(ResourceType.Food);
    }
}

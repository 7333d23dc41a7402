/*
 * Tips and strategies popup. On init it numbers each child of OverwriteLayout that holds a NumText
 * object, fills the kill-reward cost rows for four enemy kinds from their cost ids, and wires
 * Exit. It opens on the tips button event and closes on Exit or when a game starts. It scrolls
 * back to the top each time it opens.
 */
using UnityEngine;
using UnityEngine.UI;

//------------------------------------------------
public class PopupTipsStrategiesController : PopupControllerBase
{
    private ScrollRect scrollRect;
    /// <summary>
    /// Running number used while numbering tips; Initialize resets it to 0 before the children are
    /// visited.
    /// </summary>
    private int counter;

    //---------------------------------
    // Interface
    //---------------------------------
    public override void Initialize()
    {
        counter = 0;

        GameObject scrollGO = RegisterGameObject("ScrollView");
        scrollRect = scrollGO.GetComponent<ScrollRect>();
        Utils.IterateThroughGameObjectChildren(RegisterGameObject("OverwriteLayout"), SetNumbers);

        GameObject costGroup = Utils.FindGameObject(RegisterGameObject("TipKillCosts"), "CostGroups");
        UIUtils.ShowCosts(Utils.FindGameObject(costGroup, "PirateCaptainItem"), "costRewardPirateCaptainDied");
        UIUtils.ShowCosts(Utils.FindGameObject(costGroup, "PirateCrewItem"), "costRewardPirateCreepDied");
        UIUtils.ShowCosts(Utils.FindGameObject(costGroup, "BarbarianChiefItem"), "costRewardBarbarianChiefDied");
        UIUtils.ShowCosts(Utils.FindGameObject(costGroup, "BarbarianMinionItem"), "costRewardBarbarianCreepDied");

        AddButtonHandler("Exit", ClosePopup);
    }

    /// <summary>
    /// Called once per child. Children without a NumText object get no number and are skipped; for
    /// example, if the second of three children has none, the first and third read "1)" and "2)".
    /// </summary>
    private void SetNumbers(GameObject obj)
    {
        if (obj != null)
        {
            GameObject numTextObj = Utils.FindGameObject(obj, "NumText");
            if (numTextObj != null)
            {
                counter++;
                numTextObj.GetComponent<Text>().text = string.Format("{0})", counter);
            }
        }
    }

    //-----------------------
    // Observer
    //-----------------------
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UITipsStrategiesButtonClicked);
        ObserveEvent(EventId.GameStarted);
    }
    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                ClosePopup();
                break;

            case EventId.UITipsStrategiesButtonClicked:
                Show(true);
                break;
        }
    }
    //-------------------------------------------
    // Popup Manager
    //-------------------------------------------
    private void ClosePopup()
    {
        // Sends UIMainMenuPopupClosed before hiding.
        Context.Me.EventManager.SendEvent(EventId.UIMainMenuPopupClosed);
        Show(false);
    }

    public override void Show(bool show)
    {
        base.Show(show);

        // Scroll to top
        if (show)
        {
            if (scrollRect != null)
            {
                // In a ScrollRect, a vertical normalized position of 1 is the top of the content.
                scrollRect.verticalNormalizedPosition = 1;
            }
        }
    }
}

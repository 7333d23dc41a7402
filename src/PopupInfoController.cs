/*
 * Opens the info popup on UIInfoClicked. Its Close button sends UIInfoPopupClosed and then hides
 * the popup.
 */
using UnityEngine;

public class PopupInfoController : PopupControllerBase
{
    public override void Initialize()
    {
        AddButtonHandler("Close", ClosePopup);
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UIInfoClicked);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        if (eventId == EventId.UIInfoClicked)
        {
            Show(true);
        }
    }

    void ClosePopup()
    {
        Context.Me.EventManager.SendEvent(EventId.UIInfoPopupClosed);
        Show(false);
    }
}

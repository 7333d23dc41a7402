/*
 * Store popup opened by the store button event and closed by its close button or when a game
 * starts; closing also sends UIMainMenuPopupClosed. Unlock, purchase and IAP-type events, as well
 * as each opening, all lead to CheckIfUnlockedVersion.
 */
using UnityEngine;

//------------------------------------------------
public class PopupStoreController : PopupControllerBase
{
    //---------------------------------
    // Interface
    //---------------------------------
    public override void Initialize()
    {
        AddButtonHandler("UnlockArcherIAP", OnUnlockArcherIAPClicked);
        AddButtonHandler("CloseGetFullVersionPopup", ClosePopup);
        CheckIfUnlockedVersion();
    }

    private void OnUnlockArcherIAPClicked()
    {
    }

    //-----------------------
    // Observer
    //-----------------------
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UIStoreButtonClicked);
        ObserveEvent(EventId.AppFreeVersionUnlocked);
        ObserveEvent(EventId.IAPTypeUnlocked);
        ObserveEvent(EventId.IAPPurchaseSuccess);
        ObserveEvent(EventId.GameStarted);
    }
    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                ClosePopup();
                break;

            case EventId.UIStoreButtonClicked:
                Show(true);
                break;

            case EventId.AppFreeVersionUnlocked:
            // All three unlock-related events share the one check.
            case EventId.IAPPurchaseSuccess:
            case EventId.IAPTypeUnlocked:
                CheckIfUnlockedVersion();
                break;
        }
    }
    //-------------------------------------------
    // Popup Manager
    //-------------------------------------------
    private void CheckIfUnlockedVersion()
    {
    }
    private void ClosePopup()
    {
        Context.Me.EventManager.SendEvent(EventId.UIMainMenuPopupClosed);
        Show(false);
    }

    /// <summary>
    /// The check runs before the base Show, so it applies before the popup becomes visible.
    /// </summary>
    public override void Show(bool show)
    {
        if (show)
        {
            CheckIfUnlockedVersion();
        }
        base.Show(show);
    }
}

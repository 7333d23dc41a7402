/*
 * Shows a multiplayer connection popup on request; its Cancel or Exit button closes it and
 * disconnects, and the game starting closes it too. Opening and closing are announced with the
 * UIMainMenuPopupShown and UIMainMenuPopupClosed events.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupMultiplayerConnectionController : PopupControllerBase
{
    public override void Initialize()
    {
        AddButtonHandler ("CancelButton", OnCancelClicked);
        AddButtonHandler ("Exit", OnCancelClicked);

        Refresh ();
    }

    /// <summary>
    /// The popup is closed, sending its close event, before MultiplayerManager is asked to
    /// disconnect.
    /// </summary>
    void OnCancelClicked()
    {
        ClosePopup ();
        MultiplayerManager.Instance.Disconnect ();
    }

    void Refresh()
    {
        // The label is a fixed literal, so each refresh on RemoteSettingsUpdated writes the same
        // text again.
        SetButtonText ("CancelButton", "取消");
    }

    public override void RegisterEvents()
    {
        ObserveEvent (EventId.UIMultiplayerConnectionPopupRequested);
        ObserveEvent (EventId.RemoteSettingsUpdated);
        ObserveEvent (EventId.GameStarted);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch(eventId)
        {
            case EventId.GameStarted:
                {
                    ClosePopup();
                    break;
                }
            case (EventId.RemoteSettingsUpdated):
                {
                    Refresh();
                    break;
                }
            case EventId.UIMultiplayerConnectionPopupRequested:
                {
                    Show (true);
                    break;
                }

        }
    }

    public override void Show( bool show )
    {
        if (show)
        {
            Refresh ();
            // The label refresh and the shown event both happen before base.Show makes the popup
            // visible.
            Context.Me.EventManager.SendEvent (EventId.UIMainMenuPopupShown);
        }

        base.Show( show );
    }

    void ClosePopup()
    {
		Context.Me.EventManager.SendEvent (EventId.UIMainMenuPopupClosed);
        Show( false );
    }
}

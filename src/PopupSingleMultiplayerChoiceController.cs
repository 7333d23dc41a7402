/*
 * Lets the player pick single-player or 1v1 multiplayer from the main menu. Refresh sets up the
 * multiplayer button from DebugEngine. While isMultiplayerEnabled is false the button is disabled
 * with a different label, and it is hidden entirely when IsJapaneseIxrilixVersion is true. Refresh
 * runs on init, on every opening and whenever remote settings update, so the button follows
 * settings that change at runtime.
 */
using UnityEngine;

//------------------------------------------------
public class PopupSingleMultiplayerChoiceController : PopupControllerBase
{
    //---------------------------------
    // Interface
    //---------------------------------
    public override void Initialize()
    {
        AddButtonHandler("SinglePlayerButton", OnSinglePlayerClicked);
        AddButtonHandler("MultiplayerButton", OnMultiPlayerClicked);
        AddButtonHandler("Exit", ClosePopup);
        Refresh();
    }

    //-----------------------
    // Interactions
    //-----------------------
    private void OnSinglePlayerClicked()
    {
        // Closing first sends UIMainMenuPopupClosed; the new-game popup is requested after that.
        ClosePopup();
        Context.Me.EventManager.SendEvent(EventId.UINewGamePopupRequested);
    }

    private void OnMultiPlayerClicked()
    {
        ClosePopup();
        // The mode is set before UIGameModeChosen is sent, so listeners to that event already see
        // Multiplayer1v1.
        Context.Me.GameplayManager.SetGameMode(GameMode.Multiplayer1v1);
        Context.Me.EventManager.SendEvent(EventId.UIGameModeChosen);
    }

    private void Refresh()
    {
        SetButtonEnabled("MultiplayerButton", DebugEngine.Instance.isMultiplayerEnabled);
        // Picks the label that marks the mode as unavailable whenever multiplayer is disabled.
        string btnStr = DebugEngine.Instance.isMultiplayerEnabled == false ? "联网对战(未开放)" : "联网对战";

        SetButtonText("MultiplayerButton", btnStr);
        SetButtonText("SinglePlayerButton", "单人模式");

        ShowButton("MultiplayerButton", DebugEngine.Instance.IsJapaneseIxrilixVersion == false);
    }

    //-----------------------
    // Observer
    //-----------------------
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UISingleMultiplayerPopupRequested);
        ObserveEvent(EventId.RemoteSettingsUpdated);
        ObserveEvent(EventId.GameStarted);
    }
    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                ClosePopup();
                break;

            case EventId.RemoteSettingsUpdated:
                Refresh();
                break;

            case EventId.UISingleMultiplayerPopupRequested:
                Show(true);
                break;
        }
    }
    //-------------------------------------------
    // Popup Manager
    //-------------------------------------------
    public override void Show(bool show)
    {
        if (show)
        {
            Refresh();
        }
        base.Show(show);
    }
    private void ClosePopup()
    {
        Context.Me.EventManager.SendEvent(EventId.UIMainMenuPopupClosed);
        Show(false);
    }
}

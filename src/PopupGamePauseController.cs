/*
 * Runs the in-game pause popup and its unlock-full-version button. UIPauseClicked opens it, and
 * GameOver closes it. UIPausePopupToggled flips it, but only after the game has started. Every way
 * of closing it goes through the Show override, which tells the gameplay side the pause ended. The
 * unlock button's visibility and price label come from DebugEngine, and they are set again
 * whenever an unlock or purchase-success event arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using TongjinSdk;

/// <summary>
/// PopupGamePauseController is a game pause screen shown when the player clicks the play/pause button.
/// </summary>
public class PopupGamePauseController : PopupControllerBase
{
	public override void Initialize ()
	{
		base.Initialize ();

		AddButtonHandler ("Close", OnCloseClicked);
		AddButtonHandler ("Home", OnHomeClicked);
		AddButtonHandler ("Resume", OnResumeClicked);
		AddButtonHandler ("RateGame", OnRateGameClicked);
        AddButtonHandler("UnlockGame", OnUnlockClicked);
        // The unlock button is set up during initialization, so it is already hidden or priced
        // before the popup first opens.
        CheckIfUnlocked();

        ShowButton ("RateGame", false);
    }

    void OnUnlockClicked()
    {
        // A purchase starts only when the running version is not unlocked yet. Clicking after
        // unlocking does nothing.
        if (!DebugEngine.Instance.IsUnlockedVersion())
        {
            DebugEngine.Instance.PurchaseFullVersion();
            // This only swaps the label. The price label comes back when CheckIfUnlocked runs
            // again on AppFreeVersionUnlocked or IAPPurchaseSuccess.
            SetButtonText("UnlockGame", "unlocking...", false);
        }
    }


    void OnInfoClicked()
    {
		Context.Me.EventManager.SendEvent (EventId.UIInfoClicked);
	}

    void CheckIfUnlocked()
    {
        GameObject unlockBtn = GetButtonGO("UnlockGame");
        // The button is visible only while the version is locked. Its price text is still set
        // below even when it is hidden.
        unlockBtn.SetActive(!DebugEngine.Instance.IsUnlockedVersion());

        string buttonText = "unlock " + DebugEngine.Instance.GetUnlockIAPPriceString();
        SetButtonText("UnlockGame", buttonText, false);
    }

    void OnRateGameClicked ()
    {
        Engine.Instance.ManageriOS.OpenRatingPage (); 
    }

    void OnResumeClicked ()
    {
        OnCloseClicked ();
	}

	void OnHomeClicked ()
	{
        // Hiding first means UIPausePopupCloseClicked, sent by the Show override, goes out before
        // UIPauseHomeButtonClicked.
        Show(false);
        Context.Me.EventManager.SendEvent (EventId.UIPauseHomeButtonClicked);
	}

	public override void RegisterEvents ()
	{
		ObserveEvent (EventId.GameOver);
		ObserveEvent (EventId.UIPauseClicked);
		ObserveEvent (EventId.UIPausePopupToggled);
        ObserveEvent(EventId.AppFreeVersionUnlocked);
        ObserveEvent(EventId.IAPPurchaseSuccess);
    }

	void OnAutoSpawnMinionsClicked ()
	{
		Context.Me.EventManager.SendEvent (EventId.UIDebugAutoSpawnMinionsClicked);
		RefreshDebugStates ();
	}

	void OnFollowCameraClicked ()
	{
		Context.Me.EventManager.SendEvent (EventId.UIDebugFollowPlayerClicked);
	}

	void OnFullCoinsClicked ()
	{
		Context.Me.EventManager.SendEvent (EventId.UIDebugFullResourcesClicked);
	}

	public override void OnEvent (EventId eventId, GameEvent args)
	{
		base.OnEvent (eventId, args);
		switch (eventId) {
		case EventId.GameOver: 
			Show (false);
			break;

		case EventId.UIPauseClicked:
			Show (true);
			break;

		case EventId.UIPausePopupToggled:
            if (Context.Me.GameplayManager.HasGameStarted()) // only allow this id go through if game has started
            {
                // if the pause popup is already open, toggling it a second time closes the popup
                if (IsVisible)
                {
                    OnResumeClicked();
                }
                else
                {
                    // The popup opens by sending UIPauseClicked instead of calling Show(true), so
                    // every observer of that event, this controller included, reacts the same way
                    // as to a real pause click.
                    Context.Me.EventManager.SendEvent(EventId.UIPauseClicked);
                }
            }
			break;
        case EventId.AppFreeVersionUnlocked:
        case EventId.IAPPurchaseSuccess:
            // Both the unlock event and a purchase success refresh the button, so a successful
            // purchase hides it.
            CheckIfUnlocked();
            break;

    }
	}

	/// <summary>
	/// Every hide sends UIPausePopupCloseClicked, including hides caused by GameOver, Home, Close
	/// and Resume.
	/// </summary>
	public override void Show (bool show)
	{
		base.Show (show);

		// when the pause menu is closed, send an event to inform the GameplayManager.
		if (!show) {
			Context.Me.EventManager.SendEvent (EventId.UIPausePopupCloseClicked);
		}
	}

	void OnCloseClicked ()
	{
		Show (false);
	}

	void RefreshDebugStates ()
	{
	}
}

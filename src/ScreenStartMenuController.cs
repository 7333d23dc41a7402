/*
 * Drives the main menu screen: it wires each button to a handler, decides which buttons are
 * visible and hands most navigation to other screens through EventManager events. Navigation
 * handlers close the overwrite-game popup, hide the menu buttons with ShowButtons(false) and send
 * a UI event, and UIMainMenuPopupClosed brings the buttons back. Start first opens a confirmation
 * popup when a save file exists; without one it goes straight to the new game request. ShowButtons
 * records its argument in lastShowSet, which later refreshes and the asynchronously loaded logo
 * read so that they match the current menu state. Unlock and purchase events refresh the IAP
 * buttons, and debug conditions show the last ten debug lines.
 */
using UnityEngine.UI;
using TongjinSdk;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class ScreenStartMenuController : ScreenControllerBase
{
    /// <summary>
    /// Lines shown in the DebugText box, oldest first, capped at ten by ShowDebugText.
    /// </summary>
    private List<string> debugTextList = new List<string>();

    public override void Initialize()
    {
		// Clears the popup tween reference and the cached button visibility before the handlers
		// and buttons are set up again.
		overwritePopupSequence = null;
		lastShowSet = false;
        AddButtonHandler("UnlockAllHeroesButton", OnUnlockAllClicked);
		AddButtonHandler("SupportOnPatreon", OnSupportOnPatreonButtonClicked);
		AddButtonHandler("ContinueGame", OnContinueGameClicked);
		AddButtonHandler("Start", OnStartClicked);
		AddButtonHandler("Options", OnOptionsClicked);
		AddButtonHandler("Language", OnLanguageClicked);
		AddButtonHandler("LeaderBoard", OnLeaderboardClicked);
		AddButtonHandler("RateGame", OnRateGameClicked);
		AddButtonHandler("QuitGame", OnQuitGameClicked);
		AddButtonHandler("Achievements", OnAchievementsClicked);
		AddButtonHandler("FacebookButton", OnFacebookButton);
		AddButtonHandler("TwitterButton", OnTwitterButton);
		AddButtonHandler("WeGamerIconButton", OnWegamerIconButton);

		AddButtonHandler("YesNewGame", OnYesNewGameClicked);
		AddButtonHandler("CancelOverwriteGamePopupButton", OnCancelOverwriteGamePopupClicked);
		AddButtonHandler("SupportButton", OnSupportButtonClicked);
		AddButtonHandler("HeroesButton", OnHeroesButtonClicked);
        AddButtonHandler("ShowTipsButton", OnShowTipsButtonClicked);
		AddButtonHandler("RemoveAdsButton", OnRemoveAdsButtonClicked);

        // debug text
        RegisterTextBox("DebugText");
        // With null text nothing is added; under the debug conditions the current list is just
        // written to the text box.
        ShowDebugText(null);

        // Must be registered before ShowOverwritePopup and ClosePopups run, since both read
        // overwritePopupGo.
        overwritePopupGo = RegisterGameObject("OverwriteGamePopup");
        ShowOverwritePopup(false);

        // ShowButtons(true) sets lastShowSet to true, so the Game Center refresh on the next line
        // sees the menu as visible.
        ShowButtons(true);
        RefreshGameCenterButtonsVisibility();

	    CheckIfUnlockedVersion();
    }

	void OnUnlockAllClicked()
	{
		DebugEngine.Instance.PurchaseAllIAPCharacters();
	}

	void OnSupportOnPatreonButtonClicked()
	{
	}



    /// <summary>
    /// Follows the same pattern as the other navigation buttons: the menu hides and the screen
    /// handling the event takes over until UIMainMenuPopupClosed arrives.
    /// </summary>
    void OnShowTipsButtonClicked()
    {
        ClosePopups();
        ShowButtons(false);
        Context.Me.EventManager.SendEvent(EventId.UITipsStrategiesButtonClicked);
    }

	void OnRemoveAdsButtonClicked()
	{
		ClosePopups();
		ShowButtons(false);
		Context.Me.EventManager.SendEvent(EventId.UIRemoveAdsButtonClicked);
	}



    void OnTwitterButton()
    {
    }

    void OnWegamerIconButton()
    {
    }

    void OnFacebookButton()
    {
    }

    void OnHeroesButtonClicked()
    {
        ClosePopups();
        ShowButtons(false);
        Context.Me.EventManager.SendEvent(EventId.UIHeroesButtonClicked);
    }

    /// <summary>
    /// Each button needs both the last ShowButtons state and its own check, so a remote settings
    /// update cannot reveal them while the menu is hidden; the achievement check returns false, so
    /// that button stays hidden.
    /// </summary>
    void RefreshGameCenterButtonsVisibility()
    {
        ShowButton("Achievements", lastShowSet && ShouldShowGameCenterAchievementButton());
        ShowButton("LeaderBoard", lastShowSet && ShouldShowGameCenterLeaderboardButton());
    }

    void OnUnlockFullVersionIAPClicked()
    {
        // full version premium game not unlocked yet, so let's ask the store if we can purchase it.
        if (!DebugEngine.Instance.IsUnlockedVersion())
        {
            DebugEngine.Instance.PurchaseFullVersion();
            SetUnlockFullVersionIAPButtonState("unlocking...", false);
        }
    }

    private void SetUnlockFullVersionIAPButtonState(string text, bool enabled)
    {
    }

    void OnSupportButtonClicked()
    {
        ClosePopups();
        ShowButtons(false);
        Context.Me.EventManager.SendEvent(EventId.UISupportButtonClicked);
    }

    /// <summary>
    /// After the base show, refreshes the unlock button with the current price text, enabled only
    /// while the full version is not unlocked.
    /// </summary>
    public override void Show(bool show)
    {
        base.Show(show);
        if (show)
        {
            bool unlocked = DebugEngine.Instance.IsUnlockedVersion();
            SetUnlockFullVersionIAPButtonState(GetUnlockButtonText(), unlocked == false);
        }
    }

    /// <summary>
    /// Waits one second and then opens the support screen at most once per controller instance,
    /// guarded by hasShownSupportPopupAutomatically.
    /// </summary>
    IEnumerator ShowSupportPopupAutomatically()
    {
        yield return new WaitForSeconds(1f);

        if (hasShownSupportPopupAutomatically == false)
        {
            hasShownSupportPopupAutomatically = true;
            OnSupportButtonClicked();
        }

        yield return null;
    }


    DG.Tweening.Sequence overwritePopupSequence;
    GameObject overwritePopupGo;
    bool lastShowSet; // a cache of the last set done for "ShowButtons" func
    bool hasShownSupportPopupAutomatically = false;

    void OnQuitGameClicked()
    {
        Application.Quit();
    }

    void OnRateGameClicked()
    {
        SdkManager.Instance.showContact();
    }

    void OnAchievementsClicked()
    {
        Engine.Instance.ManageriOS.ShowAchievements();
    }

    void OnLeaderboardClicked()
    {
        Engine.Instance.ManageriOS.ShowLeaderBoard();
    }

    /// <summary>
    /// Confirming the overwrite fades the popup out and continues as a new game.
    /// </summary>
    void OnYesNewGameClicked()
    {
        AnimateOverwritePopup(false);
        ShowNewGamePopup();
    }

    void ShowNewGamePopup()
    {
        ClosePopups();
        ShowButtons(false);
        Context.Me.EventManager.SendEvent(EventId.UISingleMultiplayerPopupRequested);
    }

    void OnCancelOverwriteGamePopupClicked()
    {
        AnimateOverwritePopup(false);
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.AllManagersInitialized);
        ObserveEvent(EventId.UIMainMenuPopupClosed);
        ObserveEvent(EventId.UIMainMenuPopupShown);
        ObserveEvent(EventId.RemoteSettingsUpdated);
        ObserveEvent(EventId.AppFreeVersionUnlocked);
        ObserveEvent(EventId.IAPTypeUnlocked);
		ObserveEvent(EventId.IAPPurchaseInProgress);
		ObserveEvent(EventId.IAPPurchaseSuccess);
        ObserveEvent(EventId.ShowDebugText);
    }

    /// <summary>
    /// Outside the editor, TestFlight builds, debug builds and IAP verification testing this does
    /// nothing, so lines are neither stored nor shown.
    /// </summary>
    private void ShowDebugText(string text)
    {
        if (Application.isEditor || Engine.Instance.ManageriOS.IsATestflightBuild() == true || Debug.isDebugBuild == true || DebugEngine.Instance.isTestingIAPVerification == true)
        {
            // show iap verification in debug scenes
            if (!string.IsNullOrEmpty(text))
            {
                debugTextList.Add(text);
            }

            // only keep the last 10 lines.
                if (debugTextList.Count > 10)
                {
                    // A call adds at most one line, so removing one keeps the list at ten: the
                    // eleventh line pushes out the oldest.
                    debugTextList.RemoveAt(0);
                }

            // feed the combined debug text back through to be shown.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string dbg in debugTextList)
            {
                sb.AppendLine(dbg);
            }

            // AppendLine ends every entry with a line break, so the box shows one entry per row.
            SetText("DebugText", sb.ToString());
        }
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.AllManagersInitialized:
                {
                    // Once the managers are ready, the Continue button follows the save file
                    // alone, regardless of lastShowSet.
                    bool saveFileExists = Context.Me.SaveGameManager.DoesSaveFileExist();
                    ShowButton("ContinueGame", saveFileExists);
                }
                break;
            case EventId.UIMainMenuPopupClosed:
                ShowButtons(true);
                break;
            case EventId.UIMainMenuPopupShown:
                ShowButtons(false);
                break;
            case EventId.ShowDebugText:
                ShowDebugText(args.StringValue);
                break;

            case EventId.RemoteSettingsUpdated:
                RefreshAdsButton();
                RefreshGameCenterButtonsVisibility();
                break;

		    // All unlock and purchase events re-evaluate the unlock buttons in the same way.
		    case EventId.AppFreeVersionUnlocked:
		    case EventId.IAPTypeUnlocked:
		    CheckIfUnlockedVersion(); break;

		    case EventId.IAPPurchaseInProgress:
			    CheckIfUnlockedVersion();
		    break;

		    case EventId.IAPPurchaseSuccess:
			    CheckIfUnlockedVersion(); break;
        }
    }

    void CheckIfIAPNonConsumableUnlocked()
    {
    }

   

    void CheckIfUnlockedVersion()
    {
        // Shown only on mobile free versions where not every IAP character is owned; unlike
        // ShowButtons, this ignores lastShowSet.
        ShowButton("UnlockAllHeroesButton", DebugEngine.Instance.IsAllIAPUnlocked() == false && Utils.IsMobilePlatform() && DebugEngine.Instance.IsFreeVersion);

	    bool unlocked = DebugEngine.Instance.IsUnlockedVersion();
	    SetUnlockFullVersionIAPButtonState(GetUnlockButtonText(), unlocked == false);
    }

    string GetUnlockButtonText()
    {
        return "unlock " + DebugEngine.Instance.GetUnlockIAPPriceString();
    }

    void RefreshAdsButton()
    {
        // RemoveAdsButton is hidden in every case.
        ShowButton("RemoveAdsButton",
             false);
            
    }

    void OnContinueGameClicked()
    {
        Context.Me.EventManager.SendEvent(EventId.UIResumeGameClicked);
    }

    void OnLanguageClicked()
    {
        ClosePopups();
        ShowButtons(false);
	    Context.Me.EventManager.SendEvent(EventId.UIMainMenuLanguageClicked);
    }

    void OnOptionsClicked()
    {
        ClosePopups();
        ShowButtons(false);
        Context.Me.EventManager.SendEvent(EventId.UIMainMenuOptionsClicked);
    }

    /// <summary>
    /// lastShowSet is stored first because the logo coroutine and
    /// RefreshGameCenterButtonsVisibility read it later.
    /// </summary>
    void ShowButtons(bool show)
    {
        lastShowSet = show;
        bool saveFileExists = Context.Me.SaveGameManager.DoesSaveFileExist();
        ShowButton("ContinueGame", show && saveFileExists);
        ShowButton("Start", show);
        ShowLogo(show);
        ShowButton("Options", show);
        // The Language, Support, social and Patreon buttons are hidden whatever show is.
        ShowButton("Language", false);
        ShowButton("RateGame", show && PlatformManager.Instance.showContactButton());
        ShowButton("SupportButton", false);
        ShowButton("HeroesButton", show);
        ShowButton("ShowTipsButton", show);
        ShowButton("TwitterButton", false);
        ShowButton("FacebookButton", false);
        ShowButton("WeGamerIconButton", false);
        RefreshAdsButton();
        ShowButton("SupportOnPatreon", false);
        // Quit only appears on non-mobile platforms.
        ShowButton("QuitGame", show && Utils.IsNonMobilePlatform());
        ShowButton("UnlockAllHeroesButton", show && Utils.IsMobilePlatform() && DebugEngine.Instance.IsAllIAPUnlocked() == false && DebugEngine.Instance.IsFreeVersion);
        ShowButton("Achievements", show && ShouldShowGameCenterAchievementButton());
        ShowButton("LeaderBoard", show && ShouldShowGameCenterLeaderboardButton());

        SetButtonText("RateGame", "联系我们", false);
        
    }

    bool ShouldShowGameCenterAchievementButton()
    {
        return false;
    }
    /// <summary>
    /// True only off Android, on a mobile platform, in the free version, and when the debug
    /// leaderboard flag is set or the build is a TestFlight build.
    /// </summary>
    bool ShouldShowGameCenterLeaderboardButton()
    {
        if (Application.platform == RuntimePlatform.Android) return false;

        if (DebugEngine.Instance.showLeaderboardButton || Engine.Instance.ManageriOS.IsATestflightBuild() == true)
        {
            if (Utils.IsMobilePlatform())
            {
                return DebugEngine.Instance.IsFreeVersion;
            }
        }
        return false;
    }

    /// <summary>
    /// Fades the overwrite popup out only while it is active, so a hidden popup is not animated.
    /// </summary>
    void ClosePopups()
    {
        if (overwritePopupGo.activeSelf)
        {
            AnimateOverwritePopup(false);
        }
    }

    void OnStartClicked()
    {
        // A new game would overwrite the existing save, so the player must confirm first.
        bool newGameWarningRequired = Context.Me.SaveGameManager.DoesSaveFileExist();

        if (newGameWarningRequired)
        {
            AnimateOverwritePopup(true);
        }
        else
        {
            ShowNewGamePopup();
        }
    }

	private GameObject mLogo;
	/// <summary>
	/// Set by the first ShowLogo call made while no logo exists, so only one loading coroutine
	/// starts.
	/// </summary>
	private bool mLogoRequested;
	/// <summary>
	/// Loads logo.png from streaming assets with WWW and builds a UI Image under the screen.
	/// Visibility is read from lastShowSet when loading finishes, so a hide that happened during
	/// loading still applies.
	/// </summary>
	IEnumerator CreateLogo(bool show)
	{
		if(null == mLogo)
		{
			string url = Application.streamingAssetsPath + "/logo.png";
			WWW www = new WWW(url);
			yield return www;   // wait until done
			// On failure only a warning is logged; mLogoRequested stays true, so ShowLogo does not
			// try again.
			if(null != www.error)
			{
				Debug.LogWarning("Loading " + url + " failed: " + www.error);
				www.Dispose();
				yield break;
			}
			else
			{
				var tex = www.texture;
				// The texture is read before the request is disposed.
				www.Dispose();
				// The sprite covers the whole texture with a centred pivot.
				var sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
				mLogo = new GameObject ("logo");
				mLogo.AddComponent<Image> ().sprite = sprite;
				mLogo.transform.SetParent(ScreenGO.transform);
				mLogo.transform.localPosition = new Vector3 (0f, -100f, 0f);
				mLogo.transform.localScale = new Vector3 (1f, 1f, 1f);
				RectTransform rt = mLogo.GetComponent<RectTransform> ();
				if (null != rt) {
					Debug.Log ("logo is RectTransform");
					// Anchor and pivot sit at the bottom centre, so the 600 by 120 logo has its
					// bottom edge 260 units above the bottom of the screen.
					rt.sizeDelta = new Vector2 (600f, 120f);
					rt.anchorMin = new Vector2 (0.5f, 0f);
					rt.anchorMax = new Vector2 (0.5f, 0f);
					rt.pivot = new Vector2 (0.5f, 0f);
					rt.anchoredPosition = new Vector3 (0f, 200 + 60f, 0f);
				}
				mLogo.SetActive (lastShowSet);
				mLogo.layer = 5;	//ScreenUI
				Debug.Log ("logo created");
			}
		}
	}
	/// <summary>
	/// Before the logo exists, only the first call starts loading; later calls do nothing, and
	/// CreateLogo applies lastShowSet itself.
	/// </summary>
	private void ShowLogo(bool show)
	{
		if (null != mLogo) {
			mLogo.SetActive (show);
			Debug.Log ("logo show: " + show);
		} else if (!mLogoRequested) {
			mLogoRequested = true;
			StartCoroutine (CreateLogo (show));
		}
	}

    void AnimateOverwritePopup(bool show)
    {
        // Showing first closes any open popup, which here means fading out the overwrite popup if
        // it is already active.
        if (show) ClosePopups();

        // The sequence is passed by reference so the helper can replace the stored tween;
        // ShowOverwritePopup is the callback that sets the popup's active state.
        TweenUtils.AnimateFadeInOut(show, ref overwritePopupSequence, overwritePopupGo, ShowOverwritePopup);
    }

    void ShowOverwritePopup(bool show)
    {
        overwritePopupGo.SetActive(show);
    }
}

/*
 * Drives the options popup, and its buttons work in two ways. The third-person controls, stance UI
 * and advanced graphics buttons flip a flag kept in this class, copy it into DebugEngine and save
 * it with ES2. The music, SFX, shadows and tutorial tips buttons send a toggle event to the
 * manager that owns the setting and then read that manager's state back. LoadPrefs runs first so
 * the local flags and DebugEngine agree with stored prefs. Each label is a localized caption plus
 * an on/off word, rebuilt whenever the popup opens or the language changes.
 */
using UnityEngine;

//------------------------------------------------
public class PopupOptionsController : PopupControllerBase
{
    //---------------------------------
    // Interface
    //---------------------------------
    public override void Initialize()
    {
        // Stored flags are loaded before any handler is added, so the first toggle flips a value
        // that already matches the saved pref.
        LoadPrefs();
        AddButtonHandler("SFX", OnSFX);
        AddButtonHandler("Music", OnMusic);
        AddButtonHandler("Shadows", OnShadows);
        AddButtonHandler("AdvancedGraphics", OnAdvancedGraphics);
        AddButtonHandler("RestorePurchases", OnRestorePurchases);
        AddButtonHandler("TutorialTips", OnTutorialTips);
        AddButtonHandler("ThirdPersonControls", OnThirdPersonControls);
        AddButtonHandler("StanceUI", OnStanceUIButton);
        AddButtonHandler("Exit", ClosePopup);
        CheckIfUnlockedVersion();
        // Nothing in this class shows this button again; the refresh methods only change its text.
        ShowButton("AdvancedGraphics", false);
        // Restore purchases is offered only when IsJapaneseIxrilixVersion is false and the app is
        // not running on Android.
        ShowButton("RestorePurchases", !(DebugEngine.Instance.IsJapaneseIxrilixVersion || Application.platform == RuntimePlatform.Android));
    }

    private bool IsThirdPersonControlsOn
    {
        get;
        set;
    }

    private bool IsStanceUIOn
    {
        get;
        set;
    }

    private bool IsAdvancedGraphicsOn
    {
        get;
        set;
    }

    /// <summary>
    /// For each of the two persisted flags, a stored value wins and is pushed into DebugEngine;
    /// with no saved key, the flag is seeded from DebugEngine's current value instead. The advanced
    /// graphics flag is always taken from DebugEngine, not from ES2.
    /// </summary>
    public void LoadPrefs()
    {
        string prefTag = Utils.GetPrefTag("pref_thirdperson_controls_on");
        if (ES2.Exists(prefTag))
        {
            IsThirdPersonControlsOn = ES2.Load<bool>(prefTag);
            DebugEngine.Instance.show3rdPersonControls = IsThirdPersonControlsOn;
        }
        else
        {
            IsThirdPersonControlsOn = DebugEngine.Instance.show3rdPersonControls;
        }
        
        prefTag = Utils.GetPrefTag("pref_stance_ui_on");
        if (ES2.Exists(prefTag))
        {
            IsStanceUIOn = ES2.Load<bool>(prefTag);
            DebugEngine.Instance.showStanceOptions = IsStanceUIOn;
        }
        else
        {
            IsStanceUIOn = DebugEngine.Instance.showStanceOptions;
        }

        IsAdvancedGraphicsOn = DebugEngine.Instance.showAdvancedGraphics;
    }

    /// <summary>
    /// Flips the flag, applies it to DebugEngine and re-runs AdjustResolution before refreshing.
    /// The order matters because the label reads DebugEngine.showAdvancedGraphics, not the local
    /// flag. The new value is saved last.
    /// </summary>
    private void OnAdvancedGraphics()
    {
        IsAdvancedGraphicsOn = !IsAdvancedGraphicsOn;

        DebugEngine.Instance.showAdvancedGraphics = IsAdvancedGraphicsOn;
        DebugEngine.Instance.AdjustResolution();
        RefreshAdvancedGraphicsButton();

        ES2.Save(IsAdvancedGraphicsOn, Utils.GetPrefTag("pref_advanced_graphics_on"));
    }

    /// <summary>
    /// DebugEngine is updated before the label refresh because the label reads
    /// DebugEngine.showStanceOptions; the new value is then saved under the pref_stance_ui_on tag.
    /// </summary>
    private void OnStanceUIButton()
    {
        IsStanceUIOn = !IsStanceUIOn;
        DebugEngine.Instance.showStanceOptions = IsStanceUIOn;
        RefreshStanceUIButton();

        ES2.Save(IsStanceUIOn, Utils.GetPrefTag("pref_stance_ui_on"));
    }

    private void OnThirdPersonControls()
    {
        IsThirdPersonControlsOn = !IsThirdPersonControlsOn;
        DebugEngine.Instance.show3rdPersonControls = IsThirdPersonControlsOn;
        RefreshThirdPersonCamButton();

        ES2.Save(IsThirdPersonControlsOn, Utils.GetPrefTag("pref_thirdperson_controls_on"));
    }

    /// <summary>
    /// Tutorial tips state lives in TutorialManager, so this only sends the toggle event and
    /// redraws the label from TutorialManager.IsTutorialTipsOn.
    /// </summary>
    private void OnTutorialTips()
    {
        Context.Me.EventManager.SendEvent(EventId.ToggleTutorialTipsOnOff);
        RefreshTutorialTipsButton();
    }

    private void OnRestorePurchases()
    {
        DebugEngine.Instance.RestorePurchases();
    }

    //-----------------------
    // Observer
    //-----------------------
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.UIMainMenuOptionsClicked);
        ObserveEvent(EventId.AppFreeVersionUnlocked);
        ObserveEvent(EventId.LanguageChanged);
    }
    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                ClosePopup();
                break;
            case EventId.UIMainMenuOptionsClicked:
                Show(true);
                break;

            case EventId.AppFreeVersionUnlocked:
                CheckIfUnlockedVersion();
                break;

            // Captions come from LocalizationManager, so a language change needs every label
            // rebuilt.
            case EventId.LanguageChanged:
                RefreshAllButtons();
                break;
        }
    }
    //-------------------------------------------
    // Popup Manager
    //-------------------------------------------
    private void CheckIfUnlockedVersion()
    {
        DebugEngine.Instance.IsUnlockedVersion();
        
    }
    /// <summary>
    /// Other listeners are told of the close before the popup hides. The Exit button and
    /// GameStarted both end here.
    /// </summary>
    private void ClosePopup()
    {
        Context.Me.EventManager.SendEvent(EventId.UIMainMenuPopupClosed);
        Show(false);
    }

    public override void Show(bool show)
    {
        if (show)
        {
            // Labels are rebuilt before the base Show, so the popup does not appear with stale
            // on/off text.
            RefreshAllButtons();
        }
        
        base.Show(show);
    }

    private void RefreshAllButtons()
    {
        RefreshMusicButton();
        RefreshSFXButton();
        RefreshShadowsButton();
        RefreshAdvancedGraphicsButton();
        RefreshTutorialTipsButton();
        RefreshThirdPersonCamButton();
        RefreshStanceUIButton();
    }

    private void RefreshAdvancedGraphicsButton()
    {
        RefreshButtonHelper("AdvancedGraphics", "op_advancedGraphics", DebugEngine.Instance.showAdvancedGraphics);
    }

    private void RefreshStanceUIButton()
    {
        RefreshButtonHelper("StanceUI", "op_showStances", DebugEngine.Instance.showStanceOptions);
        // Visibility is re-evaluated on every refresh from DebugEngine.showStanceUIOptionsButton,
        // independent of the on/off state.
        ShowButton("StanceUI", DebugEngine.Instance.showStanceUIOptionsButton);
    }

    private void RefreshThirdPersonCamButton()
    {
        RefreshButtonHelper("ThirdPersonControls", "op_3rdPersonCam", DebugEngine.Instance.show3rdPersonControls);
        ShowButton("ThirdPersonControls", DebugEngine.Instance.show3rdPersonControlsOptionsButton);
    }

    private void RefreshTutorialTipsButton()
    {
        RefreshButtonHelper("TutorialTips", "op_showTips", Context.Me.TutorialManager.IsTutorialTipsOn);
    }

    private void RefreshMusicButton()
    {
        RefreshButtonHelper("Music", "op_music", Context.Me.FXManager.IsMusicOn);
    }

    private void RefreshSFXButton()
    {
        RefreshButtonHelper("SFX", "op_soundFx", Context.Me.FXManager.IsSFXOn);
    }

    private void RefreshShadowsButton()
    {
        RefreshButtonHelper("Shadows", "op_shadows", Context.Me.DayNightManager.IsShadowsOn);
    }

    /// <summary>
    /// Builds, for example, the localized text for op_music, then ": ", then the word from
    /// GetOnOffText.
    /// </summary>
    private void RefreshButtonHelper(string buttonName, string buttonTextKey, bool isOn)
    {
        SetButtonText(buttonName, LocalizationManager.Instance.GetString(buttonTextKey) + ": " + GetOnOffText(isOn));
    }

    private string GetOnOffText(bool isOn)
    {
        // Returns one fixed label for true and another for false; these labels are not localized.
        return isOn ? "开" : "关";
    }

    /// <summary>
    /// Music state is owned by FXManager, so the label is read back from FXManager.IsMusicOn after
    /// the toggle event is sent.
    /// </summary>
    private void OnMusic()
    {
        Context.Me.EventManager.SendEvent(EventId.ToggleMusicOnOff);
        RefreshMusicButton();
    }

    private void OnSFX()
    {
        Context.Me.EventManager.SendEvent(EventId.ToggleSFXOnOff);
        RefreshSFXButton();
    }

    private void OnShadows()
    {
        Context.Me.EventManager.SendEvent(EventId.ToggleShadowsOnOff);
        RefreshShadowsButton();
    }
}

/*
 * Lets the player pick a game mode from the new game popup, together with a difficulty and a
 * resource-limit toggle. Every mode button funnels into SetGameDifficultyAndModeAndSendEvent,
 * which closes the popup, reads both toggle groups, configures GameplayManager and sends
 * UIGameModeChosen. Descriptions, the quick survival high score and the infinite-mode record are
 * filled from DebugEngine values through localized format strings. They are rewritten when remote
 * settings or the language change.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupNewGameController : PopupControllerBase
{

    ScrollRect scrollRect;
    ToggleGroup difficultyToggleGroup;
    ToggleGroup resourceToggleGroup;
    /// <summary>
    /// Days-to-win value last written into the FixedDays texts. A value of -1 or 0 forces a rewrite
    /// on the next RefreshDescriptions.
    /// </summary>
    int lastDaysLeftSet;

    public override void Initialize()
    {
        GameObject scrollView = RegisterGameObject("ScrollView");
        scrollRect = scrollView.GetComponent<ScrollRect>();
        lastDaysLeftSet = -1;

        AddButtonHandler ("QuickSurvival", OnQuickSurvivalClicked);
        AddButtonHandler ("FixedDays", OnFixedDaysClicked);
        AddButtonHandler("VillageVsVillage", OnVillageVsVillageClicked);
        AddButtonHandler("SameDevice1v1", OnSameDevice1v1Clicked);
        AddButtonHandler ("Infinite", OnInfiniteClicked);
        AddButtonHandler("NoResource", OnNoResourceClicked);
        AddButtonHandler("Peaceful", OnPeacefulClicked);
        AddButtonHandler("Campaign", OnCampaignClicked);
        AddButtonHandler("Adventure", OnAdventureClicked);
        AddButtonHandler("RogueLite", OnRogueLiteClicked);
        AddButtonHandler("BuildShip", OnBuildShipClicked);
        AddButtonHandler("TowerRush", OnTowerRushClicked);
        // PlayQuickGame starts the same Adventure mode as the Adventure button.
        AddButtonHandler("PlayQuickGame", OnAdventureClicked);

        RegisterTextBox("QuickSurvivalHighScoreText", GetButtonGO("QuickSurvival"));
        RegisterTextBox("InfiniteModeMaxDaysText", GetButtonGO("Infinite"));

        GameObject difficultyLayout = Utils.FindGameObject(ScreenGO, "DifficultyLayout");
        difficultyToggleGroup = difficultyLayout.GetComponent<ToggleGroup>();

        GameObject resourceLayout = Utils.FindGameObject(ScreenGO, "ResourceLimitLayout");
        resourceToggleGroup = resourceLayout.GetComponent<ToggleGroup>();

        AddButtonHandler("Exit", OnExitClicked);

        RefreshDescriptions();

        // SameDevice1v1 and Campaign are shown only when running inside the Unity editor.
        bool debugModeOn = Application.isEditor;

        ShowButton ("SameDevice1v1", debugModeOn);
        ShowButton ("Campaign", debugModeOn);
    }

    void RefreshQuickSurvivalHighScore()
    {
        // A record of 0 hides the text instead of showing a zero score.
        bool show = DebugEngine.Instance.QuickSurvivalHighScore > 0;
        ShowTextbox("QuickSurvivalHighScoreText", show);
        if(show)
        {
            SetText ("QuickSurvivalHighScoreText", string.Format (LocalizationManager.Instance.GetString ("ng_quicksurvival_highscore"), DebugEngine.Instance.QuickSurvivalHighScore));
        }
    }

    void RefreshInfiniteModeMaxDays()
    {
        bool show = DebugEngine.Instance.InfiniteModeDaysSurvived > 0;
        ShowTextbox("InfiniteModeMaxDaysText", show);
        if(show)
        {
            SetText ("InfiniteModeMaxDaysText", string.Format (LocalizationManager.Instance.GetString ("ng_infinite_dayssurvived"), DebugEngine.Instance.InfiniteModeDaysSurvived));
        }
    }

    public override void RegisterEvents()
    {
        ObserveEvent (EventId.UINewGamePopupRequested);
        ObserveEvent (EventId.RemoteSettingsUpdated);
        ObserveEvent(EventId.LanguageChanged);
        ObserveEvent(EventId.GameStarted);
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
            case EventId.UINewGamePopupRequested:
                {
                    Show(true);
                    break;
                }

            case EventId.RemoteSettingsUpdated:
            case (EventId.LanguageChanged):
                {
                    // Resetting to 0 forces RefreshDescriptions to rewrite the FixedDays texts
                    // even when the day count is unchanged, which a language change needs.
                    // Example: the days stay at 30 and the language changes; without the reset, 30
                    // would equal lastDaysLeftSet and the old-language text would remain.
                    lastDaysLeftSet = 0;
                    RefreshDescriptions();
                    RefreshQuickSurvivalHighScore();
                    RefreshInfiniteModeMaxDays();
                    break;
                }
        }
    }

    /// <summary>
    /// The FixedDays title and description are rewritten only when forced or when GetDaysLeftToWin
    /// differs from the cached value. The TowerRush description is rewritten on every call.
    /// </summary>
    void RefreshDescriptions()
    {
        if(lastDaysLeftSet <= 0 || lastDaysLeftSet != DebugEngine.Instance.GetDaysLeftToWin())
        {
            lastDaysLeftSet = DebugEngine.Instance.GetDaysLeftToWin();

            UnityEngine.UI.Text description;
            SetButtonText("FixedDays", string.Format(LocalizationManager.Instance.GetString("ng_fixeddays_title"), lastDaysLeftSet));
            description = Utils.FindGameObject(GetButtonGO("FixedDays"), "FixedDaysDescription").GetComponent<UnityEngine.UI.Text>();
            description.text = string.Format(LocalizationManager.Instance.GetString("ng_fixeddays_descr"), lastDaysLeftSet);
        }

        UnityEngine.UI.Text description2;

        description2 = Utils.FindGameObject(GetButtonGO("TowerRush"), "Description").GetComponent<UnityEngine.UI.Text>();
        description2.text = string.Format(LocalizationManager.Instance.GetString("ng_towerRush_descr"), DebugEngine.Instance.maxNumEnemyTowersTowerRushMode);
    }

    /// <summary>
    /// True only when an active toggle in the resource group is named ToggleLimitless. Any other
    /// selection, or none, means limited resources.
    /// </summary>
    bool IsInfiniteResource()
    {
        IEnumerable<UnityEngine.UI.Toggle> toggles = resourceToggleGroup.ActiveToggles();
        bool isInfinite = false;
        foreach(UnityEngine.UI.Toggle t in toggles)
        {
            if(t != null && t.isOn)
            {
                switch(t.gameObject.name)
                {
                    case ("ToggleLimitless"):
                        {
                            isInfinite = true;
                            break;
                        }
                }
            }
        }

        return isInfinite;
    }

    /// <summary>
    /// Maps toggle names to a difficulty, defaulting to Normal when nothing is on or the name is
    /// unknown. If several toggles are on, the last one enumerated wins.
    /// </summary>
    GameDifficulty GetSelectedDifficulty()
    {
        GameDifficulty gameDifficulty = GameDifficulty.Normal;

        foreach(UnityEngine.UI.Toggle t in difficultyToggleGroup.ActiveToggles())
        {
            if(t != null && t.isOn)
            {
                switch(t.gameObject.name)
                {
                    case ("ToggleEasy"):
                        {
                            gameDifficulty = GameDifficulty.Easy;
                            break;
                        }
                    case ("ToggleHard"):
                        {
                            gameDifficulty = GameDifficulty.Hard;
                            break;
                        }
                    default:
                        {
                            gameDifficulty = GameDifficulty.Normal;
                            break;
                        }
                    
                }
            }
        }

        return gameDifficulty;
    }

    /// <summary>
    /// Order matters here. The difficulty is set before the mode, the limitless flag is written to
    /// GameModeObject only after SetGameMode, and UIGameModeChosen goes out last so listeners see
    /// the finished setup.
    /// </summary>
    void SetGameDifficultyAndModeAndSendEvent(GameMode gameMode)
    {
        ClosePopup();
        Context.Me.GameplayManager.SetGameDifficulty(GetSelectedDifficulty());
        Context.Me.GameplayManager.SetGameMode(gameMode);
        Context.Me.GameplayManager.GameModeObject.SetLimitlessResources(IsInfiniteResource());
        Context.Me.EventManager.SendEvent(EventId.UIGameModeChosen);
    }

    void OnPeacefulClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.Zen);
    }

    void OnInfiniteClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.Infinite);
    }

    void OnNoResourceClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.NoResource);
    }

    void OnBuildShipClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.BuildShip);
    }

    void OnQuickSurvivalClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.QuickSurvival);
    }

    void OnCampaignClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.Campaign);
    }

    void OnAdventureClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.Adventure);
    }

    void OnRogueLiteClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.RogueLite);
    }

    void OnTowerRushClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.TowerRush);
    }

    void OnVillageVsVillageClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.VillageVsVillageAI);
    }

    void OnSameDevice1v1Clicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.SameDevice1v1);
    }

    void OnFixedDaysClicked()
    {
        SetGameDifficultyAndModeAndSendEvent(GameMode.FixedDays);
    }

    /// <summary>
    /// Exit sends UIMainMenuPopupClosed before hiding. Closing through GameStarted or a mode choice
    /// sends no such event from this class.
    /// </summary>
    void OnExitClicked()
    {
        Context.Me.EventManager.SendEvent (EventId.UIMainMenuPopupClosed);
        ClosePopup();
    }

    void ClosePopup()
    {
        Show(false);
    }

    /// <summary>
    /// Records are refreshed before base.Show, so the popup appears with current values.
    /// </summary>
    public override void Show( bool show )
    {
        if(show)
        {
            RefreshQuickSurvivalHighScore();
            RefreshInfiniteModeMaxDays();
        }

        base.Show( show );
    }
}

/*
 * Runs the end-of-game popup. It observes GameOver and, when that arrives, picks which buttons to
 * show, opens the popup and sets the title from the game mode and the win flag. It then fills the
 * statistic text boxes and sends the same numbers to Unity Analytics. The text boxes, buttons and
 * container registered in Initialize are the names that the later SetText, ShowButton and
 * ShowTextbox calls refer to, so Initialize must run before any GameOver event is handled. The
 * exit and next-level buttons only send UI events onward; this controller does not change levels
 * or leave the game itself.
 */
using TongjinSdk;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Collections.Generic;

using TongjinSdk.AdMob;

/// <summary>
/// PopupGameOverController displays the end-of-game results together with buttons to quit
/// the game, rate it or move on to the next level. It is shown when the game is over.
/// </summary>
public class PopupGameOverController : PopupControllerBase
{
    public override void Initialize ()
    {
        base.Initialize ();

        AddButtonHandler ("Exit", OnGameExitClicked);
        AddButtonHandler ("RateGame", OnRateGameClicked);
        // RateGame starts hidden, and OnEvent only ever hides it again; the rating prompt is shown
        // through RateBox instead.
        ShowButton ("RateGame", false);
        AddButtonHandler ("NextLevel", OnNextLevelClicked);
        // NextLevel stays hidden unless the game mode says to move on to the next level when the
        // game ends.
        ShowButton ("NextLevel", false);

        RegisterTextBox ("TitleText");
        RegisterTextBox ("StatusText");
        RegisterTextBox ("DaysSurvivedText");
        RegisterTextBox ("VillagersTrainedText");
        RegisterTextBox ("WarriorsTrainedText");
        RegisterTextBox ("EnemiesDefeatedText");
        RegisterTextBox ("GameOverFoodText");
        RegisterTextBox ("GameOverWoodText");
        RegisterTextBox ("GameOverStoneText");

        RegisterGameObject ("VillagersTrainedContainer");
    }

    void OnNextLevelClicked ()
    {
        // The interstitial is shown only when it is already loaded. UIGameOverNextLevelClicked is
        // sent right after this check, whether or not an ad played.
        if(TongjinSdk.AdManager.Instance.isAdReady(AdFormatType.INTERSTITIAL))
            TongjinSdk.AdManager.Instance.showAd(AdFormatType.INTERSTITIAL, null);
            
        Context.Me.EventManager.SendEvent (EventId.UIGameOverNextLevelClicked);
    }
    
    public override void RegisterEvents ()
    {
        ObserveEvent (EventId.GameOver);
    }

    void OnRateGameClicked ()
    {
        Engine.Instance.ManageriOS.OpenRatingPage (); 
    }

    /// <summary>
    /// The title is chosen in order: winnable modes get victory (with "!" added) or defeat, score
    /// modes get the score line, and every other mode gets a plain game-over text.
    /// </summary>
    string GetTitleText (bool friendlyTeamWon)
    {
        if (Context.Me.GameplayManager.GameModeObject.IsWinnableGameMode ()) {
            if (friendlyTeamWon) {
                return LocalizationManager.Instance.GetString ("hud_victory") + "!";
            } else {
                return LocalizationManager.Instance.GetString ("hud_defeat");
            }
        } else if (Context.Me.GameplayManager.GameModeObject.ShouldShowScore ()) {
            // The format puts the label first, so a score of 1200 with the label "Score" reads
            // "Score: 1200". The number comes from DebugEngine's QuickSurvivalHighScore, not from
            // StatsManager.
            return string.Format ("{1}: {0}", DebugEngine.Instance.QuickSurvivalHighScore, LocalizationManager.Instance.GetString ("hud_score"));
        } else {
            return LocalizationManager.Instance.GetString ("hud_gameOver");
        }
    }

    public override void OnEvent (EventId eventId, GameEvent args)
    {
        base.OnEvent (eventId, args);

        if (eventId == EventId.GameOver) {

            // Once the played days reach the configured threshold, RateBox shows the rating prompt
            // each time a game ends.
            if (Context.Me.GameplayManager.Days >= DebugEngine.Instance.daysAfterRateGameButtonShown) {
                ShowButton ("RateGame", false);
                PaperPlaneTools.RateBox.Instance.Show();
            }
            if (Context.Me.GameplayManager.GameModeObject.ShouldMoveOnToNextLevel())
            {
                ShowButton("NextLevel", true);
            }
            // The popup is opened before its texts are filled, so the title and stats are set
            // while it is already visible.
            Show (true);
            // The event's bool value says whether the friendly team won, and it drives both the
            // title and the analytics "victory" field.
            bool friendlyTeamWon = args.BoolValue;
            textBoxDictionary ["TitleText"].text = GetTitleText (friendlyTeamWon);
            
            FillStats (friendlyTeamWon);
            
            ShowGameObject ("VillagersTrainedContainer", Context.Me.GameplayManager.GameModeObject.CanTrainVillagers ());

            // The status text is visible only in multiplayer when the opponent disconnected, and
            // it is hidden in every other case.
            ShowTextbox ("StatusText", Context.Me.GameplayManager.GameModeObject.IsMultiplayerMode () && Context.Me.GameplayManager.GameModeObject.DidMultiplayerOpponentDisconnect ());

        }
    }

    /// <summary>
    /// Each stat is read once and used for both the text box and the analytics event, so the screen
    /// and the report always match. Days survived is shown on screen but is not one of the
    /// analytics fields.
    /// </summary>
    private void FillStats (bool friendlyTeamWon)
    {
        SetText ("DaysSurvivedText", Context.Me.StatsManager.GetCurrentStat ("stat_daysSurvived").ToString ());
        var villagersTrained = Context.Me.StatsManager.GetCurrentStat ("stat_villagersTrained");
        SetText ("VillagersTrainedText", villagersTrained.ToString ());
        var warriorsTrained = Context.Me.StatsManager.GetCurrentStat ("stat_warriorsTrained");
        SetText ("WarriorsTrainedText", warriorsTrained.ToString ());
        var enemiesDefeated = Context.Me.StatsManager.GetCurrentStat ("stat_enemiesDefeated");
        SetText ("EnemiesDefeatedText", enemiesDefeated.ToString ());
        var foodCollected = Context.Me.StatsManager.GetCurrentStat ("stat_resFoodCollected");
        SetText ("GameOverFoodText", foodCollected.ToString ());
        var woodCollected = Context.Me.StatsManager.GetCurrentStat ("stat_resWoodCollected");
        SetText ("GameOverWoodText", woodCollected.ToString ());
        var stoneCollected = Context.Me.StatsManager.GetCurrentStat ("stat_resStoneCollected");
        SetText ("GameOverStoneText", stoneCollected.ToString ());

        UnityEngine.Analytics.Analytics.CustomEvent("gameOverPopup", new Dictionary<string, object>
        {
           { "victory", friendlyTeamWon },
           { "numVillagersTrained", villagersTrained},
           { "numWarriorsTrained", warriorsTrained},
           { "numEnemiesDefeated", enemiesDefeated},
           { "resFoodCollected", foodCollected},
           { "resWoodCollected", woodCollected},
           { "resStoneCollected", stoneCollected}
        });
    }

    void OnGameExitClicked ()
    {
        // The multiplayer session is closed before UIGameExitClicked goes out, so the exit
        // handlers run after the disconnect call.
        MultiplayerManager.Instance.Disconnect ();
        Context.Me.EventManager.SendEvent (EventId.UIGameExitClicked);
    }

}

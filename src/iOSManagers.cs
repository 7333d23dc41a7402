/*
 * Wraps iCloud key-value storage, iCloud saved games and Game Center behind one object, and guards
 * most calls with private readiness flags. The constructor only subscribes to the iCloud init
 * callback, and the saved-game handlers are attached once that callback reports success. Game
 * Center starts lazily from LoginToGameCenter, ShowLeaderBoard or ShowAchievements. A view asked
 * for before authentication is remembered in a flag and opened from OnAuthFinished. Many plugin
 * calls sit in try/catch blocks that log a warning instead of letting the exception reach the
 * caller.
 */
using System;
using UnityEngine;
using SA.Common.Models;
using SA.Common.Pattern;

public class iOSManagers
{
    #region Initiialization

    /// <summary>
    /// Set to true only by a successful iCloud init callback. The score sync, score submit, save
    /// and load methods check it before touching iCloud.
    /// </summary>
    private bool IsiCloudReady
    {
        get;
        set;
    }

    private bool IsGameCenterReady
    {
        get;
        set;
    }

    /// <summary>
    /// Set after a failed or cancelled authentication and never cleared in this class, so
    /// LoginToGameCenter stops starting init. ShowLeaderBoard and ShowAchievements do not check it
    /// and still call InitGameCenter.
    /// </summary>
    private bool HasGameCenterAuthFailed
    {
        get;
        set;
    }

    /// <summary>
    /// Remembers that the leaderboard was asked for while Game Center was not ready, so
    /// OnAuthFinished can open it after login.
    /// </summary>
    private bool IsLeaderboardRequested
    {
        get;
        set;
    }

    private bool IsAchievementRequested
    {
        get;
        set;
    }

    /// <summary>
    /// Only iCloud is prepared here. Game Center waits for an explicit login or show request.
    /// </summary>
    public iOSManagers()
    {
        InitiCloud();
    }

    #endregion

    #region TestFlight

    public void OpenRatingPage()
    {
    }

    public bool IsATestflightBuild()
    {
        return false;
    }

    #endregion

    #region iCloud

    private void InitiCloud()
    {
        IsiCloudReady = false;

        try
        {
            // This only subscribes to the init callback. The readiness flag stays false until that
            // callback arrives with success.
            iCloudManager.OnCloudInitAction += OnCloudInitAction;
        }
        catch (Exception ex)
        {
            Debug.LogWarningFormat("Error initializing iCloud: {0}", ex.Message);
        }
    }

    private void OnCloudInitAction(Result result)
    {
        if (result.IsSucceeded)
        {
            // The save-game handlers are attached only on success, so save and fetch results are
            // logged only after this point.
            IsiCloudReady = true;

            ISN_GameSaves.ActionGameSaved += HandleActionGameSaved;
            ISN_GameSaves.ActionSavesFetched += HandleActionSavesFetched;

            Debug.LogFormat("iCloud initialization Success!");
        }
        else
        {
            Debug.LogWarningFormat("iCloud initialization failed!");
        }
    }

    public void SyncHighScoreiCloud()
    {
        if (IsiCloudReady)
        {
            try
            {
                // Subscribes once per request. The handler unsubscribes itself at the start of its
                // first callback, whatever key arrives, so repeated syncs do not accumulate
                // handlers.
                iCloudManager.OnCloudDataReceivedAction += OnCloudDataReceivedAction;
                Singleton<iCloudManager>.Instance.requestDataForKey("hop_HighScore");
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("Error saving score to iCloud: {0}", ex.Message);
            }
        }
    }

    private void OnCloudDataReceivedAction(iCloudData data)
    {
        try
        {
            iCloudManager.OnCloudDataReceivedAction -= OnCloudDataReceivedAction;

            // Empty data or another key's data is ignored. The handler has already unsubscribed by
            // this point, so a new sync is needed to receive the score.
            if (data.IsEmpty || data.key != "hop_HighScore")
                return;

            // The score is stored as a float and truncated here: 1234.9 becomes 1234.
            int remoteHighScore = (int)data.floatValue;
            // Only positive remote scores are compared with the local value.
            if (remoteHighScore > 0)
            {
                int localHighScore = 0;
                if (remoteHighScore > localHighScore)
                {
                    Debug.LogFormat("Updating local pref with iCloud's high score: {0}", remoteHighScore);
                }
                else if (remoteHighScore < localHighScore)
                {
                    // Submiting the local high score to iCloud
                    SubmitScoreToiCloud(localHighScore);
                    Debug.LogFormat("Submitting high score to iCloud: {0}", localHighScore);
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogWarningFormat("Error retrieving score from iCloud: {0}", ex.Message);
        }
    }

    private void SubmitScoreToiCloud(int score)
    {
        if (IsiCloudReady)
        {
            try
            {
                Singleton<iCloudManager>.Instance.setFloat("hop_HighScore", score);
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("Error saving score to iCloud: {0}", ex.Message);
            }
        }
    }

    #endregion

    #region GameCenter

    private void InitGameCenter()
    {
        IsGameCenterReady = false;

        try
        {
            // Removing before adding keeps a single OnAuthFinished subscription when init runs
            // repeatedly.
            GameCenterManager.OnAuthFinished -= OnAuthFinished;
            GameCenterManager.OnAuthFinished += OnAuthFinished;
            GameCenterManager.Init();
        }
        catch (Exception ex)
        {
            Debug.LogWarningFormat("Error initializing game center: {0}", ex.Message);
        }
    }

    private void OnAuthFinished(SA.Common.Models.Result res)
    {
        Context.Log("Auth finished");

        if (res.IsSucceeded)
        {
            // Player is logged in
            IsGameCenterReady = true;

            Context.Log("Game Center ready");

            // A pending leaderboard request takes precedence over a pending achievement request,
            // so only one view opens per authentication.
            if (IsLeaderboardRequested)
            {
                ShowLeaderBoard();
            }
            else if (IsAchievementRequested)
            {
                ShowAchievements();
            }

            Debug.LogFormat("Player authenticated. Id: {0}, Alias: {1}", GameCenterManager.Player.Id, GameCenterManager.Player.Alias);
        }
        else
        {
            // Handling the player login canceling, or any other game 
            // center authentication errors
            Debug.LogWarning("Game Center: Player authentication failed/canceled.");

            HasGameCenterAuthFailed = true;
        }
    }

    /// <summary>
    /// Returns -1 in three cases: Game Center is not ready, the lookup throws, or no all-time
    /// friends score exists for the player. Otherwise it returns that score cast to int.
    /// </summary>
    private int GetRemoteScore(string leaderBoardId)
    {
        GK_Score localRemoteScore = null;

        try
        {
            if (IsGameCenterReady)
            {
                // Get the local player's leaderboard score
                GK_Leaderboard leaderboard = GameCenterManager.GetLeaderboard(leaderBoardId);
                localRemoteScore = leaderboard.GetCurrentPlayerScore(GK_TimeSpan.ALL_TIME, GK_CollectionType.FRIENDS);
            }
        }
        catch (Exception ex)
        {
            Debug.LogWarningFormat("Error getting leaderboard score from game center: {0}", ex.Message);
        }

        return localRemoteScore != null ? (int)localRemoteScore.LongScore : -1;
    }

    public void LoginToGameCenter()
    {
        Context.Log("Login to Game center called");

        try
        {
            // Init starts only when Game Center is not ready, no player is authenticated and no
            // earlier attempt has failed.
            if (!this.IsGameCenterReady && !GameCenterManager.IsPlayerAuthenticated && !HasGameCenterAuthFailed)
            {
                InitGameCenter();
                Context.Log("LoginToGameCenter: Init game center");
            }
        }
        catch(Exception ex)
        {
            Debug.LogWarningFormat("Error logging on to game center: {0}", ex.Message);
        }
    }

    public void ShowLeaderBoard()
    {
        // When Game Center is not ready, the request is flagged and init started. OnAuthFinished
        // calls this method again once authenticated.
        if (!IsGameCenterReady)
        {
            IsLeaderboardRequested = true;
            InitGameCenter();
        }
        else
        {
            try
            {
                // Request GameCenterManager to show the default leaderboard
                if(!Context.Me.IsGameplayActive())
                    GameCenterManager.ShowLeaderboards();
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("Error showing game center leaderboard: {0}", ex.Message);
            }
            finally
            {
                IsLeaderboardRequested = false;
            }
        }
    }

    public void SubmitScoreToLeaderboard(int newScore, string leaderBoardId)
    {
        // Scores reported before Game Center is ready are dropped, not queued.
        if (IsGameCenterReady)
        {
            try
            {
                GameCenterManager.ReportScore(newScore, leaderBoardId, 0L);

                Context.Log(string.Format("Score reported to leaderboard ({0}): {1}", leaderBoardId, newScore));
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("Error reporting game center score: {0}, to leaderboard: {1}", ex.Message, leaderBoardId);
            }
        }
    }

    public void RegisterAchievement(string achievementId)
    {
        // As with scores, achievements registered before authentication are not kept.
        if (IsGameCenterReady)
            GameCenterManager.RegisterAchievement(achievementId);
    }

    public void ShowAchievements()
    {
        // Mirrors ShowLeaderBoard, using the achievement request flag.
        if (!IsGameCenterReady)
        {
            IsAchievementRequested = true;
            InitGameCenter();
        }
        else
        {
            try
            {
                // Show the achievements popup.
                if (!Context.Me.IsGameplayActive())
                    GameCenterManager.ShowAchievements();
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("Error showing game center achievements popup: {0}", ex.Message);
            }
            finally
            {
                IsAchievementRequested = false;
            }
        }
    }

    public void SubmitAchievement(float percent, string achievementId)
    {
        // Submissions made while Game Center is not ready are discarded silently.
        if (IsGameCenterReady)
        {
            try
            {
                GameCenterManager.SubmitAchievement(percent, achievementId, true);
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("Error reporting game center achievement percent: {0}, for achievement: {1}", ex.Message, achievementId);
            }
        }
    }

    #endregion 

    #region Save/Load game States

    public void SaveGameiCloud(byte[] data, string filename)
    {
        if (IsiCloudReady)
        {
            // Unlike the score calls, this has no try/catch, so plugin exceptions reach the
            // caller.
            Singleton<ISN_GameSaves>.Instance.SaveGame(data, filename);
        }
    }

    public void Fetch()
    {
        // No readiness check here. The result is logged only if a successful init attached
        // HandleActionSavesFetched.
        Singleton<ISN_GameSaves>.Instance.FetchSavedGames();
    }

    private void HandleActionSavesFetched(GK_FetchResult res)
    {
        if (res.IsSucceeded)
        {
            Debug.Log(res.SavedGames.Count.ToString() + " saves loaded");
        }
        else
        {
            Debug.Log("Failed: " + res.Error.Message);
        }
    }

    public void LoadGameiCloud(GK_SavedGame save)
    {
        if (IsiCloudReady)
        {
            // Remove-then-add keeps one handler per save object across repeated loads.
            save.ActionDataLoaded -= HandleActionDataLoaded;
            save.ActionDataLoaded += HandleActionDataLoaded;
            save.LoadData();
        }
    }

    private void HandleActionDataLoaded(GK_SaveDataLoaded res)
    {
        if (res.IsSucceeded)
        {
            Debug.Log("Data loaded. data Length: " + res.SavedGame.Data.Length.ToString());
            // Forwards the raw bytes and save id to listeners of GameLoadedFromiCloud. This class
            // does not interpret the data.
            Context.Me.EventManager.SendEvent(EventId.GameLoadedFromiCloud, res.SavedGame.Data, res.SavedGame.Id);
        }
        else
        {
            Debug.Log("Failed: " + res.Error.Message);
        }
    }

    private void HandleActionGameSaved(GK_SaveResult res)
    {
        if (res.IsSucceeded)
        {
            Debug.Log("Saved");
        }
        else
        {
            Debug.Log("Failed: " + res.Error.Message);
        }
    }
    #endregion
}

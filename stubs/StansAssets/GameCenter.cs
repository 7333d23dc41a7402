// Stand-in for Stan's Assets iOS Native Game Center API (GameCenterManager and the GK_ types): there is no Game
// Center here, so the player is never authenticated: Init reports a failed sign-in through OnAuthFinished, there is
// no Player, a leaderboard has no score for the player, and scores, achievements and the Game Center screens are
// only logged.
using System;
using SA.Common.Models;
using UnityEngine;

public enum GK_TimeSpan
{
    ALL_TIME
}

public enum GK_CollectionType
{
    FRIENDS
}

public class GK_Player
{
    public string Id { get; private set; }
    public string Alias { get; private set; }
}

public class GK_Score
{
    public long LongScore { get; private set; }
}

public class GK_Leaderboard
{
    // No player is signed in, so there is no score of the player: null.
    public GK_Score GetCurrentPlayerScore(GK_TimeSpan timeSpan, GK_CollectionType collection)
    {
        return null;
    }
}

public static class GameCenterManager
{
    public static event Action<Result> OnAuthFinished;

    public static bool IsPlayerAuthenticated
    {
        get { return false; }
    }

    public static GK_Player Player
    {
        get { return null; }
    }

    public static void Init()
    {
        Debug.Log("GameCenterManager: Game Center is not available; the player is not signed in");

        if (OnAuthFinished != null)
        {
            OnAuthFinished(new Result(new Error("Game Center is not available")));
        }
    }

    public static GK_Leaderboard GetLeaderboard(string id)
    {
        return new GK_Leaderboard();
    }

    public static void ReportScore(long score, string leaderboardId, long context)
    {
        Debug.Log("GameCenterManager: score " + score + " for " + leaderboardId + " not reported: not signed in");
    }

    public static void RegisterAchievement(string achievementId)
    {
        Debug.Log("GameCenterManager: achievement " + achievementId + " not registered: not signed in");
    }

    public static void SubmitAchievement(float percent, string achievementId, bool isCompleteNotification)
    {
        Debug.Log("GameCenterManager: achievement " + achievementId + " not submitted: not signed in");
    }

    public static void ShowAchievements()
    {
        Debug.Log("GameCenterManager: achievements not shown: not signed in");
    }

    public static void ShowLeaderboards()
    {
        Debug.Log("GameCenterManager: leaderboards not shown: not signed in");
    }
}

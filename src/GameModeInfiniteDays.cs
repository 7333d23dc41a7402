/// <summary>
/// Endless day-survival mode that cannot be won, uses an offline-generated level and takes spawn
/// positions from it. On game over it records a new best days-survived count in DebugEngine and
/// saves it under a pref tag. It then submits the days count to a leaderboard whose key depends on
/// hard difficulty and gains a free-version suffix. Any exception from the submission is logged,
/// not rethrown.
/// </summary>
public class GameModeInfiniteDays : GameModeObject
{
    public GameModeInfiniteDays()
        : base(GameMode.Infinite)
    {
    }

    public override bool IsWinnableGameMode()
    {
        return false;
    }

    public override void HandleGameOver()
    {
        // Update days survived.
        if (Context.Me.GameplayManager.Days > DebugEngine.Instance.InfiniteModeDaysSurvived)
        {
            DebugEngine.Instance.InfiniteModeDaysSurvived = Context.Me.GameplayManager.Days;
            ES2.Save(Context.Me.GameplayManager.Days, Utils.GetPrefTag("pref_max_days_infinite_mode"));
        }

        try
        {
            string leaderboardKey = Context.Me.GameplayManager.IsDifficultyHard() ? "vikingvillage.leaderboard.infinite.days.hard" : "vikingvillage.leaderboard.infinite.days";

            if (DebugEngine.Instance.IsFreeVersion)
            {
                leaderboardKey += ".free";
            }
            Engine.Instance.ManageriOS.SubmitScoreToLeaderboard(Context.Me.GameplayManager.Days, leaderboardKey );
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogErrorFormat(e.Message);
        }

    }

    public override GameLevelType GetGameLevelType()
    {
        return GameLevelType.GeneratedOffline;
    }

    public override bool ShouldGetSpawnPositionsFromLevel()
    {
        return true;
    }
}

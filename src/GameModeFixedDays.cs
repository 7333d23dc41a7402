/*
 * Ends the game as a win at the start of any day once the day count reaches the target from
 * DebugEngine. For a target of 10, the start of day 10 ends it.
 */
using UnityEngine;

public class GameModeFixedDays : GameModeObject {

    public GameModeFixedDays()
        : base(GameMode.FixedDays) {
    }

    public override void HandleDayStarted() {
        if (Context.Me.GameplayManager.Days >= DebugEngine.Instance.GetDaysLeftToWin()) {
            EndGame(true);
        }
    }

    public override bool HasFiniteDaysLeft() {
        return true;
    }

    public override GameLevelType GetGameLevelType() {
        return GameLevelType.GeneratedOffline;
    }

    public override bool ShouldGetSpawnPositionsFromLevel() {
        return true;
    }
}

// J3 continue a saved game, J24 winning and Reset, J30 statistics on the GameOver popup and all-time statistics, J31
// save and load across restarts (the preferences are in FlowTests' options test), J32 ads that are never ready and
// billing that answers unpaid.
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

/// <summary>
/// Each test gets its own save folder from the base class; Restart boots the program again on that
/// folder, and that is how saves and all-time statistics are shown to last into a second run.
/// </summary>
public class SaveTests : GameTest
{
    static int[] Amounts()
    {
        // The current amounts and caps come in a fixed order, so two snapshots compare element by
        // element.
        ResourceManager r = Resources;
        return new[] { r.ResourceFood, r.ResourceWood, r.ResourceGold, r.ResourceFoodMax, r.ResourceWoodMax, r.ResourceGoldMax };
    }

    static string[] Buildings()
    {
        // Each building becomes typeId@x,z with rounded coordinates and the list is sorted, so a
        // reload in another order or with small float drift still compares equal; e.g. a house at
        // (3.4, 0, -7.6) gives bldHouse@3,-8.
        return Active(TeamID.Friendly).Where(e => e.EntityType == EntityType.Building)
            .Select(e => e.TypeId + "@" + Mathf.RoundToInt(e.Position.x) + "," + Mathf.RoundToInt(e.Position.z))
            .OrderBy(s => s).ToArray();
    }

    static string[] Characters()
    {
        // Only the sorted type ids are kept, so the comparison ignores positions and order.
        return Active(TeamID.Friendly).Where(e => e.EntityType == EntityType.Character).Select(e => e.TypeId).OrderBy(s => s).ToArray();
    }

    [Fact]
    public void ContinueAfterHomeBringsBackTheModeDayResourcesAndBuildings()
    {
        StartGame("Infinite");
        // Forty-five seconds let the house go up and at least one day pass; the pause fixes the
        // state before the snapshot is taken.
        Do("click Building", "click House", "wait 45", "click PauseButton");
        int days = Context.Me.GameplayManager.Days;
        int[] amounts = Amounts();
        string[] buildings = Buildings();
        string[] characters = Characters();
        Assert.True(days >= 1);
        Assert.Contains(buildings, b => b.StartsWith("bldHouse@"));

        Do("click Home", "wait 1");
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        // The empty building list shows that leaving cleared the world, so what ContinueGame
        // brings back has to come from the save.
        Assert.Empty(Buildings());
        Do("click ContinueGame");

        Assert.True(Context.Me.IsGameActive);
        Assert.True(Context.Me.GameplayManager.IsSavedGame);
        Assert.Equal("Infinite", Context.Me.GameplayManager.GetGameModeString());
        Assert.Equal(days, Context.Me.GameplayManager.Days);
        Assert.Equal(amounts, Amounts());
        Assert.Equal(buildings, Buildings());
        Assert.Equal(characters, Characters());
        // Infinite shows the day count with no goal.
        Assert.Equal("Days: " + days, TextOf(Hud + "BaseHUD/ShipProgressBarButton/ShipProgressText"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AContinuedGameKeepsItsCapsAndCountsItsStatisticsOnce()
    {
        StartGame();
        Do("click Building", "click Mill", "wait 1", "click PauseButton");
        int foodCap = Resources.ResourceFoodMax;
        // The Mill raises the food cap above MAX_RESOURCE_FOOD, and leaving and continuing twice
        // must neither reapply this raise nor lose it.
        Assert.True(foodCap > Constants.MAX_RESOURCE_FOOD);
        int villagers = Context.Me.StatsManager.GetCurrentStat(StatsManager.STAT_VILLAGERS_TRAINED);

        for (int i = 0; i < 2; i++)
        {
            Do("click Home", "wait 1", "click ContinueGame", "click PauseButton");
        }

        Assert.Equal(foodCap, Resources.ResourceFoodMax);
        Assert.Equal(villagers, Context.Me.StatsManager.GetCurrentStat(StatsManager.STAT_VILLAGERS_TRAINED));
        // Three games started count the new game once and each continue once, while the villagers
        // trained are not counted again.
        Assert.Equal(3, Context.Me.StatsManager.GetCurrentStat(StatsManager.STAT_GAMES_STARTED));
    }

    [Fact]
    public void LeavingWithoutSavingOrStartingAnewDropsTheSave()
    {
        StartGame(hard: true);
        Do("wait 35", "click PauseButton", "click Home", "wait 1");
        // After 35 seconds of a hard game, leaving keeps a save, as the ContinueGame button shows.
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));

        Do("click ContinueGame", "wait 1", "click Reset", "wait 1");
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));

        // The next game starts as a first game does: a long first day and the normal first boss timer.
        StartGame();
        int bosses = 0;
        // The boss counter is registered after StartGame, so only spawns in the new game count,
        // and none may come in the first 13 seconds.
        Observe(EventId.SpawnedRandomEnemyOnMap, e => bosses++);
        // The first day lasts gameSecsInDay plus extraGameSecsInFirstDay.
        Assert.Equal(DebugEngine.Instance.gameSecsInDay + DebugEngine.Instance.extraGameSecsInFirstDay, Context.Me.DayNightManager.GetTotalSecondsInCurrentPeriod());
        Do("wait 13");
        Assert.Equal(0, bosses);
        Do("click PauseButton", "click Home", "wait 1");
        Do("click Start");
        // Pressing Start while a save exists asks before overwriting it.
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/OverwriteGamePopup/YesNewGame"));
        Do("click YesNewGame", "click SinglePlayerButton", "click Infinite", "click ChooseChief", "wait 1");
        Assert.True(Context.Me.IsGameActive);
        Assert.False(Context.Me.GameplayManager.IsSavedGame);
        // YesNewGame drops the old save: the new game is not a saved game, has no save file yet
        // and starts at day 0.
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());
        Assert.Equal(0, Context.Me.GameplayManager.Days);
    }

    [Fact]
    public void SavedGameIsReadBackAfterARestart()
    {
        StartGame("BuildShip");
        Do("click Building", "click House", "wait 30", "click PauseButton");
        int days = Context.Me.GameplayManager.Days;
        int[] amounts = Amounts();
        string[] buildings = Buildings();
        Do("click Home", "wait 1");

        Restart();

        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));

        Do("click ContinueGame");

        Assert.True(Context.Me.GameplayManager.IsSavedGame);
        Assert.Equal("BuildShip", Context.Me.GameplayManager.GetGameModeString());
        Assert.Equal(days, Context.Me.GameplayManager.Days);
        Assert.Equal(amounts, Amounts());
        Assert.Equal(buildings, Buildings());
        // Single with a predicate fails unless exactly one id matches, so the hero must come back
        // exactly once.
        Assert.Single(Characters(), id => id == "charPlayer");
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void PausingTheAppSavesARunningGameAndTheAllTimeStatistics()
    {
        // Pausing from the main menu writes no save; only a running game is saved.
        Host.SendApplicationPause(true);
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());

        StartGame();
        Host.SendApplicationPause(true);
        Assert.True(Context.Me.SaveGameManager.DoesSaveFileExist());

        Restart();

        // The all-time count of 1 after the restart shows that the pause also wrote the all-time
        // statistics.
        Assert.Equal(1, Context.Me.StatsManager.GetAllTimeStat(StatsManager.STAT_GAMES_STARTED));
        Do("click ContinueGame");
        Assert.True(Context.Me.GameplayManager.IsSavedGame);
        Assert.Equal("FixedDays", Context.Me.GameplayManager.GetGameModeString());
    }

    [Fact]
    public void WinningShowsTheGameStatisticsExitDropsTheSaveAndAllTimeStatisticsOutliveARestart()
    {
        // Without the spawnEnemies debug flag the nights bring no wave.
        DebugEngine.Instance.spawnEnemies = false;
        int waveEnemies = 0;
        // The observer is registered before StartGame, so every entity set up during the game is
        // seen; IsWaveEnemy leaves out the roaming bosses.
        Observe(EventId.EntityInitialized, e => waveEnemies += IsWaveEnemy(e.Entity) ? 1 : 0);
        StartGame();
        // The roaming bosses still come.
        Protect(IsTownCenter);
        // At most 40 rounds of 5 seconds, 200 seconds in all, stopping as soon as the GameOver
        // popup shows.
        for (int i = 0; i < 40 && !IsShown(Hud + "GameOverPopup"); i++)
        {
            Do("wait 5");
        }

        Assert.Equal(0, waveEnemies);
        Assert.True(Context.Me.GameplayManager.HasGameEnded());
        Assert.Equal("Victory!", TextOf(Hud + "GameOverPopup/TitleText"));
        Assert.False(IsShown(Hud + "GameOverPopup/NextLevel"));
        StatsManager stats = Context.Me.StatsManager;
        int days = stats.GetCurrentStat(StatsManager.STAT_DAYS_SURVIVED);
        // The days survived equal the days needed to win and the game's own day count.
        Assert.Equal(DebugEngine.Instance.GetDaysLeftToWin(), days);
        Assert.Equal(Context.Me.GameplayManager.Days, days);
        Assert.Equal(days.ToString(), TextOf(Hud + "GameOverPopup/DaysSurvivedText"));
        Assert.Equal(stats.GetCurrentStat(StatsManager.STAT_VILLAGERS_TRAINED).ToString(), TextOf(Hud + "GameOverPopup/VillagersTrainedContainer/VillagersTrainedText"));
        Assert.Equal(stats.GetCurrentStat(StatsManager.STAT_ENEMIES_DEFEATED).ToString(), TextOf(Hud + "GameOverPopup/EnemiesDefeatedText"));
        Assert.Equal(stats.GetCurrentStat(StatsManager.STAT_RES_FOOD_COLLECTED).ToString(), TextOf(Hud + "GameOverPopup/GameOverFoodText"));

        // Even a save made after the end goes with the exit.
        Context.Me.SaveGameManager.Save();
        // The save made just above is removed by the exit as well.
        Do("click GameOverPopup/Exit", "wait 1");
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());

        Restart();
        stats = Context.Me.StatsManager;
        Assert.Equal(1, stats.GetAllTimeStat(StatsManager.STAT_GAMES_STARTED));
        Assert.Equal(1, stats.GetAllTimeStat(StatsManager.STAT_GAMES_ENDED));
        Assert.Equal(1, stats.GetAllTimeStat(StatsManager.STAT_GAMES_WON));
        Assert.Equal(0, stats.GetAllTimeStat(StatsManager.STAT_GAMES_LOST));
        Assert.Equal(days, stats.GetAllTimeStat(StatsManager.STAT_DAYS_SURVIVED));
        // After the restart the current statistics start again at 0, while the all-time ones keep
        // this single win.
        Assert.Equal(0, stats.GetCurrentStat(StatsManager.STAT_DAYS_SURVIVED));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void APremiumHeroStaysLockedWhileNoAdIsReadyAndRestoringPurchasesUnlocksNothing()
    {
        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseKing", "click ChooseKing");

        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.True(IsShown("UIRoot/PopupsRoot/ChooseCharacterPopup"));
        // The failed ad is detected from the game's log, which the base class collects line by
        // line.
        Assert.Contains(Log, line => line.Contains("广告播放失败"));
        Assert.False(DebugEngine.Instance.IsIAPNonConsumableUnlocked(DebugEngine.IAP_TYPE_PLAYER_KING));
        Assert.Equal(0, DebugEngine.Instance.GetNumAdsWatchedForUnlockingIAP(DebugEngine.IAP_TYPE_PLAYER_KING));
        Assert.Equal("Watch ads 0/3", TextOf("UIRoot/PopupsRoot/ChooseCharacterPopup/ScrollView/ChooseKing/Text"));

        Do("click ChooseCharacterPopup/Exit", "click Options", "click RestorePurchases", "click OptionsPopup/Exit", "click HeroesButton");
        Assert.False(DebugEngine.Instance.IsAllIAPUnlocked());
        Assert.Equal("Watch ads 0/3", TextOf("UIRoot/PopupsRoot/ChooseCharacterPopup/ScrollView/ChooseKing/Text"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ReviveWithoutAnAdEndsTheGameAndTheBestInfiniteDaysAreKept()
    {
        StartGame("Infinite");
        Do("wait 44", "click PauseButton");
        // Forty-four seconds into an Infinite game, the pause popup offers no UnlockGame.
        Assert.False(IsShown(Hud + "GamePausePopup/UnlockGame"));
        Do("click Resume");
        int days = Context.Me.GameplayManager.Days;
        Assert.True(days >= 1);

        Health(Find(TeamID.Friendly, "bldTownCenter")).KillEntity(null, false);
        Do("wait 1");
        // The destroyed town centre opens the revive popup instead of ending the game at once.
        Assert.True(IsShown(Hud + "BaseHUD/ReviveGamePopup"));
        Assert.False(Context.Me.GameplayManager.HasGameEnded());

        // With no ad ready, choosing to revive ends the game as a loss.
        Do("click ReviveGameButton");

        Assert.False(IsShown(Hud + "BaseHUD/ReviveGamePopup"));
        Assert.True(Context.Me.GameplayManager.HasGameEnded());
        Assert.True(IsShown(Hud + "GameOverPopup"));
        Assert.Equal("Game over", TextOf(Hud + "GameOverPopup/TitleText"));
        Assert.Equal(1, Context.Me.StatsManager.GetCurrentStat(StatsManager.STAT_GAMES_LOST));

        Restart();
        // The best Infinite days are read after a restart, so they were stored when the game
        // ended.
        Assert.Equal(days, DebugEngine.Instance.InfiniteModeDaysSurvived);
    }
}

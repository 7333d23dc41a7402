// J3 continue a saved game, J30 statistics on the GameOver popup and all-time statistics, J31 save and load
// across restarts with the preferences, J32 ads that are never ready and billing that answers unpaid.
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

public class SaveTests : GameTest
{
    static ResourceManager Resources
    {
        get { return Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager; }
    }

    static int[] Amounts()
    {
        ResourceManager r = Resources;
        return new[] { r.ResourceFood, r.ResourceWood, r.ResourceGold, r.ResourceFoodMax, r.ResourceWoodMax, r.ResourceGoldMax };
    }

    static string[] Buildings()
    {
        return Context.Me.TeamManager.GetTeam(TeamID.Friendly).EntityList
            .Where(e => e.IsActive && e.EntityType == EntityType.Building)
            .Select(e => e.TypeId + "@" + Mathf.RoundToInt(e.Position.x) + "," + Mathf.RoundToInt(e.Position.z))
            .OrderBy(s => s).ToArray();
    }

    static string[] Characters()
    {
        return Context.Me.TeamManager.GetTeam(TeamID.Friendly).EntityList
            .Where(e => e.IsActive && e.EntityType == EntityType.Character).Select(e => e.TypeId).OrderBy(s => s).ToArray();
    }

    static Entity TownCenter()
    {
        return Context.Me.TeamManager.GetTeam(TeamID.Friendly).EntityList.First(e => e.IsActive && e.TypeId == "bldTownCenter");
    }

    [Fact]
    public void ContinueAfterHomeBringsBackTheModeDayResourcesAndBuildings()
    {
        Do("click Start", "click SinglePlayerButton", "click Infinite", "click ChooseChief", "wait 1",
            "click Building", "click House", "wait 45", "click PauseButton");
        int days = Context.Me.GameplayManager.Days;
        int[] amounts = Amounts();
        string[] buildings = Buildings();
        string[] characters = Characters();
        Assert.True(days >= 1);
        Assert.Contains(buildings, b => b.StartsWith("bldHouse@"));

        Do("click Home", "wait 1");
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.Empty(Buildings());
        Do("click ContinueGame");

        Assert.True(Context.Me.IsGameActive);
        Assert.True(Context.Me.GameplayManager.IsSavedGame);
        Assert.Equal("Infinite", Context.Me.GameplayManager.GetGameModeString());
        Assert.Equal(days, Context.Me.GameplayManager.Days);
        Assert.Equal(amounts, Amounts());
        Assert.Equal(buildings, Buildings());
        Assert.Equal(characters, Characters());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AContinuedGameKeepsItsCapsAndCountsItsStatisticsOnce()
    {
        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseChief", "wait 1",
            "click Building", "click Mill", "wait 1", "click PauseButton");
        int foodCap = Resources.ResourceFoodMax;
        Assert.True(foodCap > Constants.MAX_RESOURCE_FOOD);
        int villagers = Context.Me.StatsManager.GetCurrentStat(StatsManager.STAT_VILLAGERS_TRAINED);

        for (int i = 0; i < 2; i++)
        {
            Do("click Home", "wait 1", "click ContinueGame", "click PauseButton");
        }

        Assert.Equal(foodCap, Resources.ResourceFoodMax);
        Assert.Equal(villagers, Context.Me.StatsManager.GetCurrentStat(StatsManager.STAT_VILLAGERS_TRAINED));
        Assert.Equal(3, Context.Me.StatsManager.GetCurrentStat(StatsManager.STAT_GAMES_STARTED));
    }

    [Fact]
    public void LeavingWithoutSavingOrStartingAnewDropsTheSave()
    {
        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseChief", "wait 1", "click PauseButton", "click Home", "wait 1");
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));

        Do("click ContinueGame", "wait 1", "click Reset", "wait 1");
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));

        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseChief", "wait 1", "click PauseButton", "click Home", "wait 1");
        Do("click Start");
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/OverwriteGamePopup/YesNewGame"));
        Do("click YesNewGame", "click SinglePlayerButton", "click Infinite", "click ChooseChief", "wait 1");
        Assert.True(Context.Me.IsGameActive);
        Assert.False(Context.Me.GameplayManager.IsSavedGame);
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());
        Assert.Equal(0, Context.Me.GameplayManager.Days);
    }

    [Fact]
    public void SavedGameAndPreferencesAreReadBackAfterARestart()
    {
        Do("click Start", "click SinglePlayerButton", "click BuildShip", "click ChooseChief", "wait 1",
            "click Building", "click House", "wait 30", "click PauseButton");
        int days = Context.Me.GameplayManager.Days;
        int[] amounts = Amounts();
        string[] buildings = Buildings();
        Do("click Home", "wait 1", "click Options", "click Music", "click Shadows", "click TutorialTips",
            "click ThirdPersonControls", "click OptionsPopup/Exit");

        Restart();

        Assert.False(Context.Me.FXManager.IsMusicOn);
        Assert.True(Context.Me.FXManager.IsSFXOn);
        Assert.False(Context.Me.DayNightManager.IsShadowsOn);
        Assert.False(Context.Me.TutorialManager.IsTutorialTipsOn);
        Assert.True(DebugEngine.Instance.show3rdPersonControls);
        Assert.DoesNotContain(Object.FindObjectsOfType<AudioSource>(), source => source.isPlaying && source.clip.name == "MenuMusic");
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));

        Do("click ContinueGame");

        Assert.True(Context.Me.GameplayManager.IsSavedGame);
        Assert.Equal("BuildShip", Context.Me.GameplayManager.GetGameModeString());
        Assert.Equal(days, Context.Me.GameplayManager.Days);
        Assert.Equal(amounts, Amounts());
        Assert.Equal(buildings, Buildings());
        Assert.Single(Characters(), id => id == "charPlayer");
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void PausingTheAppSavesARunningGameAndTheAllTimeStatistics()
    {
        Host.SendApplicationPause(true);
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());

        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseChief", "wait 1");
        Host.SendApplicationPause(true);
        Assert.True(Context.Me.SaveGameManager.DoesSaveFileExist());

        Restart();

        Assert.Equal(1, Context.Me.StatsManager.GetAllTimeStat(StatsManager.STAT_GAMES_STARTED));
        Do("click ContinueGame");
        Assert.True(Context.Me.GameplayManager.IsSavedGame);
        Assert.Equal("FixedDays", Context.Me.GameplayManager.GetGameModeString());
    }

    [Fact]
    public void GameOverPopupShowsTheGameStatisticsAndTheAllTimeOnesOutliveARestart()
    {
        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseChief", "wait 1");
        for (int i = 0; i < 30 && !Context.Me.GameplayManager.HasGameEnded(); i++)
        {
            Do(IsShown("UIRoot/GameHUD/BaseHUD/ReviveGamePopup") ? "click CancelReviveButton" : "wait 10");
        }

        Assert.True(IsShown("UIRoot/GameHUD/GameOverPopup"));
        StatsManager stats = Context.Me.StatsManager;
        bool won = stats.GetCurrentStat(StatsManager.STAT_GAMES_WON) == 1;
        int days = stats.GetCurrentStat(StatsManager.STAT_DAYS_SURVIVED);
        Assert.Equal(won ? "Victory!" : "Defeat", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
        Assert.Equal(Context.Me.GameplayManager.Days, days);
        Assert.Equal(days.ToString(), TextOf("UIRoot/GameHUD/GameOverPopup/DaysSurvivedText"));
        Assert.Equal(stats.GetCurrentStat(StatsManager.STAT_VILLAGERS_TRAINED).ToString(), TextOf("UIRoot/GameHUD/GameOverPopup/VillagersTrainedContainer/VillagersTrainedText"));
        Assert.Equal(stats.GetCurrentStat(StatsManager.STAT_ENEMIES_DEFEATED).ToString(), TextOf("UIRoot/GameHUD/GameOverPopup/EnemiesDefeatedText"));
        Assert.Equal(stats.GetCurrentStat(StatsManager.STAT_RES_FOOD_COLLECTED).ToString(), TextOf("UIRoot/GameHUD/GameOverPopup/GameOverFoodText"));

        Do("click GameOverPopup/Exit", "wait 1");
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));
        Restart();

        stats = Context.Me.StatsManager;
        Assert.Equal(1, stats.GetAllTimeStat(StatsManager.STAT_GAMES_STARTED));
        Assert.Equal(1, stats.GetAllTimeStat(StatsManager.STAT_GAMES_ENDED));
        Assert.Equal(won ? 1 : 0, stats.GetAllTimeStat(StatsManager.STAT_GAMES_WON));
        Assert.Equal(won ? 0 : 1, stats.GetAllTimeStat(StatsManager.STAT_GAMES_LOST));
        Assert.Equal(days, stats.GetAllTimeStat(StatsManager.STAT_DAYS_SURVIVED));
        Assert.Equal(0, stats.GetCurrentStat(StatsManager.STAT_DAYS_SURVIVED));
    }

    [Fact]
    public void PremiumHeroStaysLockedWhileNoAdIsReady()
    {
        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseKing", "click ChooseKing");

        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.True(IsShown("UIRoot/PopupsRoot/ChooseCharacterPopup"));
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
        Do("click Start", "click SinglePlayerButton", "click Infinite", "click ChooseChief", "wait 45", "click PauseButton");
        Assert.False(IsShown("UIRoot/GameHUD/GamePausePopup/UnlockGame"));
        Do("click Resume");
        int days = Context.Me.GameplayManager.Days;
        Assert.True(days >= 1);

        TownCenter().Get<HealthComponent>(ComponentType.HealthComponent).KillEntity(null, false);
        Do("wait 1");
        Assert.True(IsShown("UIRoot/GameHUD/BaseHUD/ReviveGamePopup"));
        Assert.False(Context.Me.GameplayManager.HasGameEnded());

        Do("click ReviveGameButton");

        Assert.False(IsShown("UIRoot/GameHUD/BaseHUD/ReviveGamePopup"));
        Assert.True(Context.Me.GameplayManager.HasGameEnded());
        Assert.True(IsShown("UIRoot/GameHUD/GameOverPopup"));
        Assert.Equal("Game over", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
        Assert.Equal(1, Context.Me.StatsManager.GetCurrentStat(StatsManager.STAT_GAMES_LOST));

        Restart();
        Assert.Equal(days, DebugEngine.Instance.InfiniteModeDaysSurvived);
    }
}

// J23 pause, resume and home; J24 game over, victory, revive, next level and reset; J25 options and tips; J26 the
// tutorial; J33 sound; J34 the final ship; J35 the debug flags and events; J36 quit.
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

public class FlowTests : GameTest
{
    // Steps the game in slices until the condition holds or the time is up.
    void WaitUntil(System.Func<bool> condition, float maxSeconds)
    {
        for (float t = 0f; t < maxSeconds && !condition(); t += 5f)
        {
            Do("wait 5");
        }
    }

    static ResourceManager Stock
    {
        get { return Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager; }
    }

    static Entity TownCenter
    {
        get { return Context.Me.TeamManager.GetTeam(TeamID.Friendly).EntityList.First(e => e.IsActive && e.TypeId == "bldTownCenter"); }
    }

    static int PlayingSFXSources()
    {
        return SFXEngine.Instance.GetComponents<AudioSource>().Count(s => s.isPlaying && s.clip == null);
    }

    // J23

    [Fact]
    public void PauseStopsTheGameAndResumeGoesOn()
    {
        StartGame("FixedDays");
        Do("wait 2", "click PauseButton");
        float pausedAt = Context.Me.DayNightManager.currentTimeOfDay;
        Vector3[] positions = Villagers().Select(e => e.Position).ToArray();
        Do("wait 3");

        Assert.True(IsShown("UIRoot/GameHUD/GamePausePopup"));
        Assert.False(Context.Me.IsGameplayActive());
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(pausedAt, Context.Me.DayNightManager.currentTimeOfDay);
        Assert.Equal(positions, Villagers().Select(e => e.Position).ToArray());

        Do("click Resume", "wait 2");

        Assert.False(IsShown("UIRoot/GameHUD/GamePausePopup"));
        Assert.True(Context.Me.IsGameplayActive());
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Context.Me.DayNightManager.currentTimeOfDay > pausedAt);
        Assert.NotEqual(positions, Villagers().Select(e => e.Position).ToArray());
        Assert.Empty(Exceptions);
    }

    static Entity[] Villagers()
    {
        return Context.Me.TeamManager.GetTeam(TeamID.Friendly).EntityList.Where(e => e.IsActive && e.TypeId.StartsWith("charVillager")).ToArray();
    }

    [Fact]
    public void EscapeOpensAndClosesThePausePopup()
    {
        StartGame("FixedDays");

        Do("key Escape", "wait 1");
        Assert.True(IsShown("UIRoot/GameHUD/GamePausePopup"));
        Assert.False(Context.Me.IsGameplayActive());

        Do("key Escape", "wait 1");
        Assert.False(IsShown("UIRoot/GameHUD/GamePausePopup"));
        Assert.True(Context.Me.IsGameplayActive());
        Assert.False(Host.QuitRequested);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void HomeReturnsToTheMainMenuUnpaused()
    {
        StartGame("FixedDays");
        Do("click PauseButton", "click Home", "wait 1");

        Assert.True(IsShown("UIRoot/MainMenu/StartMenu"));
        Assert.False(IsShown("UIRoot/GameHUD/BaseHUD"));
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Exceptions);
    }

    // J24

    [Fact]
    public void SurvivingTheDaysWinsAndExitGoesHomeWithoutTheSave()
    {
        DebugEngine.Instance.spawnEnemies = false;
        StartGame("FixedDays");
        WaitUntil(() => IsShown("UIRoot/GameHUD/GameOverPopup"), 200f);

        Assert.True(Context.Me.GameplayManager.HasGameEnded());
        Assert.Equal(LocalizationManager.Instance.GetString("hud_victory") + "!", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
        Assert.Equal(DebugEngine.Instance.GetDaysLeftToWin().ToString(), TextOf("UIRoot/GameHUD/GameOverPopup/DaysSurvivedText"));
        Assert.False(IsShown("UIRoot/GameHUD/GameOverPopup/NextLevel"));

        Context.Me.SaveGameManager.Save();
        Do("click Exit", "wait 1");

        Assert.True(IsShown("UIRoot/MainMenu/StartMenu"));
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void BeatingTheEnemyVillageLeadsToTheNextLevelOfTheSameMode()
    {
        StartGame("Adventure");
        Entity enemyFire = Context.Me.TeamManager.GetTeam(TeamID.Enemy).EntityList.First(e => e.IsActive && e.TypeId == "bldTownCenter");
        enemyFire.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
        Do("wait 1");

        Assert.True(IsShown("UIRoot/GameHUD/GameOverPopup/NextLevel"));
        Assert.Equal(0, Context.Me.GameplayManager.GetLevelNumber());

        Do("click NextLevel", "wait 2");

        Assert.True(Context.Me.IsGameActive);
        Assert.Equal(GameMode.Adventure, Context.Me.GameplayManager.GameModeObject.GameMode);
        Assert.Equal(1, Context.Me.GameplayManager.GetLevelNumber());
        Assert.Equal("charPlayer", Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.PlayerId);
        Assert.False(IsShown("UIRoot/GameHUD/GameOverPopup"));
        Assert.True(IsShown("UIRoot/GameHUD/BaseHUD"));
        Assert.Contains(Context.Me.TeamManager.GetTeam(TeamID.Enemy).EntityList, e => e.IsActive && e.TypeId == "bldTownCenter");
        Assert.Empty(Exceptions);
    }

    [Theory]
    [InlineData("ReviveGameButton")]
    [InlineData("CancelReviveButton")]
    public void LosingTheTownCenterOffersARevivalThatEndsInDefeatWithoutAnAd(string button)
    {
        StartGame("FixedDays");
        TownCenter.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
        Do("wait 1");

        Assert.True(IsShown("UIRoot/GameHUD/BaseHUD/ReviveGamePopup"));
        Assert.False(Context.Me.IsGameplayActive());

        Do("click " + button, "wait 1");

        Assert.False(IsShown("UIRoot/GameHUD/BaseHUD/ReviveGamePopup"));
        Assert.True(IsShown("UIRoot/GameHUD/GameOverPopup"));
        Assert.Equal(LocalizationManager.Instance.GetString("hud_defeat"), TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
        Assert.True(Context.Me.GameplayManager.HasGameEnded());
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void WithoutRevivalTheLossEndsTheGameAtOnce()
    {
        StartGame("FixedDays");
        DebugEngine.Instance.canReviveFailedGames = false;
        TownCenter.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
        Do("wait 1");

        Assert.False(IsShown("UIRoot/GameHUD/BaseHUD/ReviveGamePopup"));
        Assert.True(IsShown("UIRoot/GameHUD/GameOverPopup"));
        Assert.Equal(LocalizationManager.Instance.GetString("hud_defeat"), TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ResetDropsTheSaveAndReturnsToTheMenu()
    {
        StartGame("FixedDays");
        Context.Me.SaveGameManager.Save();
        Do("click Reset", "wait 1");

        Assert.True(IsShown("UIRoot/MainMenu/StartMenu"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));
        Assert.False(Context.Me.SaveGameManager.DoesSaveFileExist());
        Assert.Empty(Exceptions);
    }

    // J25

    [Fact]
    public void OptionsSwitchAndPersistAcrossARestart()
    {
        Do("click Options", "wait 1");
        Assert.Equal("Music: 开", TextOf("UIRoot/MainMenu/OptionsPopup/Music/Text"));

        Do("click Music", "click SFX", "click Shadows", "click TutorialTips", "click ThirdPersonControls", "wait 2");

        Assert.Equal("Music: 关", TextOf("UIRoot/MainMenu/OptionsPopup/Music/Text"));
        Assert.Equal("3rd person camera: 开", TextOf("UIRoot/MainMenu/OptionsPopup/ThirdPersonControls/Text"));
        Assert.False(SceneObjectContainer.Instance.EverLoopController.activeSelf);
        Assert.DoesNotContain(SFXEngine.Instance.GetComponents<AudioSource>(), s => s.isPlaying && s.clip != null && s.volume > 0f);

        Restart();
        Do("wait 1");

        Assert.False(Context.Me.FXManager.IsMusicOn);
        Assert.False(Context.Me.FXManager.IsSFXOn);
        Assert.False(Context.Me.DayNightManager.IsShadowsOn);
        Assert.False(Context.Me.TutorialManager.IsTutorialTipsOn);
        Assert.True(DebugEngine.Instance.show3rdPersonControls);
        Assert.DoesNotContain(SFXEngine.Instance.GetComponents<AudioSource>(), s => s.isPlaying);
        Do("click Options", "wait 1");
        Assert.Equal("Sound effects: 关", TextOf("UIRoot/MainMenu/OptionsPopup/SFX/Text"));
        Assert.Equal("Shadows: 关", TextOf("UIRoot/MainMenu/OptionsPopup/Shadows/Text"));
        Assert.Equal("Show tips: 关", TextOf("UIRoot/MainMenu/OptionsPopup/TutorialTips/Text"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void HiddenButtonsStayHiddenAndTheStanceOptionPersistsWhenShown()
    {
        Do("wait 1");
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/Options"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/Language"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/SupportButton"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/Achievements"));

        Do("click Options", "wait 1");
        Assert.False(IsShown("UIRoot/MainMenu/OptionsPopup/StanceUI"));
        Assert.False(IsShown("UIRoot/MainMenu/OptionsPopup/AdvancedGraphics"));

        DebugEngine.Instance.showStanceUIOptionsButton = true;
        Do("click Exit", "wait 1", "click Options", "wait 1", "click StanceUI");
        Assert.False(DebugEngine.Instance.showStanceOptions);

        Restart();
        Assert.False(DebugEngine.Instance.showStanceOptions);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TipsPopupNumbersTheTipsAndListsTheKillRewards()
    {
        Do("click ShowTipsButton", "wait 1");

        Assert.True(IsShown("UIRoot/MainMenu/TipsPopup"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/Start"));
        Assert.Equal("1)", TextOf("UIRoot/MainMenu/TipsPopup/ScrollView/OverwriteLayout/Tip1/NumText"));
        Assert.Equal("3)", TextOf("UIRoot/MainMenu/TipsPopup/ScrollView/OverwriteLayout/Tip3/NumText"));
        CostVO reward = BaseVO.GetVO<CostVO>("costRewardPirateCaptainDied");
        Assert.Equal(reward.Food.ToString(), TextOf("UIRoot/MainMenu/TipsPopup/ScrollView/TipKillCosts/CostGroups/PirateCaptainItem/FoodContainer/FoodValue"));

        Do("click Exit", "wait 1");
        Assert.False(IsShown("UIRoot/MainMenu/TipsPopup"));
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/Start"));
        Assert.Empty(Exceptions);
    }

    // J26

    [Fact]
    public void TutorialStepsShowInOrderAndEndWithTipsOff()
    {
        StartGame("FixedDays");
        Do("wait 2");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_building"), TextOf("UIRoot/GameHUD/BaseHUD/TutorialText"));

        Do("click Building", "click House", "wait 3");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_villager"), TextOf("UIRoot/GameHUD/BaseHUD/TutorialText"));

        Do("click Unit", "click Villager", "wait 3");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_move"), TextOf("UIRoot/GameHUD/BaseHUD/TutorialText"));

        Do("tap 3 3", "wait 3");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_last"), TextOf("UIRoot/GameHUD/BaseHUD/TutorialText"));
        Assert.True(Context.Me.TutorialManager.IsTutorialTipsOn);

        Do("wait 13");
        Assert.False(Context.Me.TutorialManager.IsTutorialTipsOn);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void WithThirdPersonControlsTheTutorialWalksThroughBothViewSteps()
    {
        DebugEngine.Instance.show3rdPersonControls = true;
        DebugEngine.Instance.show3rdPersonControlsTutorial = true;
        DebugEngine.Instance.showToggleViewButtonOnNonMobilePlatform = true;
        StartGame("FixedDays");
        Do("wait 2", "click Building", "click House", "wait 3", "click Unit", "click Villager", "wait 3", "tap 3 3", "wait 3");
        Assert.StartsWith("Click the camera icon", TextOf("UIRoot/GameHUD/BaseHUD/TutorialText"));

        Do("click PlayerViewToggle", "wait 5");
        Assert.StartsWith("Use the virtual joystick", TextOf("UIRoot/GameHUD/BaseHUD/TutorialText"));

        Do("click PlayerViewToggle", "wait 5");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_last"), TextOf("UIRoot/GameHUD/BaseHUD/TutorialText"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TutorialStaysSilentWithTipsSwitchedOff()
    {
        Do("click Options", "wait 1", "click TutorialTips", "click Exit", "wait 1");
        StartGame("FixedDays");
        Do("wait 5");

        Assert.Equal(string.Empty, TextOf("UIRoot/GameHUD/BaseHUD/TutorialText"));
        Assert.Empty(Exceptions);
    }

    // J33

    [Fact]
    public void MenuMusicFadesOutInGameAndButtonsPlayTheirSounds()
    {
        Do("wait 2");
        AudioSource music = SFXEngine.Instance.GetComponents<AudioSource>().Single(s => s.clip != null && s.clip.name == "MenuMusic");
        Assert.True(music.isPlaying);
        Assert.Equal(1f, music.volume);

        StartGame("FixedDays");
        Do("wait 3");
        Assert.Equal(0f, music.volume);

        foreach (AudioSource source in SFXEngine.Instance.GetComponents<AudioSource>().Where(s => s.clip == null))
        {
            source.Stop();
        }
        Do("click PauseButton");
        Assert.Equal(2, PlayingSFXSources());

        Do("click Home", "wait 3");
        Assert.True(music.isPlaying);
        Assert.Equal(1f, music.volume);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void SoundsAreCappedPerFrameSkippedOffScreenAndSilencedBySFXOff()
    {
        StartGame("FixedDays");
        foreach (AudioSource source in Object.FindObjectsOfType<AudioSource>())
        {
            source.Stop();
        }

        EventManager events = Context.Me.EventManager;
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UIButtonClick");
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UIPopup");
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UIMessagePopup");
        Assert.Equal(2, PlayingSFXSources());
        Do("wait 0.1");
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UIMessagePopup");
        Assert.Equal(3, PlayingSFXSources());

        Entity townCenter = TownCenter;
        Do("wait 0.1");
        events.SendEvent(EventId.PlaySFX, townCenter, "SpawnedBuilding");
        Assert.True(townCenter.AudioSource.isPlaying);

        townCenter.AudioSource.Stop();
        Camera.main.transform.position += new Vector3(500f, 0f, 500f);
        events.SendEvent(EventId.PlaySFX, townCenter, "SpawnedBuilding");
        Assert.False(townCenter.AudioSource.isPlaying);

        events.SendEvent(EventId.ToggleSFXOnOff);
        Do("wait 0.1");
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UITutorialText");
        Assert.Equal(3, PlayingSFXSources());
        Assert.Empty(Exceptions);
    }

    // J34

    [Fact]
    public void ShipProgressButtonOpensTheShipPopupAndResourcesBuildTheShip()
    {
        StartGame("BuildShip");
        GameObject ship = SceneObjectContainer.Instance.FinalShip;
        Assert.True(ship.activeInHierarchy);

        Do("click ShipProgressBarButton", "wait 1");
        Assert.True(IsShown("UIRoot/GameHUD/ShipBuildPopup"));

        int food = Stock.ResourceFood;
        Do("click ShipFood");
        Assert.Equal(food - 5, Stock.ResourceFood);
        Assert.Equal("5/" + DebugEngine.Instance.shipCost, TextOf("UIRoot/GameHUD/ShipBuildPopup/ShipFoodText"));
        Assert.Equal("ship: 1%", TextOf("UIRoot/GameHUD/BaseHUD/ShipProgressBarButton/ShipProgressText"));
        Assert.True(ship.transform.Find("Ship1").gameObject.activeSelf);
        Assert.False(ship.transform.Find("Ship2").gameObject.activeSelf);

        foreach (string button in new[] { "ShipFood", "ShipWood", "ShipStone" })
        {
            while (IsShown("UIRoot/GameHUD/ShipBuildPopup") && Context.Me.FinalShipManager.GetCurResource(ResourceTypeOf(button)) < DebugEngine.Instance.shipCost)
            {
                Context.Me.EventManager.SendEvent(EventId.UIDebugFullResourcesClicked);
                Do("click " + button);
            }
        }
        Do("wait 1");

        Assert.True(ship.transform.Find("Ship5").gameObject.activeSelf);
        Assert.False(IsShown("UIRoot/GameHUD/ShipBuildPopup"));
        Assert.True(IsShown("UIRoot/GameHUD/GameOverPopup"));
        Assert.Equal(LocalizationManager.Instance.GetString("hud_victory") + "!", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
        Assert.Empty(Exceptions);
    }

    static ResourceType ResourceTypeOf(string button)
    {
        return button == "ShipFood" ? ResourceType.Food : button == "ShipWood" ? ResourceType.Wood : ResourceType.Stone;
    }

    [Fact]
    public void TappingTheShipOpensItsPopupAndTheGroundClosesIt()
    {
        StartGame("BuildShip");

        Do("tap -22 6", "wait 1");
        Assert.True(IsShown("UIRoot/GameHUD/ShipBuildPopup"));

        Do("tap 3 3", "wait 1");
        Assert.False(IsShown("UIRoot/GameHUD/ShipBuildPopup"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void OnlyBuildShipOffersTheShipWhichTakesOnlyWhatIsAffordableAndStillNeeded()
    {
        StartGame("FixedDays");
        Assert.False(SceneObjectContainer.Instance.FinalShip.activeInHierarchy);
        Do("click ShipProgressBarButton", "tap -22 6", "wait 1");
        Assert.False(IsShown("UIRoot/GameHUD/ShipBuildPopup"));

        FinalShipManager ship = Context.Me.FinalShipManager;
        EventManager events = Context.Me.EventManager;
        int wood = Stock.ResourceWood;
        events.SendEvent(EventId.AddResourceToFinalShip, wood + 1, ResourceType.Wood);
        Assert.Equal(0, ship.CurWood);
        Assert.Equal(wood, Stock.ResourceWood);

        ship.TryAddCurResource(DebugEngine.Instance.shipCost, ResourceType.Wood);
        events.SendEvent(EventId.AddResourceToFinalShip, 5, ResourceType.Wood);
        Assert.Equal(DebugEngine.Instance.shipCost, ship.CurWood);
        Assert.Equal(wood, Stock.ResourceWood);

        ship.TryAddCurResource(DebugEngine.Instance.shipCost - 1, ResourceType.Food);
        GameObject parts = SceneObjectContainer.Instance.FinalShip;
        Assert.True(parts.transform.Find("Ship4").gameObject.activeSelf);
        Assert.False(parts.transform.Find("Ship5").gameObject.activeSelf);
        Assert.Empty(Exceptions);
    }

    // J35

    [Fact]
    public void DebugEventsFillResourcesAndMakeTheCameraFollowTheHero()
    {
        StartGame("FixedDays");
        Context.Me.EventManager.SendEvent(EventId.UIDebugFullResourcesClicked);

        Assert.Equal(Stock.ResourceFoodMax, Stock.ResourceFood);
        Assert.Equal(Stock.ResourceWoodMax, Stock.ResourceWood);
        Assert.Equal(Stock.ResourceGoldMax, Stock.ResourceGold);

        Vector3 cameraPos = Camera.main.transform.position;
        Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player.Transform.position = new Vector3(15f, 0f, 15f);
        Do("wait 2");
        Assert.Equal(cameraPos, Camera.main.transform.position);

        Context.Me.EventManager.SendEvent(EventId.UIDebugFollowPlayerClicked);
        Do("wait 2");
        Assert.True(DebugEngine.Instance.followPlayerTopDownView);
        Assert.NotEqual(cameraPos, Camera.main.transform.position);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void WithoutSpawnEnemiesTheNightBringsNoWave()
    {
        DebugEngine.Instance.spawnEnemies = false;
        StartGame("FixedDays");
        WaitUntil(() => Context.Me.GameplayManager.Days >= 2, 100f);

        Assert.DoesNotContain(Context.Me.TeamManager.GetTeam(TeamID.Enemy).EntityList, e => e.IsActive && !e.HasTag("towerRushRandomBoss"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void WithoutDayNightTheTimeOfDayStaysAtItsDebugValue()
    {
        DebugEngine.Instance.isDayNightEnabled = false;
        StartGame("FixedDays");
        Do("wait 60");

        Assert.Equal(DebugEngine.Instance.debugDayNightTime, Context.Me.DayNightManager.currentTimeOfDay);
        Assert.Equal(0, Context.Me.GameplayManager.Days);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TheMenuDebugTextShowsOnlyWhenTestingIAPVerification()
    {
        Context.Me.EventManager.SendEvent(EventId.ShowDebugText, "hidden");
        Assert.Equal(string.Empty, TextOf("UIRoot/MainMenu/StartMenu/DebugText"));

        DebugEngine.Instance.isTestingIAPVerification = true;
        Context.Me.EventManager.SendEvent(EventId.ShowDebugText, "shown");
        Assert.Equal("shown", TextOf("UIRoot/MainMenu/StartMenu/DebugText").Trim());
        Assert.Empty(Exceptions);
    }

    // J36

    [Fact]
    public void QuitGameButtonQuits()
    {
        Do("click QuitGame");

        Assert.True(Host.QuitRequested);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void EscapeInTheMainMenuQuits()
    {
        Do("key Escape");

        Assert.True(Host.QuitRequested);
        Assert.Empty(Exceptions);
    }
}

// J23 pause, resume and home; J24 game over, revive and next level; J25 options and tips; J26 the tutorial; J33 sound;
// J34 the final ship; J35 the debug flags and events; J36 quit. Winning a game's days and Reset are in SaveTests.
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class FlowTests : GameTest
{
    /// <summary>
    /// Looks up the friendly town center again on each read, so it reflects the current scene.
    /// </summary>
    static Entity TownCenter
    {
        get { return Find(TeamID.Friendly, "bldTownCenter"); }
    }

    static int PlayingSFXSources()
    {
        // Counts SFX engine sources that are playing with no clip assigned; sources with a clip,
        // such as the menu music, are left out.
        return SFXEngine.Instance.GetComponents<AudioSource>().Count(s => s.isPlaying && s.clip == null);
    }

    // J23

    [Fact]
    public void PauseStopsTheGameResumeGoesOnAndHomeSavesAndReturnsToTheMenu()
    {
        StartGame();
        Do("wait 2", "click PauseButton");
        // Time of day and villager positions are captured while paused, to show below that neither
        // moves.
        float pausedAt = Context.Me.DayNightManager.currentTimeOfDay;
        Vector3[] positions = Villagers().Select(e => e.Position).ToArray();
        Do("wait 3");

        Assert.True(IsShown(Hud + "GamePausePopup"));
        Assert.False(Context.Me.IsGameplayActive());
        // Pausing sets the time scale to zero.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(pausedAt, Context.Me.DayNightManager.currentTimeOfDay);
        Assert.Equal(positions, Villagers().Select(e => e.Position).ToArray());

        Do("click Resume", "wait 2");

        Assert.False(IsShown(Hud + "GamePausePopup"));
        Assert.True(Context.Me.IsGameplayActive());
        Assert.Equal(1f, Time.timeScale);
        // After resuming, the day clock advances past the paused value and the villagers have
        // moved.
        Assert.True(Context.Me.DayNightManager.currentTimeOfDay > pausedAt);
        Assert.NotEqual(positions, Villagers().Select(e => e.Position).ToArray());

        Do("click PauseButton", "click Home", "wait 1");

        Assert.True(IsShown("UIRoot/MainMenu/StartMenu"));
        Assert.False(IsShown(Hud + "BaseHUD"));
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        // Going home from the pause popup writes a save file.
        Assert.True(Context.Me.SaveGameManager.DoesSaveFileExist());
        // The time scale is back to 1 even though the menu was reached from the paused state.
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Exceptions);
    }

    static Entity[] Villagers()
    {
        // The prefix match counts every villager type id that starts with charVillager.
        return Active(TeamID.Friendly).Where(e => e.TypeId.StartsWith("charVillager")).ToArray();
    }

    [Fact]
    public void EscapeOpensAndClosesThePausePopup()
    {
        StartGame();

        Do("key Escape", "wait 1");
        Assert.True(IsShown(Hud + "GamePausePopup"));
        Assert.False(Context.Me.IsGameplayActive());

        Do("key Escape", "wait 1");
        Assert.False(IsShown(Hud + "GamePausePopup"));
        Assert.True(Context.Me.IsGameplayActive());
        // Escape during play only toggles the pause; in the main menu it requests a quit (see the
        // last test).
        Assert.False(Host.QuitRequested);
        Assert.Empty(Exceptions);
    }

    // J24

    [Fact]
    public void BeatingTheEnemyVillageLeadsToTheNextLevelOfTheSameMode()
    {
        StartGame("Adventure");
        Health(Find(TeamID.Enemy, "bldTownCenter")).Die(false, false);
        Do("wait 1");

        Assert.Equal("Victory!", TextOf(Hud + "GameOverPopup/TitleText"));
        Assert.True(IsShown(Hud + "GameOverPopup/NextLevel"));
        // Level numbers start at 0, and the next level moves to 1.
        Assert.Equal(0, Context.Me.GameplayManager.GetLevelNumber());

        Do("click NextLevel", "wait 2");

        Assert.True(Context.Me.IsGameActive);
        Assert.Equal(GameMode.Adventure, Context.Me.GameplayManager.GameModeObject.GameMode);
        Assert.Equal(1, Context.Me.GameplayManager.GetLevelNumber());
        // The next level keeps the same main player.
        Assert.Equal("charPlayer", Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.PlayerId);
        Assert.False(IsShown(Hud + "GameOverPopup"));
        Assert.True(IsShown(Hud + "BaseHUD"));
        Assert.NotNull(Find(TeamID.Enemy, "bldTownCenter"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void LosingTheTownCenterOffersARevivalAndCancellingItEndsInDefeat()
    {
        StartGame();
        Health(TownCenter).Die(false, false);
        Do("wait 1");

        Assert.True(IsShown(Hud + "BaseHUD/ReviveGamePopup"));
        // While the revival is offered, gameplay stays stopped.
        Assert.False(Context.Me.IsGameplayActive());

        Do("click CancelReviveButton", "wait 1");

        Assert.False(IsShown(Hud + "BaseHUD/ReviveGamePopup"));
        Assert.True(IsShown(Hud + "GameOverPopup"));
        Assert.Equal(LocalizationManager.Instance.GetString("hud_defeat"), TextOf(Hud + "GameOverPopup/TitleText"));
        Assert.True(Context.Me.GameplayManager.HasGameEnded());
        // The time scale is 1 again once the game ends in defeat.
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void WithoutRevivalTheLossEndsTheGameAtOnce()
    {
        StartGame();
        // The flag is switched after the game starts and still takes effect for this loss.
        DebugEngine.Instance.canReviveFailedGames = false;
        Health(TownCenter).Die(false, false);
        Do("wait 1");

        Assert.False(IsShown(Hud + "BaseHUD/ReviveGamePopup"));
        Assert.True(IsShown(Hud + "GameOverPopup"));
        Assert.Equal(LocalizationManager.Instance.GetString("hud_defeat"), TextOf(Hud + "GameOverPopup/TitleText"));
        Assert.Empty(Exceptions);
    }

    // J25

    [Fact]
    public void OptionsSwitchAndPersistAcrossARestartAndHiddenButtonsStayHidden()
    {
        const string Options = "UIRoot/MainMenu/OptionsPopup/";
        // No game is started; the test runs in the main menu.
        Do("wait 1");
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/Options"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/Language"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/SupportButton"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/Achievements"));

        Do("click Options", "wait 1");
        // The Music label before any switching.
        Assert.Equal("Music: 开", TextOf(Options + "Music/Text"));
        Assert.False(IsShown(Options + "StanceUI"));
        Assert.False(IsShown(Options + "AdvancedGraphics"));

        // Five options are switched in one go; Music and ThirdPersonControls are then read back
        // from their labels.
        Do("click Music", "click SFX", "click Shadows", "click TutorialTips", "click ThirdPersonControls", "wait 2");
        Assert.Equal("Music: 关", TextOf(Options + "Music/Text"));
        Assert.Equal("3rd person camera: 开", TextOf(Options + "ThirdPersonControls/Text"));
        // With music off, the EverLoopController object is inactive.
        Assert.False(SceneObjectContainer.Instance.EverLoopController.activeSelf);
        // No source that has a clip is playing at a volume above zero.
        Assert.DoesNotContain(SFXEngine.Instance.GetComponents<AudioSource>(), s => s.isPlaying && s.clip != null && s.volume > 0f);

        // The stance option shows only with its debug flag; it switches the stance buttons off.
        DebugEngine.Instance.showStanceUIOptionsButton = true;
        // The popup is closed and reopened so that it shows the StanceUI button under the flag
        // that was just set.
        Do("click Exit", "wait 1", "click Options", "wait 1", "click StanceUI");
        Assert.False(DebugEngine.Instance.showStanceOptions);

        // After a restart, every option is read back from what was kept.
        Restart();
        Do("wait 1");

        Assert.False(Context.Me.FXManager.IsMusicOn);
        Assert.False(Context.Me.FXManager.IsSFXOn);
        Assert.False(Context.Me.DayNightManager.IsShadowsOn);
        Assert.False(Context.Me.TutorialManager.IsTutorialTipsOn);
        Assert.True(DebugEngine.Instance.show3rdPersonControls);
        Assert.False(DebugEngine.Instance.showStanceOptions);
        // With sound off, no source plays at all after the restart.
        Assert.DoesNotContain(SFXEngine.Instance.GetComponents<AudioSource>(), s => s.isPlaying);
        Do("click Options", "wait 1");
        Assert.Equal("Sound effects: 关", TextOf(Options + "SFX/Text"));
        Assert.Equal("Shadows: 关", TextOf(Options + "Shadows/Text"));
        Assert.Equal("Show tips: 关", TextOf(Options + "TutorialTips/Text"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TipsPopupNumbersTheTipsAndListsTheKillRewards()
    {
        Do("click ShowTipsButton", "wait 1");

        Assert.True(IsShown("UIRoot/MainMenu/TipsPopup"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/Start"));
        // Tips are numbered "1)", "2)" and so on by their position.
        Assert.Equal("1)", TextOf("UIRoot/MainMenu/TipsPopup/ScrollView/OverwriteLayout/Tip1/NumText"));
        Assert.Equal("3)", TextOf("UIRoot/MainMenu/TipsPopup/ScrollView/OverwriteLayout/Tip3/NumText"));
        CostVO reward = BaseVO.GetVO<CostVO>("costRewardPirateCaptainDied");
        // The food shown for the pirate captain equals the food of its reward cost.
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
        StartGame();
        Do("wait 2");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_building"), TextOf(Hud + "BaseHUD/TutorialText"));

        // Building a house moves the tutorial to the villager step; training a villager then moves
        // it to the move step.
        Do("click Building", "click House", "wait 3");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_villager"), TextOf(Hud + "BaseHUD/TutorialText"));

        Do("click Unit", "click Villager", "wait 3");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_move"), TextOf(Hud + "BaseHUD/TutorialText"));

        // Tapping the ground completes the move step and brings up the last step.
        Do("tap 3 3", "wait 3");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_last"), TextOf(Hud + "BaseHUD/TutorialText"));
        Assert.True(Context.Me.TutorialManager.IsTutorialTipsOn);

        // Thirteen seconds after the last step, the tips switch themselves off.
        Do("wait 13");
        Assert.False(Context.Me.TutorialManager.IsTutorialTipsOn);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void WithThirdPersonControlsTheTutorialWalksThroughBothViewSteps()
    {
        // All three flags are needed to insert the two camera view steps between the move step and
        // the last step.
        DebugEngine.Instance.show3rdPersonControls = true;
        DebugEngine.Instance.show3rdPersonControlsTutorial = true;
        DebugEngine.Instance.showToggleViewButtonOnNonMobilePlatform = true;
        StartGame();
        Do("wait 2", "click Building", "click House", "wait 3", "click Unit", "click Villager", "wait 3", "tap 3 3", "wait 3");
        Assert.StartsWith("Click the camera icon", TextOf(Hud + "BaseHUD/TutorialText"));

        // Each toggle of the view moves the tutorial one step forward.
        Do("click PlayerViewToggle", "wait 5");
        Assert.StartsWith("Use the virtual joystick", TextOf(Hud + "BaseHUD/TutorialText"));

        Do("click PlayerViewToggle", "wait 5");
        Assert.Equal(LocalizationManager.Instance.GetString("tutorial_last"), TextOf(Hud + "BaseHUD/TutorialText"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TutorialStaysSilentWithTipsSwitchedOff()
    {
        // Tips are switched off in the menu before the game starts.
        Do("click Options", "wait 1", "click TutorialTips", "click Exit", "wait 1");
        StartGame();
        Do("wait 5");

        // With tips off, no tutorial text appears.
        Assert.Equal(string.Empty, TextOf(Hud + "BaseHUD/TutorialText"));
        Assert.Empty(Exceptions);
    }

    // J33

    [Fact]
    public void MenuMusicFadesOutInGameAndButtonsPlayTheirSounds()
    {
        Do("wait 2");
        // Single throws unless exactly one source holds the MenuMusic clip.
        AudioSource music = SFXEngine.Instance.GetComponents<AudioSource>().Single(s => s.clip != null && s.clip.name == "MenuMusic");
        Assert.True(music.isPlaying);
        Assert.Equal(1f, music.volume);

        StartGame();
        Do("wait 3");
        // Within three seconds of starting a game, the menu music has faded to zero.
        Assert.Equal(0f, music.volume);

        // Sources without a clip are stopped, so the count below only sees the pause click's own
        // sounds.
        foreach (AudioSource source in SFXEngine.Instance.GetComponents<AudioSource>().Where(s => s.clip == null))
        {
            source.Stop();
        }
        Do("click PauseButton");
        Assert.Equal(2, PlayingSFXSources());

        Do("click Home", "wait 3");
        // Going home brings the menu music back at full volume.
        Assert.True(music.isPlaying);
        Assert.Equal(1f, music.volume);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void SoundsAreCappedPerFrameSkippedOffScreenAndSilencedBySFXOff()
    {
        StartGame();
        // Every source in the scene is stopped, so the counts below start from zero.
        foreach (AudioSource source in Object.FindObjectsOfType<AudioSource>())
        {
            source.Stop();
        }

        EventManager events = Context.Me.EventManager;
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UIButtonClick");
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UIPopup");
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UIMessagePopup");
        // Three sounds sent in one frame play only two, so the cap is two per frame.
        Assert.Equal(2, PlayingSFXSources());
        Do("wait 0.1");
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UIMessagePopup");
        // After a frame has passed, a new sound plays again, which brings the total to three.
        Assert.Equal(3, PlayingSFXSources());

        Entity townCenter = TownCenter;
        Do("wait 0.1");
        events.SendEvent(EventId.PlaySFX, townCenter, "SpawnedBuilding");
        // A sound tied to an entity plays on that entity's own AudioSource while it is on screen.
        Assert.True(townCenter.AudioSource.isPlaying);

        townCenter.AudioSource.Stop();
        // Moving the camera 500 units away puts the town center off screen, so the same sound is
        // skipped.
        Camera.main.transform.position += new Vector3(500f, 0f, 500f);
        events.SendEvent(EventId.PlaySFX, townCenter, "SpawnedBuilding");
        Assert.False(townCenter.AudioSource.isPlaying);

        events.SendEvent(EventId.ToggleSFXOnOff);
        Do("wait 0.1");
        events.SendEvent(EventId.PlaySFX, (Entity)null, "UITutorialText");
        // With SFX toggled off, the new sound does not play and the count stays at 3.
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
        Assert.True(IsShown(Hud + "ShipBuildPopup"));

        int food = Resources.ResourceFood;
        Do("click ShipFood");
        // Each click gives 5 food to the ship.
        Assert.Equal(food - 5, Resources.ResourceFood);
        Assert.Equal("5/" + DebugEngine.Instance.shipCost, TextOf(Hud + "ShipBuildPopup/ShipFoodText"));
        // The first part of the ship shows once its first resource arrives.
        Assert.Equal("ship: 1%", TextOf(Hud + "BaseHUD/ShipProgressBarButton/ShipProgressText"));
        Assert.True(ship.transform.Find("Ship1").gameObject.activeSelf);
        Assert.False(ship.transform.Find("Ship2").gameObject.activeSelf);

        foreach (string button in new[] { "ShipFood", "ShipWood", "ShipStone" })
        {
            // Resources are refilled and the button clicked until that resource reaches the cost.
            // The popup closes when the ship is done, which also ends the loop.
            while (IsShown(Hud + "ShipBuildPopup") && Context.Me.FinalShipManager.GetCurResource(ResourceTypeOf(button)) < DebugEngine.Instance.shipCost)
            {
                Context.Me.EventManager.SendEvent(EventId.UIDebugFullResourcesClicked);
                Do("click " + button);
            }
        }
        Do("wait 1");

        Assert.True(ship.transform.Find("Ship5").gameObject.activeSelf);
        Assert.False(IsShown(Hud + "ShipBuildPopup"));
        Assert.True(IsShown(Hud + "GameOverPopup"));
        // The title is the localized victory text with an exclamation mark added.
        Assert.Equal(LocalizationManager.Instance.GetString("hud_victory") + "!", TextOf(Hud + "GameOverPopup/TitleText"));
        Assert.Empty(Exceptions);
    }

    static ResourceType ResourceTypeOf(string button)
    {
        // Any name other than ShipFood or ShipWood maps to Stone.
        return button == "ShipFood" ? ResourceType.Food : button == "ShipWood" ? ResourceType.Wood : ResourceType.Stone;
    }

    [Fact]
    public void TappingTheShipOpensItsPopupAndTheGroundClosesIt()
    {
        StartGame("BuildShip");

        // Tapping this world point, where the ship stands, opens its popup.
        Do("tap -22 6", "wait 1");
        Assert.True(IsShown(Hud + "ShipBuildPopup"));

        Do("tap 3 3", "wait 1");
        Assert.False(IsShown(Hud + "ShipBuildPopup"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void OnlyBuildShipOffersTheShipWhichTakesOnlyWhatIsAffordableAndStillNeeded()
    {
        StartGame();
        Assert.False(SceneObjectContainer.Instance.FinalShip.activeInHierarchy);
        // Outside BuildShip, neither the button nor a tap on the ship's place opens the popup.
        Do("click ShipProgressBarButton", "tap -22 6", "wait 1");
        Assert.False(IsShown(Hud + "ShipBuildPopup"));

        FinalShipManager ship = Context.Me.FinalShipManager;
        EventManager events = Context.Me.EventManager;
        int wood = Resources.ResourceWood;
        // Asking for one more wood than the player owns does nothing: nothing is added and nothing
        // is spent.
        events.SendEvent(EventId.AddResourceToFinalShip, wood + 1, ResourceType.Wood);
        Assert.Equal(0, ship.CurWood);
        Assert.Equal(wood, Resources.ResourceWood);

        ship.TryAddCurResource(DebugEngine.Instance.shipCost, ResourceType.Wood);
        // Wood already at its cost refuses the 5 extra, so the player's wood is untouched.
        events.SendEvent(EventId.AddResourceToFinalShip, 5, ResourceType.Wood);
        Assert.Equal(DebugEngine.Instance.shipCost, ship.CurWood);
        Assert.Equal(wood, Resources.ResourceWood);

        // With food one short of the cost, the ship stops at Ship4 and Ship5 stays hidden.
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
        StartGame();
        Context.Me.EventManager.SendEvent(EventId.UIDebugFullResourcesClicked);

        // The debug event fills food, wood and gold to their maximums.
        Assert.Equal(Resources.ResourceFoodMax, Resources.ResourceFood);
        Assert.Equal(Resources.ResourceWoodMax, Resources.ResourceWood);
        Assert.Equal(Resources.ResourceGoldMax, Resources.ResourceGold);

        Vector3 cameraPos = Camera.main.transform.position;
        Hero.Transform.position = new Vector3(15f, 0f, 15f);
        Do("wait 2");
        // By default the camera does not follow the hero.
        Assert.Equal(cameraPos, Camera.main.transform.position);

        Context.Me.EventManager.SendEvent(EventId.UIDebugFollowPlayerClicked);
        Do("wait 2");
        Assert.True(DebugEngine.Instance.followPlayerTopDownView);
        Assert.NotEqual(cameraPos, Camera.main.transform.position);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void WithoutDayNightTheTimeOfDayStaysAtItsDebugValue()
    {
        // Day and night are switched off before the game starts.
        DebugEngine.Instance.isDayNightEnabled = false;
        StartGame();
        Do("wait 60");

        Assert.Equal(DebugEngine.Instance.debugDayNightTime, Context.Me.DayNightManager.currentTimeOfDay);
        // With the clock frozen, no day is counted.
        Assert.Equal(0, Context.Me.GameplayManager.Days);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TheMenuDebugTextShowsOnlyWhenTestingIAPVerification()
    {
        Context.Me.EventManager.SendEvent(EventId.ShowDebugText, "hidden");
        // Without the IAP testing flag, the debug text is ignored.
        Assert.Equal(string.Empty, TextOf("UIRoot/MainMenu/StartMenu/DebugText"));

        DebugEngine.Instance.isTestingIAPVerification = true;
        Context.Me.EventManager.SendEvent(EventId.ShowDebugText, "shown");
        // The text is trimmed because only its content matters here.
        Assert.Equal("shown", TextOf("UIRoot/MainMenu/StartMenu/DebugText").Trim());
        Assert.Empty(Exceptions);
    }

    // J36

    [Fact]
    public void EscapeInTheMainMenuAndTheQuitGameButtonQuit()
    {
        Do("key Escape");
        // Escape in the main menu requests a quit.
        Assert.True(Host.QuitRequested);

        Restart();
        // The QuitGame button is checked after a restart, on its own.
        Do("click QuitGame");
        Assert.True(Host.QuitRequested);
        Assert.Empty(Exceptions);
    }
}

// J1 boot to the main menu, J2 a new single-player game.
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void BootShowsTheStartMenuWithMusicAndNoContinueWithoutASave()
    {
        Do("wait 1");

        Assert.True(IsShown("UIRoot/MainMenu/StartMenu"));
        Assert.True(IsShown("UIRoot/MainMenu/StartMenu/Start"));
        // A fresh boot is expected to have no save, so the continue option stays hidden.
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu/ContinueGame"));
        // The menu music counts only if some AudioSource is playing a clip with that name.
        Assert.Contains(Object.FindObjectsOfType<AudioSource>(), source => source.isPlaying && source.clip.name == "MenuMusic");
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());

        // The menu camera sways about its rest place once its intro tilt has eased back.
        Do("wait 4");
        Transform cameraContainer = GameObject.Find("CameraContainer").transform;
        // By this point the camera container is expected to be off its zero height and heading as
        // it sways.
        Assert.NotEqual(0f, cameraContainer.position.y);
        Assert.NotEqual(0f, cameraContainer.eulerAngles.y);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void NewFixedDaysGameStartsWithTheVillageAndStartResources()
    {
        // The clicks go through start, single player, the fixed-days mode and the chief choice,
        // then wait for the game to come up.
        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseChief", "wait 1");

        Assert.True(Context.Me.IsGameActive);
        Assert.True(IsShown(Hud + "BaseHUD"));
        Assert.False(IsShown("UIRoot/MainMenu/StartMenu"));
        string[] village = Active(TeamID.Friendly).Select(e => e.TypeId).ToArray();
        Assert.Contains("bldTownCenter", village);
        Assert.Contains("bldFarm", village);
        Assert.Contains("bldTree", village);
        // The starting village is expected to hold exactly two units whose type id begins with
        // charVillager.
        Assert.Equal(2, village.Count(id => id.StartsWith("charVillager")));
        // The starting resources must equal the amounts set on the DebugEngine instance.
        Assert.Equal(DebugEngine.Instance.resourceFood, Resources.ResourceFood);
        Assert.Equal(DebugEngine.Instance.resourceWood, Resources.ResourceWood);
        Assert.Equal(DebugEngine.Instance.resourceGold, Resources.ResourceGold);
        Assert.Empty(Exceptions);
    }
}

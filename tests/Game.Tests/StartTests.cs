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

        Assert.True(GameObject.Find("UIRoot/MainMenu/StartMenu").activeInHierarchy);
        Assert.NotNull(GameObject.Find("UIRoot/MainMenu/StartMenu/Start"));
        Assert.Null(GameObject.Find("UIRoot/MainMenu/StartMenu/ContinueGame"));
        Assert.Contains(Object.FindObjectsOfType<AudioSource>(), source => source.isPlaying && source.clip.name == "MenuMusic");
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void NewFixedDaysGameStartsWithTheVillageAndStartResources()
    {
        Do("click Start", "click SinglePlayerButton", "click FixedDays", "click ChooseChief", "wait 1");

        Assert.True(Context.Me.IsGameActive);
        Assert.True(GameObject.Find("UIRoot/GameHUD/BaseHUD").activeInHierarchy);
        Assert.Null(GameObject.Find("UIRoot/MainMenu/StartMenu"));
        string[] village = Context.Me.TeamManager.GetTeam(TeamID.Friendly).EntityList.Where(e => e.IsActive).Select(e => e.TypeId).ToArray();
        Assert.Contains("bldTownCenter", village);
        Assert.Contains("bldFarm", village);
        Assert.Contains("bldTree", village);
        Assert.Equal(2, village.Count(id => id.StartsWith("charVillager")));
        ResourceManager resources = Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager;
        Assert.Equal(DebugEngine.Instance.resourceFood, resources.ResourceFood);
        Assert.Equal(DebugEngine.Instance.resourceWood, resources.ResourceWood);
        Assert.Equal(DebugEngine.Instance.resourceGold, resources.ResourceGold);
        Assert.Empty(Exceptions);
    }
}

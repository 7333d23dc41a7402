// J4 the game modes, J28 multiplayer through the Photon stand-in, J29 same-device 1v1.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class ModeTests : GameTest
{
    [Fact]
    public void EachModeStartsFromItsButtonUnderItsOwnRules()
    {
        // Winning a game's days, losing the village fire, the ship and the towers have tests of their own: SaveTests
        // (FixedDays and Infinite), FlowTests (Adventure and BuildShip), EnemyTests (TowerRush).

        // FixedDays: the days count against a goal; the first wave comes at the first night.
        Play("FixedDays", () => DebugEngine.Instance.daysLeftToWin = DebugEngine.Instance.daysLeftToWinFreeVersion = 2);
        Assert.Equal("Days: 0/2", TextOf(Hud + "BaseHUD/ShipProgressBarButton/ShipProgressText"));
        Do("wait 32");
        Assert.Contains(Units(TeamID.Enemy), id => id == "charEnemy" || id == "charEnemyArcher");

        // Infinite: no goal.
        Play("Infinite");
        Do("wait 32");
        Assert.Equal("Days: 1", TextOf(Hud + "BaseHUD/ShipProgressBarButton/ShipProgressText"));

        // NoResource: nothing is counted or paid, and enemy towers stand on the map.
        Play("NoResource");
        Assert.Equal("无限", TextOf(Hud + "ResourceHUD/FoodContainer/FoodValue"));
        Do("click Unit", "click Warrior", "wait 1");
        Assert.Contains("charWarrior", Units(TeamID.Friendly));
        Assert.Equal(DebugEngine.Instance.resourceFood, Resources.ResourceFood);
        Assert.Equal(5, Units(TeamID.Enemy).Count(id => id == "bldArcherTowerKnightSpawner"));

        // Peaceful: the night brings no wave.
        Play("Peaceful");
        Do("wait 32");
        Assert.DoesNotContain(Units(TeamID.Enemy), id => id == "charEnemy" || id == "charEnemyArcher");

        // QuickSurvival: a village fire alone, no building or villagers, every unit unlocked, a score, and waves on a
        // timer from the start.
        Play("QuickSurvival");
        Assert.Equal(new[] { "bldTownCenter" }, Units(TeamID.Friendly).Where(id => id.StartsWith("bld")).ToArray());
        Assert.DoesNotContain(Units(TeamID.Friendly), id => id.StartsWith("charVillager"));
        Assert.Null(GameObject.Find(Hud + "MainBuildPopup/Container/Building"));
        Do("click Unit");
        Assert.All(new[] { "ShieldWarrior", "Mage", "Catapult" }, unit => Assert.True(Interactable(Hud + "MainBuildPopup/UnitsContainer/" + unit)));
        Assert.Equal("0", TextOf(Hud + "BaseHUD/ScoreContainer/ScoreText"));
        Do("wait 8");
        Assert.NotEmpty(Units(TeamID.Enemy));

        // Adventure (and PlayQuickGame): the two villages at opposite ends of a generated map with chests between.
        Play("PlayQuickGame");
        Assert.Equal(GameMode.Adventure, Context.Me.GameplayManager.GameModeObject.GameMode);
        Play("Adventure");
        Assert.True(Vector3.Distance(Find(TeamID.Friendly, "bldTownCenter").Position, Find(TeamID.Enemy, "bldTownCenter").Position) > 30f);
        Assert.Equal(15, Units(TeamID.Enemy).Count(id => id == "itemChest" || id == "bldCapturableFire"));

        // RogueLite: only the enemy village, no building, and the hero's death loses.
        Play("RogueLite");
        Assert.DoesNotContain("bldTownCenter", Units(TeamID.Friendly));
        Assert.NotNull(Find(TeamID.Enemy, "bldTownCenter"));
        Assert.Null(GameObject.Find(Hud + "MainBuildPopup/Container/Building"));
        Health(Hero).Die(false, false);
        Do("click CancelReviveButton", "wait 1");
        Assert.Equal("Defeat", TextOf(Hud + "GameOverPopup/TitleText"));

        // VillageVsVillage: two villages far apart, the enemy's run by the AI manager; razing its fire wins.
        Play("VillageVsVillage");
        Assert.Equal(new Vector3(45f, 0f, 45f), Find(TeamID.Friendly, "bldTownCenter").Position);
        Assert.Equal(new Vector3(-45f, 0f, -45f), Find(TeamID.Enemy, "bldTownCenter").Position);
        Assert.True(Object.FindObjectOfType<AIPlayerManager>().BehaviourTreeOwner.behaviour.isRunning);
        Health(Find(TeamID.Enemy, "bldTownCenter")).Die(false, false);
        Do("wait 1");
        Assert.Equal("Victory!", TextOf(Hud + "GameOverPopup/TitleText"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void MultiplayerJoinsARoomAndWaitsForASecondPlayerUntilCancelled()
    {
        Do("click Start", "wait 1", "click MultiplayerButton", "wait 1", "click ChooseChief", "wait 5");

        Assert.True(PhotonNetwork.inRoom);
        Assert.True(PhotonNetwork.isMasterClient);
        Assert.Equal(1, PhotonNetwork.room.PlayerCount);
        Assert.False(PhotonNetwork.offlineMode);
        Assert.True(IsShown("UIRoot/MainMenu/MultiplayerConnectionPopup"));
        Assert.False(Context.Me.GameplayManager.HasGameStarted());

        Do("click CancelButton", "wait 1");

        Assert.False(PhotonNetwork.inRoom);
        Assert.True(PhotonNetwork.offlineMode);
        Assert.False(IsShown("UIRoot/MainMenu/MultiplayerConnectionPopup"));
        Assert.False(Context.Me.GameplayManager.HasGameStarted());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void SameDeviceOneVersusOneIsNotOfferedInAPlayerBuild()
    {
        Do("click Start", "wait 1", "click SinglePlayerButton", "wait 1");

        Assert.True(IsShown("UIRoot/MainMenu/NewGamePopup/ScrollView/FixedDays"));
        Assert.False(IsShown("UIRoot/MainMenu/NewGamePopup/ScrollView/SameDevice1v1"));
        Do("click SameDevice1v1", "wait 1");
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.NotEqual(GameMode.SameDevice1v1, Context.Me.GameplayManager.GameModeObject.GameMode);
    }

    [Fact]
    public void UnitSyncCarriesTheTargetAndTheManualTargetInTheirOwnSlots()
    {
        StartGame();
        Entity hero = Hero;
        Entity enemy = Context.Me.SpawnManager.SpawnCharacter("charEnemy", hero.Position + new Vector3(2f, 0f, 0f), TeamID.Enemy);
        Do("wait 2");

        TargetComponent targets = hero.Get<TargetComponent>(ComponentType.TargetComponent);
        Assert.Equal(enemy, targets.Target);
        Assert.Null(targets.ManualTarget);
        object sent = typeof(NetworkCharacterComponent).GetField("targetSyncData", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(hero.Get<NetworkCharacterComponent>(ComponentType.NetworkCharacterComponent));
        Assert.Equal(new object[] { enemy.EntityNumber, -1 }, (object[])sent);
    }

    // A fresh run of the program; setup changes the scene's settings before the game boots.
    private void Play(string modeButton, System.Action setup = null)
    {
        Host.Reset();
        Host.LoadScene("Main");
        if (setup != null)
        {
            setup();
        }
        Host.Step();
        Do("click Start", "wait 1", "click SinglePlayerButton", "wait 1", "click " + modeButton, "wait 1", "click ChooseChief", "click InfoPopup/Close", "wait 1");
    }

    private static string[] Units(TeamID team)
    {
        return Active(team).Select(e => e.TypeId).ToArray();
    }
}

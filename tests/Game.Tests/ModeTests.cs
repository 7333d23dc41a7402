// J4 the game modes, J28 multiplayer through the Photon stand-in, J29 same-device 1v1.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

public class ModeTests : GameTest
{
    [Fact]
    public void EachModeStartsFromItsButtonUnderItsOwnRules()
    {
        // FixedDays: the days count against a goal; the first wave comes at the first night; living through the
        // days wins.
        Play("FixedDays", () => DebugEngine.Instance.daysLeftToWin = DebugEngine.Instance.daysLeftToWinFreeVersion = 2);
        Assert.Equal("Days: 0/2", TextOf("UIRoot/GameHUD/BaseHUD/ShipProgressBarButton/ShipProgressText"));
        Do("wait 32");
        Assert.Contains(Units(TeamID.Enemy), id => id == "charEnemy" || id == "charEnemyArcher");
        Do("wait 20");
        Assert.Equal("Victory!", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));

        // Infinite: no goal and no win; when the village fire falls, the days lived are the new best.
        Play("Infinite");
        Do("wait 32");
        Assert.Equal("Days: 1", TextOf("UIRoot/GameHUD/BaseHUD/ShipProgressBarButton/ShipProgressText"));
        Kill("bldTownCenter");
        Do("click CancelReviveButton", "wait 1");
        Assert.Equal("Game over", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
        Assert.Equal(1, DebugEngine.Instance.InfiniteModeDaysSurvived);

        // NoResource: nothing is counted or paid, and enemy towers stand on the map.
        Play("NoResource");
        Assert.Equal("无限", TextOf("UIRoot/GameHUD/ResourceHUD/FoodContainer/FoodValue"));
        Do("click Unit", "click Warrior", "wait 1");
        Assert.Contains("charWarrior", Units(TeamID.Friendly));
        Assert.Equal(DebugEngine.Instance.resourceFood, Context.Me.PlayerContextManager.GetMainPlayer().ResourceManager.ResourceFood);
        Assert.Equal(5, Units(TeamID.Enemy).Count(id => id == "bldArcherTowerKnightSpawner"));

        // Peaceful: the night brings no wave.
        Play("Peaceful");
        Do("wait 32");
        Assert.DoesNotContain(Units(TeamID.Enemy), id => id == "charEnemy" || id == "charEnemyArcher");

        // QuickSurvival: a village fire alone, no building or villagers, a score, and waves on a timer from the start.
        Play("QuickSurvival");
        Assert.Equal(new[] { "bldTownCenter" }, Units(TeamID.Friendly).Where(id => id.StartsWith("bld")).ToArray());
        Assert.DoesNotContain(Units(TeamID.Friendly), id => id.StartsWith("charVillager"));
        Assert.Null(GameObject.Find("UIRoot/GameHUD/MainBuildPopup/Container/Building"));
        Assert.Equal("0", TextOf("UIRoot/GameHUD/BaseHUD/ScoreContainer/ScoreText"));
        Do("wait 8");
        Assert.NotEmpty(Units(TeamID.Enemy));

        // Adventure (and PlayQuickGame): the two villages at opposite ends of a generated map with chests between;
        // razing the enemy's village fire wins and leads on to the next level.
        Play("PlayQuickGame");
        Assert.Equal(GameMode.Adventure, Context.Me.GameplayManager.GameModeObject.GameMode);
        Play("Adventure");
        Entity enemyFire = Find(TeamID.Enemy, "bldTownCenter");
        Assert.True(Vector3.Distance(Find(TeamID.Friendly, "bldTownCenter").Position, enemyFire.Position) > 30f);
        Assert.Equal(15, Units(TeamID.Enemy).Count(id => id == "itemChest" || id == "bldCapturableFire"));
        Kill(enemyFire);
        Do("wait 1");
        Assert.Equal("Victory!", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
        Assert.True(Context.Me.GameplayManager.GameModeObject.ShouldMoveOnToNextLevel());

        // RogueLite: only the enemy village, no building, and the hero's death loses.
        Play("RogueLite");
        Assert.DoesNotContain("bldTownCenter", Units(TeamID.Friendly));
        Assert.NotNull(Find(TeamID.Enemy, "bldTownCenter"));
        Assert.Null(GameObject.Find("UIRoot/GameHUD/MainBuildPopup/Container/Building"));
        Kill(Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player);
        Do("click CancelReviveButton", "wait 1");
        Assert.Equal("Defeat", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));

        // BuildShip: the ship stands by the village; filling it with resources wins.
        Play("BuildShip", () => DebugEngine.Instance.shipCost = 10);
        Assert.True(SceneObjectContainer.Instance.FinalShip.activeInHierarchy);
        Do("click ShipProgressBarButton", "wait 1", "click ShipFood", "click ShipFood", "click ShipWood", "click ShipWood",
            "click ShipStone", "click ShipStone", "wait 1");
        Assert.Equal("Victory!", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));

        // TowerRush: a goal of towers to raze; five stand at the start, more rise; razing them all wins.
        Play("TowerRush");
        Assert.Equal("0/10", TextOf("UIRoot/GameHUD/BaseHUD/GoalContainer/GoalText"));
        Assert.Equal(5, Units(TeamID.Enemy).Count(id => id == "bldArcherTowerKnightSpawner"));
        for (int i = 0; i < 10 && GameObject.Find("UIRoot/GameHUD/GameOverPopup") == null; i++)
        {
            Kill("bldArcherTowerKnightSpawner");
            Do("wait 11");
        }
        Assert.Equal("Victory!", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));

        // VillageVsVillage: two villages far apart, the enemy's run by the AI manager; razing its fire wins.
        Play("VillageVsVillage");
        Assert.Equal(new Vector3(45f, 0f, 45f), Find(TeamID.Friendly, "bldTownCenter").Position);
        Assert.Equal(new Vector3(-45f, 0f, -45f), Find(TeamID.Enemy, "bldTownCenter").Position);
        Assert.True(Object.FindObjectOfType<AIPlayerManager>().BehaviourTreeOwner.behaviour.isRunning);
        Kill(Find(TeamID.Enemy, "bldTownCenter"));
        Do("wait 1");
        Assert.Equal("Victory!", TextOf("UIRoot/GameHUD/GameOverPopup/TitleText"));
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
        Assert.True(GameObject.Find("UIRoot/MainMenu/MultiplayerConnectionPopup").activeInHierarchy);
        Assert.False(Context.Me.GameplayManager.HasGameStarted());

        Do("click CancelButton", "wait 1");

        Assert.False(PhotonNetwork.inRoom);
        Assert.True(PhotonNetwork.offlineMode);
        Assert.Null(GameObject.Find("UIRoot/MainMenu/MultiplayerConnectionPopup"));
        Assert.False(Context.Me.GameplayManager.HasGameStarted());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void SameDeviceOneVersusOneIsNotOfferedInAPlayerBuild()
    {
        Do("click Start", "wait 1", "click SinglePlayerButton", "wait 1");

        Assert.True(GameObject.Find("UIRoot/MainMenu/NewGamePopup/ScrollView/FixedDays").activeInHierarchy);
        Assert.Null(GameObject.Find("UIRoot/MainMenu/NewGamePopup/ScrollView/SameDevice1v1"));
        Do("click SameDevice1v1", "wait 1");
        Assert.True(Context.Me.GameplayManager.IsGameInMainMenu());
        Assert.NotEqual(GameMode.SameDevice1v1, Context.Me.GameplayManager.GameModeObject.GameMode);
    }

    [Fact]
    public void UnitSyncCarriesTheTargetAndTheManualTargetInTheirOwnSlots()
    {
        Do("click Start", "wait 1", "click SinglePlayerButton", "wait 1", "click FixedDays", "wait 1", "click ChooseChief", "wait 1");
        Entity hero = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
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
        Do("click Start", "wait 1", "click SinglePlayerButton", "wait 1", "click " + modeButton, "wait 1", "click ChooseChief", "wait 1");
    }

    private static string[] Units(TeamID team)
    {
        return Context.Me.TeamManager.GetTeam(team).EntityList.Where(e => e.IsActive).Select(e => e.TypeId).ToArray();
    }

    private static Entity Find(TeamID team, string typeId)
    {
        return Context.Me.TeamManager.GetTeam(team).EntityList.FirstOrDefault(e => e.IsActive && e.TypeId == typeId);
    }

    private static void Kill(string typeId)
    {
        Kill(Find(TeamID.Enemy, typeId) ?? Find(TeamID.Friendly, typeId));
    }

    private static void Kill(Entity entity)
    {
        entity.Get<HealthComponent>(ComponentType.HealthComponent).Die(false, false);
    }

}

// J5 heroes, J6 placing a building, J7 upgrading and selling, J8 gathering and storage, J9 training and population,
// J10 research at a statue, J18 day and night; and the rules they rest on.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Most tests start the default game and act through HUD clicks and taps. Grid cells are given as
/// (row, column): the first empty site is (-1, 0) and the starting farm's cell is (0, 1).
/// </summary>
public class EconomyTests : GameTest
{
    static (int, int, int) Stock
    {
        // Read fresh on each access, so AssertCost can take it before and after a command.
        get { return (Resources.ResourceFood, Resources.ResourceWood, Resources.ResourceGold); }
    }

    // Runs one command and checks what it cost in food, wood and stone (negative: what it gave back).
    void AssertCost(int food, int wood, int stone, string command)
    {
        (int, int, int) before = Stock;
        Do(command);
        // All three stocks are compared together, so a command expected to cost nothing must leave
        // every stock untouched.
        Assert.Equal((before.Item1 - food, before.Item2 - wood, before.Item3 - stone), Stock);
    }

    static List<Entity> Friendly(string typeId)
    {
        // A new list on each call, so it doesn't follow later spawns.
        return Active(TeamID.Friendly).Where(e => e.TypeId == typeId).ToList();
    }

    static Entity Villager()
    {
        // Either villager kind serves; First throws if the side has none.
        return Friendly("charVillager").Concat(Friendly("charVillagerFemale")).First();
    }

    static BuildingComponent Building(Entity entity)
    {
        return entity.Get<BuildingComponent>(ComponentType.BuildingComponent);
    }

    static Entity SiteAt(int row, int col)
    {
        // Null when no empty site stands at that cell, which the tests read as the cell being
        // built on or never opened.
        return Friendly("bldBuildingSite").FirstOrDefault(s => Building(s).Row == row && Building(s).Col == col);
    }

    // Opens the units container when it is closed (the Unit button toggles it) and clicks the buttons.
    void Units(params string[] buttons)
    {
        // The lookup by path decides the toggle, so a container that is already open stays open.
        if (GameObject.Find(Hud + "MainBuildPopup/UnitsContainer") == null)
        {
            Do("click Unit");
        }
        // With no buttons given, this only opens the container, which is how Unlocked uses it.
        Do(buttons.Select(b => "click " + b).ToArray());
    }

    bool Unlocked(string unit)
    {
        Units();
        return Interactable(Hud + "MainBuildPopup/UnitsContainer/" + unit);
    }

    void Tap(Entity entity)
    {
        Do(Tap(entity.Position), "wait 0.5");
    }

    // Builds on the closest empty site and gives the new building.
    Entity Build(string button, string typeId)
    {
        Do("click Building", "click " + button, "wait 2");
        // Takes the last match, so with several buildings of one type it counts on the new one
        // being listed last.
        return Friendly(typeId).Last();
    }

    static List<float> Record(EventId eventId)
    {
        List<float> times = new List<float>();
        // Keeps the game time of each event, so tests can compare both counts and the gaps between
        // events.
        Observe(eventId, e => times.Add(Time.time));
        return times;
    }

    [Fact]
    public void J5_AFreeHeroStartsTheGameAndTheHeroButtonHiresAnotherForItsCost()
    {
        StartGame("QuickSurvival", "ChoosePeasant");
        Assert.Single(Friendly("charPlayerPeasantWarrior"));
        Assert.False(IsShown("UIRoot/PopupsRoot/ChooseCharacterPopup"));
        Assert.True(IsShown(Hud + "MainBuildPopup"));

        // The choice reopens without the peasant already hired. The chief costs 20 food and 10
        // ResourceGold.
        Do("click HeroButton", "wait 0.5");
        Assert.Null(GameObject.Find("UIRoot/PopupsRoot/ChooseCharacterPopup/ScrollView/ChoosePeasant"));
        AssertCost(20, 0, 10, "click ChooseChief");

        Do("wait 1");
        Assert.Single(Friendly("charPlayer"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void J5_HiringAHeroNeedsItsCost()
    {
        StartGame();
        // Two trees spend resources first; after that, picking the peasant must take nothing and
        // spawn no peasant warrior.
        Build("Tree", "bldTree");
        Build("Tree", "bldTree");
        Do("click HeroButton");
        AssertCost(0, 0, 0, "click ChoosePeasant");

        Do("wait 1");
        Assert.Empty(Friendly("charPlayerPeasantWarrior"));
    }

    [Fact]
    public void J6_PlacingAHouseSpawnsItOnTheSitePaysAndOpensTheSitesAroundIt()
    {
        StartGame();
        Do("click Building");
        // The build menu selects the closest empty site, here (-1, 0). Its position is kept to
        // check that the house stands on it.
        Entity site = Context.Me.SelectionManager.SelectedBuildingEntity;
        Vector3 position = site.Position;
        Assert.Equal((-1, 0), (Building(site).Row, Building(site).Col));
        // A house costs 15 wood. Once it is built, its site is gone and the cell beyond it, (-2,
        // 0), opens.
        AssertCost(0, 15, 0, "click House");
        Do("wait 2");

        Entity house = Assert.Single(Friendly("bldHouse"));
        Assert.Equal((-1, 0), (Building(house).Row, Building(house).Col));
        Assert.Equal(position.x, house.Position.x, 3);
        Assert.Equal(position.z, house.Position.z, 3);
        Assert.Null(SiteAt(-1, 0));
        Assert.NotNull(SiteAt(-2, 0));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void J6_AnUnaffordableBuildingIsNotPlacedAndBuildingsOnTheGridsEdgeOpenNoSites()
    {
        StartGame();
        Build("House", "bldHouse");
        Do("click Building");
        Entity site = Context.Me.SelectionManager.SelectedBuildingEntity;
        // After the house the siege shop can't be paid: nothing is taken, no shop appears and the
        // site stays active.
        AssertCost(0, 0, 0, "click SiegeShop");
        Do("wait 2");
        Assert.Empty(Friendly("bldSiegeShop"));
        Assert.True(site.IsActive);

        Context.Me.EventManager.SendEvent(EventId.UIDebugFullResourcesClicked);
        // Houses go on (-2, 0) and (-3, 0), three houses in all. The one at row -2 opens (-2, 1),
        // while row -3, the grid's edge, opens neither (-3, 1) nor (-3, -1).
        for (int row = -2; row >= -3; row--)
        {
            Tap(SiteAt(row, 0));
            Do("click House", "wait 2");
        }
        Assert.Equal(3, Friendly("bldHouse").Count);
        Assert.NotNull(SiteAt(-2, 1));
        Assert.Null(SiteAt(-3, 1));
        Assert.Null(SiteAt(-3, -1));
    }

    [Fact]
    public void J7_UpgradeRaisesTheLevelAndStatsAndSellRefundsHalfAndFreesTheSite()
    {
        StartGame();
        Entity farm = Assert.Single(Friendly("bldFarm"));
        Tap(farm);
        // The farm's first upgrade costs 10 wood and brings level 1, room for 90 food and 2 per
        // collection.
        Do("click Upgrade", "wait 0.5");
        AssertCost(0, 10, 0, "click UpgradeButton");

        BuildingResourceComponent field = farm.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
        Assert.Equal(1, Building(farm).LevelNumber);
        Assert.Equal(90, field.ResourceMaxAmount);
        Assert.Equal(2, field.ResourceCollectionAmount);

        Do("wait 0.5");
        Tap(farm);
        // Selling gives 5 wood back, removes the farm and reopens its cell (0, 1).
        AssertCost(0, -5, 0, "click Sell");
        Do("wait 2");

        Assert.False(farm.IsActive);
        Assert.Empty(Friendly("bldFarm"));
        Assert.NotNull(SiteAt(0, 1));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void J7_UpgradesStopAtTheMaxLevel()
    {
        StartGame();
        Entity tree = Assert.Single(Friendly("bldTree"));
        // After two upgrades are bought, the popup opened a third time must show the maximum
        // level, with no upgrade button and the words Max Level.
        for (int i = 0; i < 2; i++)
        {
            Tap(tree);
            Do("click Upgrade", "wait 0.5", "click UpgradeButton", "wait 0.5");
        }
        Tap(tree);
        Do("click Upgrade", "wait 0.5");

        Assert.Equal(BuildingComponent.MAX_LEVEL, Building(tree).LevelNumber);
        Assert.Null(GameObject.Find(Hud + "UpgradePopup/UpgradeButton"));
        Assert.Equal("Max Level", TextOf(Hud + "UpgradePopup/BuildingDetailsBefore/BuildingLevel"));
    }

    [Fact]
    public void J8_IdleVillagersAreSentToTheFarmAndTreeAndDepositTheirLoads()
    {
        StartGame();
        List<float> deposits = Record(EventId.ResourceDeposited);
        // Each villager's work animation: its steps, and the action type and subtype set with each.
        List<(Entity, string)> steps = new List<(Entity, string)>();
        List<(Entity, int)> actionTypes = new List<(Entity, int)>();
        Observe(EventId.ResourceCollectionStateChanged, e => steps.Add((e.Entity, e.StringValue)));
        Observe(EventId.ResourceCollectionActionTypeSet, e => actionTypes.Add((e.Entity, e.IntValue)));
        Observe(EventId.ResourceCollectionActionSubTypeSet, e => actionTypes.Add((e.Entity, e.IntValue)));
        Do("wait 20");

        Entity farm = Assert.Single(Friendly("bldFarm"));
        Entity tree = Assert.Single(Friendly("bldTree"));
        Assert.True(farm.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).HasWorker());
        Assert.True(tree.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).HasWorker());
        Entity farmer = farm.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).Worker;
        // Take keeps only the farmer's first cycle: these five steps in this order, then action
        // type 10 followed by subtype 0.
        Assert.Equal(new[] { "StartAction", "PerformAction", "FinishAction", "CarryItem", "PutDownItem" },
            steps.Where(step => step.Item1 == farmer).Select(step => step.Item2).Take(5));
        Assert.Equal(new[] { 10, 0 }, actionTypes.Where(type => type.Item1 == farmer).Select(type => type.Item2).Take(2));
        // There must be at least two deposits in 20 seconds, and the HUD shows food against the
        // cap of 100.
        Assert.True(deposits.Count >= 2);
        Assert.True(Resources.ResourceFood > 30);
        Assert.True(Resources.ResourceWood > 30);
        Assert.Equal(Resources.ResourceFood + "/100", TextOf(Hud + "ResourceHUD/FoodContainer/FoodValue"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void J8_AnEmptiedSiteDiesWithItsLastLoadAndItsVillagerBecomesIdle()
    {
        StartGame();
        Entity farm = Assert.Single(Friendly("bldFarm"));
        BuildingResourceComponent field = farm.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
        // The farm is left almost empty. After its last load the farm must be gone, food at 35,
        // its cell reopened and the villager idle.
        field.SetResourceAmount(1, 5);
        Do("wait 1");
        // Read after a second, while the farm still has a worker, so the worker can be checked
        // once the farm is gone.
        Entity worker = field.Worker;
        Do("wait 20");

        Assert.False(farm.IsActive);
        Assert.Equal(35, Resources.ResourceFood);
        Assert.NotNull(SiteAt(0, 1));
        Assert.True(worker.IsVillagerIdle());
    }

    [Fact]
    public void J8_DepositsStopAtTheCapAndStorageBuildingsRaiseItUntilTheyAreGone()
    {
        StartGame();
        CharacterResourceComponent hands = Villager().Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent);
        // Loads are set by hand: 50 stone onto the 30 held gives 80, and a second 50 stops at the
        // cap of 100.
        hands.SetResourceType(ResourceType.Stone);
        hands.SetResourceAmount(50);
        hands.DepositResource();
        Assert.Equal(80, Resources.ResourceGold);

        hands.SetResourceAmount(50);
        hands.DepositResource();
        Do("wait 0.5");
        Assert.Equal(100, Resources.ResourceGold);
        Assert.Equal("100/100", TextOf(Hud + "ResourceHUD/GoldContainer/GoldValue"));

        // A mill raises the food cap from 100 to 200 and leaves wood at 100; selling it drops the
        // food cap back to 100.
        Entity mill = Build("Mill", "bldMill");
        Assert.Equal(200, Resources.ResourceFoodMax);
        Assert.Equal(100, Resources.ResourceWoodMax);
        Assert.EndsWith("/200", TextOf(Hud + "ResourceHUD/FoodContainer/FoodValue"));

        Tap(mill);
        Do("click Sell", "wait 2");
        Assert.Equal(100, Resources.ResourceFoodMax);
    }

    [Fact]
    public void J9_TrainingAWarriorSpawnsItPaysAndCountsThePopulation()
    {
        StartGame();
        // Three units against a cap of 5. A warrior costs 10 food and 5 wood and makes it 4/5.
        Assert.Equal("3/5", TextOf(Hud + "BaseHUD/PopulationContainer/PopulationValue"));
        Units();
        AssertCost(10, 5, 0, "click Warrior");
        Do("wait 1");

        Assert.Single(Friendly("charWarrior"));
        Assert.Equal("4/5", TextOf(Hud + "BaseHUD/PopulationContainer/PopulationValue"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void J9_ThePopulationCapStopsTrainingUntilAHouseRaisesIt()
    {
        StartGame();
        List<float> limitReached = Record(EventId.PopulationLimitReached);
        // Two warriors fill the cap at 5/5, so a third costs nothing and fires
        // PopulationLimitReached once. A house lifts the cap to 10.
        Units("Warrior", "Warrior");
        AssertCost(0, 0, 0, "click Warrior");

        Assert.Equal(2, Friendly("charWarrior").Count);
        Assert.Single(limitReached);

        Build("House", "bldHouse");
        Assert.Equal("5/10", TextOf(Hud + "BaseHUD/PopulationContainer/PopulationValue"));
        Units("Warrior");
        Assert.Equal(3, Friendly("charWarrior").Count);
    }

    [Fact]
    public void J9_LockedUnitsUnlockWithTheirBuildingAndLockAgainWhenItGoes()
    {
        StartGame();
        Assert.False(Unlocked("ShieldWarrior"));
        Assert.False(Unlocked("Mage"));
        Assert.False(Unlocked("Catapult"));

        // The barracks unlocks the shield warrior only, and selling it below locks that unit
        // again.
        Entity barracks = Build("Barracks", "bldBarracks");
        Assert.True(Unlocked("ShieldWarrior"));
        Assert.False(Unlocked("Mage"));
        Units("ShieldWarrior");
        Entity shieldWarrior = Assert.Single(Friendly("charShieldWarrior"));
        // The barracks adds 0.1 to every new unit's attack.
        float attack = shieldWarrior.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterRow.Attack;
        // Compared to 3 decimal places, since 0.1 is not exact in float arithmetic.
        Assert.Equal(attack + 0.1f, shieldWarrior.Get<WeaponComponent>(ComponentType.WeaponComponent).BaseAttackPower, 3);

        Tap(barracks);
        Do("click Sell", "wait 2");
        Assert.False(Unlocked("ShieldWarrior"));
    }

    [Fact]
    public void J10_ResearchAtAStatueCompletesAfterItsTimeAndItsBonusApplies()
    {
        StartGame();
        Entity statue = Build("Statue", "bldStatue");
        // The speed is read beforehand so that the +0.5 is checked on the same villager.
        MoveComponent move = Villager().Get<MoveComponent>(ComponentType.MoveComponent);
        float speed = move.Speed;
        Tap(statue);
        Do("click IncreaseSpeed");
        // Speed research costs 15 food and 10 wood and ends between 29.5 and 30.5 seconds. At 29.5
        // it is still running, with no research button; a second later it is done at level 1.
        AssertCost(15, 10, 0, "click ResearchButton");
        Do("wait 29.5");

        ResearchComponent research = statue.Get<ResearchComponent>(ComponentType.ResearchComponent);
        Assert.True(research.IsResearchInProgress);
        Assert.Null(GameObject.Find(Hud + "StatuePopup/ResearchSetGroup/ResearchButton"));

        Do("wait 1");
        Assert.Equal(1, research.ResearchLevel);
        Assert.Equal(0.5f, Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseUnitSpeed));
        Assert.Equal(speed + 0.5f, move.Speed, 3);
        Assert.Equal("Speed: level 1", TextOf(Hud + "StatuePopup/TitleText"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void J10_TheResourceCapResearchAddsToTheCapsThatStandingStorageBuildingsRaised()
    {
        StartGame();
        Build("Mill", "bldMill");
        Entity statue = Build("Statue", "bldStatue");
        Tap(statue);
        // Full stocks pay for it. After 31 seconds the caps are 250 food (the mill's 200 + 50) and
        // 150 wood (100 + 50), so 50 is added to each.
        Context.Me.EventManager.SendEvent(EventId.UIDebugFullResourcesClicked);
        Do("click ResourceCap", "click ResearchButton", "wait 31");

        Assert.Equal(250, Resources.ResourceFoodMax);
        Assert.Equal(150, Resources.ResourceWoodMax);
    }

    [Fact]
    public void J10_AResearchNeedsItsCostAndCanBeClaimedByOneStatueOnly()
    {
        StartGame();
        Entity statue = Build("Statue", "bldStatue");
        Tap(statue);
        Do("click ResourceCap");
        // The starting stock can't pay for it, so nothing is taken and the research does not
        // start.
        AssertCost(0, 0, 0, "click ResearchButton");
        Assert.False(statue.Get<ResearchComponent>(ComponentType.ResearchComponent).HasResearchStarted);

        Context.Me.EventManager.SendEvent(EventId.UIDebugFullResourcesClicked);
        Do("click StatuePopup/Exit", "wait 0.5");
        // With full stocks, a second statue must offer BuildingHP but not ResourceCap. Choosing
        // ResourceCap on the first statue, though unpaid, is enough to bar it here.
        Tap(Build("Statue", "bldStatue"));
        Assert.False(Interactable(Hud + "StatuePopup/ResearchSelection/ResourceCap"));
        Assert.True(Interactable(Hud + "StatuePopup/ResearchSelection/BuildingHP"));
    }

    [Fact]
    public void J18_DaysAndNightsFollowEachOtherAndTheDayCountAdvances()
    {
        // The recorders are set before StartGame so that the start itself is caught. Times are
        // compared to whole seconds: first night 20 after the start, the day 10 later, the second
        // night 10 after that, about 40 into the 45 waited.
        List<float> nights = Record(EventId.NightStarted);
        List<float> days = Record(EventId.DayStarted);
        List<float> starts = Record(EventId.GameStarted);
        StartGame();
        Do("wait 45");

        Assert.Equal(2, nights.Count);
        Assert.Single(days);
        Assert.Equal(20f, nights[0] - starts[0], 0);
        Assert.Equal(10f, days[0] - nights[0], 0);
        Assert.Equal(10f, nights[1] - days[0], 0);
        // One day has been counted by the end, shown as 1 of 5, with the bar in the night colour.
        Assert.Equal(1, Context.Me.GameplayManager.Days);
        Assert.Equal("Days: 1/5", TextOf(Hud + "BaseHUD/ShipProgressBarButton/ShipProgressText"));
        Assert.Equal(DebugEngine.Instance.nightProgressBarColor, GameObject.Find(Hud + "BaseHUD/ShipProgressBarButton/ShipProgressBar").GetComponent<Image>().color);
        Assert.Empty(Exceptions);
    }
}

// J11 pets, J12 items, J13 combat (melee, turrets, projectiles), J14 capture and hire; and the rules they rest on:
// damage and defence, death and rewards, capture, item stacks.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Most tests start a game, drive it with Do commands and direct component calls, and end by
/// checking that Exceptions is empty; several of the asserted figures are traced below.
/// </summary>
public class CombatTests : GameTest
{
    const string Items = Hud + "ItemsPopup/";

    /// <summary>
    /// Read through Context.Me on every use and never cached, so it gives the main player of
    /// whichever game is running at the call.
    /// </summary>
    static PlayerContext Main
    {
        get { return Context.Me.PlayerContextManager.GetMainPlayer(); }
    }

    static Entity Spawn(string typeId, float x, float z, TeamID team)
    {
        return Context.Me.SpawnManager.SpawnCharacter(typeId, new Vector3(x, 0f, z), team);
    }

    static ItemVO Item(string id)
    {
        return BaseVO.GetVO<ItemVO>(id);
    }

    // Takes every item out of the inventory (the starter items are partly random).
    static void EmptyInventory()
    {
        ItemCollectibleManager items = Main.ItemCollectibleManager;
        // ItemList is copied first because consuming the last unit of an id takes that id off the
        // list while the loop is still walking it.
        foreach (string id in items.ItemList.ToList())
        {
            // One call takes off one unit: the defence test sees the buff fall from 6 to 3 after a
            // single call. So this repeats until the id's stack is gone.
            while (items.ItemDictionary.ContainsKey(id))
            {
                items.ConsumeDiscardItem(Item(id), false);
            }
        }
    }

    // Every hit: (target, attacker, damage).
    static List<(Entity, Entity, float)> RecordHits()
    {
        var hits = new List<(Entity, Entity, float)>();
        // The list is returned at once and filled by the handler as events come in, so callers
        // read it only after Do has moved the game on.
        Observe(EventId.EntityDamaged, e =>
        {
            DamageReceivedEvent hit = (DamageReceivedEvent)e;
            if (hit.Damage > 0f)
            {
                hits.Add((hit.Entity, hit.Attacker, hit.Damage));
            }
        });
        return hits;
    }

    [Fact]
    public void PetSpawnsFollowsItsOwnerAndFadesOutAfterTheOwnerDies()
    {
        StartGame(hero: "ChoosePeasant");
        Entity owner = Hero;
        Entity pet = owner.Get<PetOwnerComponent>(ComponentType.PetOwnerComponent).PetEntity;
        Assert.Equal("charPetLynx", pet.TypeId);
        Assert.Equal(TeamID.Friendly, pet.TeamId);
        Assert.Same(owner, pet.Get<PetFollowerComponent>(ComponentType.PetFollowerComponent).PetOwnerEntity);

        // Following is checked by position: after the tap and 12 seconds, the hero must be within
        // 0.5 of (20, 0, 20) and the pet within 6 of the hero.
        Do("tap 20 20", "wait 12");
        Assert.True(Vector3.Distance(new Vector3(20f, 0f, 20f), owner.Position) < 0.5f);
        Assert.True(Vector3.Distance(owner.Position, pet.Position) < 6f);

        // The owner dies; the pet must still live 19 seconds later and be dead and inactive by 25,
        // so its fade-out ends between those times.
        Health(owner).TakeDamage(10000f, null);
        Do("wait 19");
        Assert.True(Health(pet).IsAlive);
        Do("wait 6");
        Assert.False(Health(pet).IsAlive);
        Assert.False(pet.IsActive);

        Entity newPet = Hero.Get<PetOwnerComponent>(ComponentType.PetOwnerComponent).PetEntity;
        Assert.True(EntityUtils.IsValidAndAlive(newPet));
        Assert.NotSame(pet, newPet);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AKilledPetComesBackAfterTenSeconds()
    {
        StartGame(hero: "ChoosePeasant");
        PetOwnerComponent owner = Hero.Get<PetOwnerComponent>(ComponentType.PetOwnerComponent);
        Entity pet = owner.PetEntity;

        // The pet slot must be invalid at once and still invalid after 9.9 seconds, then hold a
        // live friendly pet by 10.2, which brackets the ten-second respawn.
        Health(pet).TakeDamage(1000f, null);
        Assert.False(EntityUtils.IsValid(owner.PetEntity));
        Do("wait 9.9");
        Assert.False(EntityUtils.IsValid(owner.PetEntity));
        Do("wait 0.3");
        Assert.True(EntityUtils.IsValidAndAlive(owner.PetEntity));
        Assert.Equal(TeamID.Friendly, owner.PetEntity.TeamId);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ItemsPopupListsTheStarterItemsAndUseOrDropChangesThem()
    {
        StartGame();
        // hp is read back instead of taken as 150, because the random starter items, such as a
        // defence potion, can shrink the hit.
        Health(Hero).TakeDamage(100f, null);
        float hp = Health(Hero).CurHealth;

        Do("click Items");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("Health Potion", TextOf(Items + "Items/Slot1/Text"));
        Assert.Equal("2/5", TextOf(Items + "Items/Slot1/NumValue"));
        Assert.Equal("Food Basket", TextOf(Items + "Items/Slot2/Text"));
        // Counts the six slots with a non-empty name. Matching the number of held ids shows that
        // each id takes exactly one slot.
        int listed = Enumerable.Range(1, 6).Count(i => TextOf(Items + "Items/Slot" + i + "/Text") != "");
        Assert.Equal(Main.ItemCollectibleManager.ItemList.Count, listed);
        Assert.Equal(hp + "/250", TextOf(Items + "HeroDetailsContainer/HeroHealth"));

        Do("click Items/Slot1", "click UseItemButton");
        Assert.Equal(hp + 50f, Health(Hero).CurHealth);
        Assert.Equal("1/5", TextOf(Items + "Items/Slot1/NumValue"));
        Assert.Equal((hp + 50f) + "/250", TextOf(Items + "HeroDetailsContainer/HeroHealth"));

        int food = Resources.ResourceFood;
        Do("click Items/Slot2", "click UseItemButton");
        Assert.Equal(food + 20, Resources.ResourceFood);
        Assert.Equal("", TextOf(Items + "Items/Slot2/Text"));
        // Use and Drop, pressed after the basket is gone, must throw nothing; the unchanged health
        // checked below shows they used nothing.
        Do("click UseItemButton", "click DropItemButton");

        // Dropping the last potion removes the id without healing, so health stays at hp + 50.
        Do("click Items/Slot1", "click DropItemButton");
        Assert.Equal("", TextOf(Items + "Items/Slot1/Text"));
        Assert.DoesNotContain("itemHealthPotion", Main.ItemCollectibleManager.ItemList);
        Assert.Equal(hp + 50f, Health(Hero).CurHealth);

        Do("click ItemsPopup/Exit", "wait 1");
        Assert.False(IsShown(Hud + "ItemsPopup"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void MeleeAndTurretArrowsKillAnEnemyAndItsRewardIsPaid()
    {
        StartGame();
        // The inventory is emptied so that no random starter potion changes attack or defence,
        // which keeps the hit sizes exact.
        EmptyInventory();
        var hits = RecordHits();
        int stone = Resources.ResourceGold;
        Entity townCenter = Find(TeamID.Friendly, "bldTownCenter");

        // Within 10 seconds the hits must include the hero's 15 and a town-centre arrow of 5 on
        // the enemy, and the enemy's own 8 on the hero. Its death must add 1 to ResourceGold.
        Entity enemy = Spawn("charEnemy", 1.5f, 0f, TeamID.Enemy);
        Do("wait 10");

        Assert.Contains(hits, h => h.Item1 == enemy && h.Item2 == Hero && h.Item3 == 15f);
        Assert.Contains(hits, h => h.Item1 == enemy && h.Item2 == townCenter && h.Item3 == 5f);
        Assert.Contains(hits, h => h.Item1 == Hero && h.Item2 == enemy && h.Item3 == 8f);
        Assert.False(Health(enemy).IsAlive);
        Assert.Equal(stone + 1, Resources.ResourceGold);
        // The turret must face +x, the enemy's side: a dot product above 0.9 means within about 26
        // degrees.
        Vector3 aim = townCenter.Get<TurretComponent>(ComponentType.TurretComponent).TurretGO.transform.forward;
        Assert.True(Vector3.Dot(aim, Vector3.right) > 0.9f);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void HireTargetButtonHiresACreepForItsCostAndKillingACapturableCapturesIt()
    {
        StartGame();
        int stone = Resources.ResourceGold;

        Entity pirate = Spawn("charPirateCreep", 0f, 5f, TeamID.Hostile);
        Do("wait 3");
        Assert.True(IsShown(Hud + "BaseHUD/HireTargetButton"));
        Assert.Equal("Capture pirate", TextOf(Hud + "BaseHUD/HireTargetButton/Text"));

        // Hiring makes the pirate friendly, costs 5 ResourceGold and raises its maximum health by
        // a fifth: 90 × 1.2 = 108, compared to 3 decimal places.
        Do("click HireTargetButton");
        Assert.Equal(TeamID.Friendly, pirate.TeamId);
        Assert.Equal(stone - 5, Resources.ResourceGold);
        Assert.Equal(90f * 1.2f, Health(pirate).MaxHealth, 3);
        Assert.False(IsShown(Hud + "BaseHUD/HireTargetButton"));

        // After 10 seconds the barbarian must have been captured, not killed: it is friendly and
        // alive, with a maximum of 108 and above 90 current health, and ResourceGold is unchanged,
        // so capture by defeat costs nothing.
        Entity barbarian = Spawn("charBarbarianCreep", 0f, -1.5f, TeamID.Hostile2);
        Do("wait 10");
        Assert.Equal(TeamID.Friendly, barbarian.TeamId);
        Assert.True(Health(barbarian).IsAlive);
        Assert.Equal(90f * 1.2f, Health(barbarian).MaxHealth, 3);
        Assert.True(Health(barbarian).CurHealth > 90f);
        Assert.Contains(barbarian, Active(TeamID.Friendly));
        Assert.Equal(stone - 5, Resources.ResourceGold);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void DefenceTakesOffEachHitDownToOneAndHealsStopAtMaximum()
    {
        StartGame();
        HealthComponent health = Health(Hero);
        ItemCollectibleManager items = Main.ItemCollectibleManager;
        EmptyInventory();
        Assert.Equal(0f, health.DefenseBuff);

        // Two defence potions give 3 each, 6 in all. A hit of 8 then costs 8 − 6 = 2 (250 to 248),
        // and a hit of 3, below the defence, still costs the floor of 1 (248 to 247).
        items.CollectItem("itemContainer", Item("itemDefensePotion"));
        items.CollectItem("itemContainer", Item("itemDefensePotion"));
        Assert.Equal(6f, health.DefenseBuff);
        health.TakeDamage(8f, null);
        Assert.Equal(248f, health.CurHealth);
        health.TakeDamage(3f, null);
        Assert.Equal(247f, health.CurHealth);

        // One potion consumed leaves a buff of 3, so the next 8 costs 5 (247 to 242). The heal of
        // 100 then stops at the 250 maximum.
        items.ConsumeDiscardItem(Item("itemDefensePotion"), false);
        Assert.Equal(3f, health.DefenseBuff);
        health.TakeDamage(8f, null);
        Assert.Equal(242f, health.CurHealth);

        health.Heal(100f);
        Assert.Equal(250f, health.CurHealth);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ItemsGivenBeforeTheHeroSpawnsBuffItAndOtherSidesGetNoStarterItems()
    {
        // StartGame is skipped so that the handler is set between the menu clicks and the hero
        // choice, which puts the potions in the inventory before the chief spawns.
        Do("click Start", "click SinglePlayerButton", "click FixedDays", "wait 0.5");
        Observe(EventId.LevelLoaded, e =>
        {
            Main.ItemCollectibleManager.CollectItem("itemContainer", Item("itemAttackPotion"));
            Main.ItemCollectibleManager.CollectItem("itemContainer", Item("itemDefensePotion"));
        });
        Do("click ChooseChief", "wait 1");

        // The starter items may hold one more of each.
        Dictionary<string, CollectibleItem> held = Main.ItemCollectibleManager.ItemDictionary;
        WeaponComponent weapon = Hero.Get<WeaponComponent>(ComponentType.WeaponComponent);
        // Attack potions add 5 each and defence potions 3 each, checked against the held counts.
        // The chief's base attack is 15.
        Assert.Equal(5f * held["itemAttackPotion"].Num, weapon.AttackPowerBuff);
        Assert.Equal(15f + weapon.AttackPowerBuff, weapon.AttackPower);
        Assert.Equal(3f * held["itemDefensePotion"].Num, Health(Hero).DefenseBuff);
        Assert.Empty(Context.Me.PlayerContextManager.GetPlayer(TeamID.Enemy).ItemCollectibleManager.ItemList);

        Do("click Items");
        Assert.Equal(string.Format("{0:F1} [15.0 + {1:F1}]", weapon.AttackPower, weapon.AttackPowerBuff), TextOf(Items + "HeroDetailsContainer/HeroAttack"));
        Assert.Equal(Health(Hero).DefenseBuff.ToString(), TextOf(Items + "HeroDetailsContainer/HeroDefense"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void StacksStopAtMaxStackAndASeventhKindFindsTheInventoryFull()
    {
        StartGame();
        ItemCollectibleManager items = Main.ItemCollectibleManager;
        EmptyInventory();

        for (int i = 0; i < 6; i++)
        {
            items.CollectItem("itemContainer", Item("itemHealthPotion"));
        }
        Assert.Equal(5, items.ItemDictionary["itemHealthPotion"].Num);

        // These five bring the kinds held to six, the inventory's limit. The stone pickup after
        // them is refused, and after a short wait the HUD shows the full notice.
        string[] kinds = { "itemHealingPotion", "itemAttackPotion", "itemDefensePotion", "itemResourceFood", "itemResourceWood" };
        foreach (string id in kinds)
        {
            items.CollectItem("itemContainer", Item(id));
        }
        items.CollectItem("itemContainer", Item("itemResourceStone"));
        Do("wait 0.1");
        Assert.Equal(6, items.ItemList.Count);
        Assert.DoesNotContain("itemResourceStone", items.ItemList);
        Assert.Equal("Inventory full!", TextOf(Hud + "BaseHUD/NotificationText"));

        items.CollectItem("itemContainer", Item("itemHealthPotion"));
        Assert.Equal(5, items.ItemDictionary["itemHealthPotion"].Num);

        // Discarding the single healing potion frees its slot, so the stone now fits.
        items.ConsumeDiscardItem(Item("itemHealingPotion"), true);
        items.CollectItem("itemContainer", Item("itemResourceStone"));
        Assert.Contains("itemResourceStone", items.ItemList);
        Assert.DoesNotContain("itemHealingPotion", items.ItemList);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AChestTheHeroBreaksDropsAnItemTheHeroPicksUp()
    {
        StartGame();
        ItemCollectibleManager items = Main.ItemCollectibleManager;
        // Counts units across all stacks rather than ids, so a dropped item of a kind already held
        // still adds 1.
        int held = items.ItemList.Sum(id => items.ItemDictionary[id].Num);

        // Within 12 seconds the hero must break this enemy-team chest at 1.5 along x and pick up
        // exactly one unit.
        Entity chest = Context.Me.SpawnManager.SpawnBuilding("itemChest", new Vector3(1.5f, 0f, 0f), TeamID.Enemy);
        Do("wait 12");

        Assert.False(Health(chest).IsAlive);
        Assert.Equal(held + 1, items.ItemList.Sum(id => items.ItemDictionary[id].Num));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AnItemTakenBackFromThePoolIsTheItemItIsSpawnedFor()
    {
        StartGame();
        // This entity is deactivated and given 3 seconds; the next spawn, with another id, must
        // reuse it and set its item data and view name to that id.
        Entity first = Context.Me.SpawnManager.SpawnCollectibleItem("itemHealingPotion", new Vector3(30f, 0f, 30f), TeamID.Enemy);
        first.Deactivate();
        Do("wait 3");

        Entity second = Context.Me.SpawnManager.SpawnCollectibleItem("itemAttackPotion", new Vector3(30f, 0f, 30f), TeamID.Enemy);
        Assert.Same(first, second);
        Assert.Equal("itemAttackPotion", second.Get<ItemComponent>(ComponentType.ItemComponent).VO.Id);
        Assert.Equal("Item_AttackPotion", second.Get<ViewLiteComponent>(ComponentType.ViewLiteComponent).ViewGO.name);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AnEnemyDiesOnceAndPaysItsRewardAndACreepPaysOnlyWhenTheLocalSideKillsIt()
    {
        StartGame();
        int stone = Resources.ResourceGold;
        int deaths = 0;
        Observe(EventId.EntityDied, e => deaths++);

        Entity enemy = Spawn("charEnemy", 40f, 40f, TeamID.Enemy);
        // Two lethal hits and a KillEntity on the already dead enemy must still give one death
        // event and one reward of 1.
        Health(enemy).TakeDamage(1000f, Hero);
        Health(enemy).TakeDamage(1000f, Hero);
        Health(enemy).KillEntity(Hero, false);
        Assert.Equal(1, deaths);
        Assert.False(enemy.IsActive);
        Assert.Equal(stone + 1, Resources.ResourceGold);

        // The hero's kill of the captain is the second death; the captain stays Hostile, so it
        // isn't captured, and it pays 15 more, for stone + 16.
        Entity captain = Spawn("charPirateCaptain", -40f, 40f, TeamID.Hostile);
        Health(captain).TakeDamage(1000f, Hero);
        Assert.Equal(2, deaths);
        Assert.Equal(TeamID.Hostile, captain.TeamId);
        Assert.Equal(stone + 16, Resources.ResourceGold);

        // A creep killed by the enemy entity is a third death but pays nothing, since the killer
        // is not on the hero's side.
        Health(Spawn("charPirateCreep", -40f, 45f, TeamID.Hostile)).KillEntity(enemy, false);
        Assert.Equal(3, deaths);
        Assert.Equal(stone + 16, Resources.ResourceGold);

        Do("wait 4");
        Assert.DoesNotContain(enemy, Context.Me.TeamManager.GetTeam(TeamID.Enemy).EntityList);
        Assert.DoesNotContain(captain, Context.Me.TeamManager.GetTeam(TeamID.Hostile).EntityList);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void HireNeedsItsCostAndACapturedUnitIsNotCapturedAgain()
    {
        StartGame();
        // Spends the whole ResourceGold stock. The button still shows, but the hire can't be paid,
        // so the pirate stays hostile and uncaptured.
        Resources.TryConsumingCost(0, 0, Resources.ResourceGold, null);

        Entity pirate = Spawn("charPirateCreep", 0f, 5f, TeamID.Hostile);
        Do("wait 3");
        Assert.True(IsShown(Hud + "BaseHUD/HireTargetButton"));
        Do("click HireTargetButton");
        Assert.Equal(TeamID.Hostile, pirate.TeamId);
        Assert.False(pirate.Get<CapturableComponent>(ComponentType.CapturableComponent).IsCaptured);

        // A lethal hit by the hero captures the creep instead. A later lethal hit from an enemy
        // kills it outright, and it stays friendly rather than being captured back.
        Health(pirate).TakeDamage(1000f, Hero);
        Assert.Equal(TeamID.Friendly, pirate.TeamId);
        Assert.True(pirate.Get<CapturableComponent>(ComponentType.CapturableComponent).IsCaptured);

        Entity enemy = Spawn("charEnemy", 40f, 40f, TeamID.Enemy);
        Health(pirate).TakeDamage(1000f, enemy);
        Assert.Equal(TeamID.Friendly, pirate.TeamId);
        Assert.False(Health(pirate).IsAlive);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void SpecialAttackHealsThreeTimesAttackOnlyWhileItsCostIsAffordable()
    {
        StartGame();
        EmptyInventory();
        HealthComponent health = Health(Hero);
        // With an empty inventory the 100 lands in full, 250 to 150. The special attack heals 45,
        // three times the attack of 15, to reach 195, and costs 5 food.
        health.TakeDamage(100f, null);
        int food = Resources.ResourceFood;

        Do("click SpecialAttackButton");
        Assert.Equal(195f, health.CurHealth);
        Assert.Equal(food - 5, Resources.ResourceFood);

        health.TakeDamage(100f, null);
        // With all food spent, the second press heals nothing: 195 − 100 = 95.
        Resources.TryConsumingCost(Resources.ResourceFood, 0, 0, null);
        Do("click SpecialAttackButton");
        Assert.Equal(95f, health.CurHealth);
        Assert.Empty(Exceptions);
    }
}

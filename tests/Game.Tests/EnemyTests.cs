// J15 night waves and roaming bosses, J16 creeps and gang fights, J17 enemy towers in TowerRush, J27 the AI.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    /// <summary>
    /// Tag that marks the random roaming bosses; it filters the SpawnedRandomEnemyOnMap events and
    /// picks live bosses out of the enemy team.
    /// </summary>
    const string BossTag = "towerRushRandomBoss";

    // Counts the heals of one point each that the entity gets.
    Func<int> CountHeals(Entity entity)
    {
        // The observer closure and the returned reader share this local, so the count keeps rising
        // after the method returns, for as long as the observer stays registered.
        int heals = 0;
        Observe(EventId.EntityDamaged, e =>
        {
            // A heal arrives as an EntityDamaged event with a Damage of exactly -1; real damage
            // and heals of any other size are not counted.
            if (e.Entity == entity && ((DamageReceivedEvent)e).Damage == -1f)
            {
                heals++;
            }
        });
        // Returns a reader rather than the value, so a test can sample the running count at any
        // later point.
        return () => heals;
    }

    // Counts the wave enemies spawned in each night.
    List<int> CountWaves()
    {
        // Holds one counter per night; the list returned to the caller is the same live list the
        // observers keep filling.
        List<int> waves = new List<int>();
        // Each NightStarted opens a new counter at zero, so waves[i] holds the wave enemies of
        // night i + 1.
        Observe(EventId.NightStarted, e => waves.Add(0));
        Observe(EventId.EntityInitialized, e =>
        {
            // Wave enemies that start before the first night are dropped because no counter exists
            // yet; later ones go to the latest night.
            if (waves.Count > 0 && IsWaveEnemy(e.Entity))
            {
                waves[waves.Count - 1]++;
            }
        });
        return waves;
    }

    [Fact]
    public void NightWavesGrowEachNightAndBossesRoamTheMap()
    {
        StartGame("Infinite");
        Protect(IsTownCenter);
        List<int> waves = CountWaves();
        List<Vector3> bosses = new List<Vector3>();
        // A spawn without the boss tag is stored as Vector3.zero, whose magnitude of 0 then fails
        // the distance check below.
        Observe(EventId.SpawnedRandomEnemyOnMap, e => bosses.Add(EntityUtils.HasTag(e.Entity, BossTag) ? e.Entity.Position : Vector3.zero));

        Do("wait 114");

        // The wait covers exactly five night starts, and the wave grows by one enemy each night:
        // 1, 2, 3, 4, 5.
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, waves);
        Assert.NotEmpty(bosses);
        // Every tagged boss appears at least 29 units from the world origin.
        Assert.All(bosses, pos => Assert.True(pos.magnitude >= 29f));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void HardWavesGrowFasterUpToTheirCapToughenEachWaveAndKilledBossesFreeTheirPlaceUnderTheBossCap()
    {
        StartGame("Infinite", hard: true);
        Protect(IsTownCenter);
        List<int> waves = CountWaves();
        int bossesSpawned = 0;
        Observe(EventId.SpawnedRandomEnemyOnMap, e => bossesSpawned++);

        Do("wait 299");
        // Hard mode grows faster: the fifth night brings 6 enemies instead of 5. Only the first
        // five nights are compared because later nights sit at the cap checked next.
        Assert.Equal(new[] { 1, 2, 3, 4, 6 }, waves.Take(5));
        Assert.Equal(DebugEngine.Instance.maxEnemiesHard, Context.Me.EnemyWaveManager.WaveNumEnemies);
        // Both multipliers rise by 0.2 per night seen; for example, after 7 nights each reads 1.4,
        // compared to three decimals.
        Assert.Equal(0.2f * waves.Count, DebugEngine.Instance.enemyHealthIncrease, 3);
        Assert.Equal(0.2f * waves.Count, DebugEngine.Instance.enemyAttackIncrease, 3);

        Do("wait 100");
        List<Entity> bosses = Active(TeamID.Enemy).Where(e => EntityUtils.HasTag(e, BossTag)).ToList();
        // At least 30 bosses have spawned in all, while at most 30 are alive, so spawning goes on
        // under that live cap.
        Assert.True(bossesSpawned >= 30);
        Assert.InRange(bosses.Count, 1, 30);

        // A spawn count that rises after every live boss is killed shows that dead bosses free
        // their place under the cap.
        int before = bossesSpawned;
        foreach (Entity boss in bosses)
        {
            Health(boss).Die(false, false);
        }
        Do("wait 15");
        Assert.True(bossesSpawned > before);
    }

    static MobPointBehavior Point(string name)
    {
        // Looks up a mob point by GameObject name under Level/CreepRoot; First throws when no
        // point has that name.
        return GameObject.Find("Level/CreepRoot").GetComponentsInChildren<MobPointBehavior>().First(p => p.name == name);
    }

    [Fact]
    public void CreepCampsSpawnAndTheirLeadersGoToTheGangFight()
    {
        StartGame("Peaceful");
        List<string> spawned = new List<string>();
        List<Vector3> fightDestinations = new List<Vector3>();
        // Each spawn is stored as "type team position" so the checks below can match on a string
        // prefix.
        Observe(EventId.EntityInitialized, e => spawned.Add(e.Entity.TypeId + " " + e.Entity.TeamId + " " + e.Entity.Position));
        Observe(EventId.EntityManualDestinationSet, e =>
        {
            // Only the two gang leaders' manual destinations are collected.
            if (e.Entity.TypeId == "charPirateCaptain" || e.Entity.TypeId == "charBarbarianChief")
            {
                fightDestinations.Add(e.Entity.Get<MoveComponent>(ComponentType.MoveComponent).ManualDestination);
            }
        });

        Do("wait 44");

        MobPointBehavior[] points = GameObject.Find("Level/CreepRoot").GetComponentsInChildren<MobPointBehavior>();
        Assert.Equal(7, points.Length);
        foreach (MobPointBehavior point in points)
        {
            // In Peaceful a point outside the gangs spawns its creep at a random place of the level.
            string place = point.isPartOfAGang ? " " + point.transform.position : " ";
            // For a point outside the gangs, the prefix stops after the team, so a spawn at any
            // position matches.
            Assert.Contains(spawned, s => s.StartsWith(point.EntityTypeId + " " + point.TeamId + place));
        }
        Assert.Equal("charPirateCaptain", EntityUtils.GetTeamLeader(TeamID.Hostile).TypeId);
        Assert.Equal("charBarbarianChief", EntityUtils.GetTeamLeader(TeamID.Hostile2).TypeId);
        // Gang members are set to follow their team leader.
        Assert.Equal(StanceType.FollowTeamLeader, Point("Pirate1").Entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType);

        Do("wait 80");

        Vector3 fightPos = GameObject.Find("Level/CreepRoot/GangFightPosition").transform.position;
        // Contains requires at least one leader destination, because All alone passes on an empty
        // list. All then holds every destination within 3 units of the fight marker.
        Assert.Contains(fightDestinations, d => (d - fightPos).magnitude < 3f);
        Assert.All(fightDestinations, d => Assert.True((d - fightPos).magnitude < 3f));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void CreepsHealOnePointASecondAndADeadCreepRespawnsAfterItsRespawnTimeAtARandomPlaceOfTheLevel()
    {
        StartGame("Peaceful");
        Protect(IsTownCenter);
        Do("wait 44");
        MobPointBehavior point = Point("Creep");
        Entity creep = point.Entity;
        // Counting starts after the camp has spawned, so only heals that follow the damage below
        // are counted.
        Func<int> heals = CountHeals(creep);

        Health(creep).TakeDamage(30f, null);
        Do("wait 10");
        // At one point a second, 10 seconds give 9 or 10 heals, depending on where the tick falls.
        Assert.InRange(heals(), 9, 10);
        Do("wait 30");
        // 30 more seconds are enough to restore the 30 points of damage.
        Assert.Equal(Health(creep).MaxHealth, Health(creep).CurHealth);

        List<Vector3> spawns = new List<Vector3>();
        // Registered after the first spawn, so only the respawn is recorded.
        Observe(EventId.EntityInitialized, e =>
        {
            if (e.Entity.TypeId == point.EntityTypeId && e.Entity.TeamId == point.TeamId)
            {
                spawns.Add(e.Entity.Position);
            }
        });
        // The respawn time is drawn between 10 and 40 s.
        Health(creep).Die(false, false);
        Do("wait 9.5");
        // At 9.5 s the shortest respawn time of 10 s has not passed, so the point holds no entity.
        Assert.Null(point.Entity);

        // 9.5 + 31 = 40.5 s passes the longest respawn time of 40 s.
        Do("wait 31");
        Assert.True(EntityUtils.IsValid(point.Entity));
        Vector3 spawn = Assert.Single(spawns);
        Assert.NotEqual(point.transform.position, spawn);
        // The respawn lands at least 30 units from the friendly village base, not at the point
        // itself.
        Assert.True((spawn - Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(TeamID.Friendly)).magnitude >= 30f);
    }

    static List<Entity> Towers()
    {
        // Enemy towers are recognised by type id alone.
        return Active(TeamID.Enemy).Where(e => e.TypeId == "bldArcherTowerKnightSpawner").ToList();
    }

    [Fact]
    public void DestroyingEveryEnemyTowerWinsTowerRush()
    {
        StartGame("TowerRush");
        bool? won = null;
        Observe(EventId.GameOver, e => won = e.BoolValue);
        // TowerRush starts with five enemy towers and a goal of 0/10 destroyed.
        Assert.Equal(5, Towers().Count);
        Assert.Equal("0/10", TextOf(Hud + "BaseHUD/GoalContainer/GoalText"));

        // Each round kills every current tower and waits 11 s. The loop stops once GameOver has
        // reported or ten rounds have run, because reaching 10 destroyed needs towers that come
        // after the first five.
        for (int i = 0; i < 10 && won == null; i++)
        {
            foreach (Entity tower in Towers())
            {
                Health(tower).Die(false, false);
            }
            Do("wait 11");
        }

        // won is a bool?, so this also fails when GameOver never fired.
        Assert.True(won);
        Assert.Equal("10/10", TextOf(Hud + "BaseHUD/GoalContainer/GoalText"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TowersKeepComingOnTheirTimerAndEachDayUpToTheCapEachTougherThanTheLast()
    {
        // A spawn spot can be refused at random; a fixed seed keeps every spot of this run free.
        UnityEngine.Random.InitState(1);
        StartGame("TowerRush", hard: true);
        // Towers and the town center are protected, so no tower is lost and the counts below only
        // grow.
        Protect(e => IsTownCenter(e) || e.TypeId == "bldArcherTowerKnightSpawner");
        List<Entity> towers = new List<Entity>();
        int days = 0;
        Observe(EventId.DayStarted, e => days++);
        towers.AddRange(Towers());

        Do("wait 105");
        // Five starting towers, two from the timer and one per day started; for example, one day
        // in 105 s gives 8.
        Assert.Equal(5 + 1 + 1 + days, Towers().Count);

        Do("wait 220");
        // Except keeps the earlier towers first and appends new ones in the order Towers() returns
        // them, so the index follows arrival.
        towers.AddRange(Towers().Except(towers));
        Assert.Equal(DebugEngine.Instance.maxNumEnemyTowersTowerRushMode, towers.Count);
        for (int i = 0; i < towers.Count; i++)
        {
            // Tower i (counting from 0) has the base health plus 1.5 * (i + 1); for example, the
            // third tower has base + 4.5.
            Assert.Equal(BaseVO.GetVO<EntityVO>("bldArcherTowerKnightSpawner").Health + 1.5f * (i + 1), Health(towers[i]).MaxHealth);
        }
    }

    [Fact]
    public void EachNightTheFirstTowersSendOneEnemyPerWaveAndDamagedTowersHeal()
    {
        StartGame("TowerRush");
        List<int> nights = new List<int>();
        int sent = 0;
        Observe(EventId.EntityInitialized, e =>
        {
            if (IsWaveEnemy(e.Entity))
            {
                sent++;
            }
        });
        // Each night start stores the wave enemies counted since the previous reset, then resets
        // the counter.
        Observe(EventId.NightStarted, e => { nights.Add(sent); sent = 0; });
        Protect(e => e.TypeId == "bldArcherTowerKnightSpawner");
        Entity tower = Towers()[0];
        Func<int> heals = CountHeals(tower);
        Health(tower).TakeDamage(50f, null);

        Do("wait 20");
        // The 50 points of damage give ten one-point heals within 20 s.
        Assert.Equal(10, heals());

        Do("wait 50");
        // The first towers send one, two and then three enemies on successive nights.
        Assert.Equal(new[] { 1, 2, 3 }, nights);
    }

    static int Count(TeamID team, string typeId)
    {
        // Counts active entities of one team with an exact type id.
        return Active(team).Count(e => e.TypeId == typeId);
    }

    [Fact]
    public void TheAIVillageBuildsAndTrainsByItsBehaviourTree()
    {
        StartGame("VillageVsVillage");
        ResourceManager resources = Context.Me.PlayerContextManager.GetPlayer(TeamID.Enemy).ResourceManager;
        // One second is enough for the AI's opening builds and training.
        Do("wait 1");

        Assert.Equal(5, Count(TeamID.Enemy, "charVillager"));
        Assert.Equal(2, Count(TeamID.Enemy, "bldFarm"));
        Assert.Equal(1, Count(TeamID.Enemy, "bldHouse"));
        Assert.Equal(1, Count(TeamID.Enemy, "bldTree"));
        // Paid from the 30 of each it started with: three villagers, a farm and a house.
        Assert.Equal(new[] { 0, 5, 30 }, new[] { resources.ResourceFood, resources.ResourceWood, resources.ResourceGold });
        Vector3 enemyBase = Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(TeamID.Enemy);
        // Every enemy building stands within 20 units of the enemy village base.
        Assert.All(Active(TeamID.Enemy).Where(EntityUtils.IsBuilding), b => Assert.True((b.Position - enemyBase).magnitude < 20f));

        Do("wait 60");

        // Within another minute the tree drives the AI to a second tree and a gold mine.
        Assert.Equal(2, Count(TeamID.Enemy, "bldTree"));
        Assert.Equal(1, Count(TeamID.Enemy, "bldGoldMine"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void InAdventureTheAITrainsSoldiersThatFollowItsHero()
    {
        StartGame("Adventure");
        Do("wait 29");

        Entity hero = EntityUtils.GetTeamLeader(TeamID.Enemy);
        List<Entity> soldiers = Active(TeamID.Enemy).Where(e => e.TypeId == "charWarrior" || e.TypeId == "charArcherWoman").ToList();
        Assert.Equal(1, Count(TeamID.Enemy, "bldBarracks"));
        Assert.NotEmpty(soldiers);
        // Every trained soldier follows the team leader and stays within 15 units of the hero.
        Assert.All(soldiers, s => Assert.Equal(StanceType.FollowTeamLeader, s.Get<StanceComponent>(ComponentType.StanceComponent).StanceType));
        Assert.All(soldiers, s => Assert.True((s.Position - hero.Position).magnitude < 15f));
    }
}

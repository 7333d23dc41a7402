/*
 * Runs the enemy tower objective: it places spawner buildings for TeamID.Enemy on a ring around
 * the map origin or at level spawn points. It heals them over time, spawns enemies from them in
 * waves, and counts destroyed ones toward a goal of maxEnemyTowersCached. GameStarted seeds up to
 * five towers for a new game, and DoUpdate adds one more whenever the spawn timer runs out and
 * heals every two seconds. EntityDied tracks kills, posts a destroyed/max goal event and tells the
 * game mode when all towers are down. Save and Load handle the counters and tower entities in one
 * fixed order.
 */
using System.Collections.Generic;
using UnityEngine;

public class TowerSpawner : ISaveable
{
    /// <summary>
    /// Seconds until the next tower; DoUpdate only counts down while it is positive, and each
    /// expiry re-arms it.
    /// </summary>
    private float timeBeforeNextTower;
    private int numSpawnPointsCreated;
    private int numSpawnPointsDestroyed;
    /// <summary>
    /// The list keeps spawn order for healing, waves and saving, while the hash set gives quick
    /// membership checks when an entity dies.
    /// </summary>
    private List<Entity> enemyTowerList;
    private HashSet<Entity> enemyTowerHashSet;

    private int waveNumber;

    private float healTimer;

    /// <summary>
    /// Bonus max health that grows by 1.5 with each tower spawned.
    /// </summary>
    private float extraHealth;

    private void RandomizeTowerSpawnTimer()
    {
        // Hard difficulty picks 60 to 90 seconds; otherwise 90 to 120.
        float baseTime = 60;
        timeBeforeNextTower = Context.Me.GameplayManager.IsDifficultyHard() ? UnityEngine.Random.Range(baseTime, baseTime+30) : UnityEngine.Random.Range(baseTime+30, baseTime+60);
    }

    public void Initialize()
    {
        enemyTowerList = new List<Entity>();
        enemyTowerHashSet = new HashSet<Entity>();
        numSpawnPointsCreated = 0;
        numSpawnPointsDestroyed = 0;
        timeBeforeNextTower = 10f;
        waveNumber = 0;
        healTimer = 2f;
        extraHealth = 0f;
    }

    public void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.EntityDied:
            {
                if (args.Entity != null)
                {
                    Entity entity = args.Entity;
                    if (entity.TeamId == TeamID.Enemy && EntityUtils.IsBuilding(entity))
                    {
                        if (enemyTowerHashSet.Contains(entity))
                        {
                            enemyTowerList.Remove(entity);
                            enemyTowerHashSet.Remove(entity);
                            numSpawnPointsDestroyed++;
                            SendGoalUpdatedEvent();

                            // When kills reach the goal the game mode is told; otherwise the next
                            // tower arrives in 10 seconds.
                            if (numSpawnPointsDestroyed >= maxEnemyTowersCached)
                            {
                                Context.Me.GameplayManager.GameModeObject.OnAllEnemyTowersDestroyed();
                            }
                            else
                            {
                                timeBeforeNextTower = 10f;
                            }
                        }
                    }
                }
            }
            break;
            case EventId.GameStarted:
            {
                // A saved game keeps the maximum read by Load, so it is recomputed only for new
                // games. Each SpawnTower call stops at the maximum or when no spot is found, so
                // fewer than five towers may appear.
                if (!Context.Me.GameplayManager.IsSavedGame)
                {
                    maxEnemyTowersCached = GetMaxEnemyTowers();

                    SpawnTower();
                    SpawnTower();
                    SpawnTower();
                    SpawnTower();
                    SpawnTower();
                }
                SendGoalUpdatedEvent();
            }
            break;
        }
    }

    private void SendGoalUpdatedEvent()
    {
        // Posts a text such as "3/5": towers destroyed over the maximum.
        Context.Me.EventManager.SendEvent(EventId.GoalStatusUpdated, string.Format("{0}/{1}", numSpawnPointsDestroyed, maxEnemyTowersCached));
    }

    /// <summary>
    /// Defaults to 10 until GameStarted or Load replaces it.
    /// </summary>
    private int maxEnemyTowersCached = 10;
    private int GetMaxEnemyTowers()
    {
        int maxEnemyTowers = DebugEngine.Instance.maxNumEnemyTowersTowerRushMode;
        if (!Context.Me.GameplayManager.IsDifficultyHard())
        {
            // Integer halving outside hard difficulty: 10 becomes 5, and 9 becomes 4.
            maxEnemyTowers /= 2;
        }
        return maxEnemyTowers;
    }

    public void DoUpdate(float dt)
    {
        if (timeBeforeNextTower > 0)
        {
            timeBeforeNextTower -= dt;
            if (timeBeforeNextTower <= 0)
            {
                RandomizeTowerSpawnTimer();
                SpawnTower();
            }
        }

        // Every 2 seconds, each valid tower below max health gains 1 health.
        if (healTimer > 0)
        {
            healTimer -= dt;
            if (healTimer <= 0)
            {
                HealTowers(dt);
                healTimer = 2f;
            }
        }
    }

    private void HealTowers(float dt)
    {
        const float towerHealAmount = 1f;
        for (int i = 0; i < enemyTowerList.Count; ++i)
        {
            Entity tower = enemyTowerList[i];

            if (EntityUtils.IsValid(tower))
            {
                HealthComponent healthComponent = tower.Get<HealthComponent>(ComponentType.HealthComponent);
                if (healthComponent.CurHealth < healthComponent.MaxHealth)
                {
                    healthComponent.Heal(towerHealAmount);
                }
            }
        }
    }

    public void SpawnNextTower()
    {
        SpawnTower();
    }

    public void SpawnEnemiesFromTowers()
    {
        waveNumber++;

        SpawnEnemies();
    }

    public void Destroy()
    {
        for (int i = 0; i < enemyTowerList.Count; ++i)
        {
            Entity entity = enemyTowerList[i];
            if (entity != null)
            {
                entity.Deactivate(true);
            }
        }
        enemyTowerList.Clear();
        enemyTowerHashSet.Clear();
    }

    private void SpawnTower()
    {
        // numSpawnPointsCreated counts towers ever placed, not live ones, so destroyed towers are
        // not replaced once the maximum is reached.
        if (numSpawnPointsCreated < maxEnemyTowersCached)
        {
            Vector3 pos;
            if (TryGetNextSpawnPos(out pos))
            {
                numSpawnPointsCreated++;
                Entity b = Context.Me.SpawnManager.SpawnBuilding("bldArcherTowerKnightSpawner", pos, TeamID.Enemy);
                AddTowerEntityToList(b);

                HealthComponent a = b.Get<HealthComponent>(ComponentType.HealthComponent);
                if (a != null)
                {
                    // extraHealth accumulates: the first tower gets max +1.5, the second +3 and
                    // the fifth +7.5. Each tower's health is then set in full to that raised
                    // value.
                    extraHealth += 1.5f;
                    a.SetAllHealth(a.MaxHealth + extraHealth);
                }
            }
        }
    }

    private void AddTowerEntityToList(Entity entity)
    {
        enemyTowerList.Add(entity);
        enemyTowerHashSet.Add(entity);
    }

    private void SpawnEnemies()
    {
        // Only the first waveNumber towers in spawn order emit one enemy each; for example, wave 2
        // uses at most two towers.
        for (int i = 0; i < enemyTowerList.Count && i < waveNumber; ++i)
        {
            Entity tower = enemyTowerList[i];

            if (EntityUtils.IsValid(tower))
            {
                // The chance of an advanced enemy is (1 + max(wave, towers destroyed)) / 30. Wave
                // 2 with 5 destroyed gives 6/30 = 0.2, and the chance reaches 1 at 29.
                int killThreshold = Mathf.Max(waveNumber, numSpawnPointsDestroyed);
                float percentChanceToSpawnAdvancedEnemy = (float)(1 + killThreshold) / 30f;
                bool shouldSpawnAdvancedEnemy = UnityEngine.Random.value < percentChanceToSpawnAdvancedEnemy;
                string enemyId = Context.Me.GameplayManager.GameModeObject.GetNextEnemyId(percentChanceToSpawnAdvancedEnemy, shouldSpawnAdvancedEnemy);
                Context.Me.SpawnManager.SpawnCharacter(enemyId, Utils.RandomizePosition(tower.Position, 1), TeamID.Enemy);
            }
        }
    }
    
    private bool TryGetNextSpawnPos(out Vector3 pos)
    {
        // Up to 20 random tries. The radius is an integer from 65 to 74 chosen once, and the angle
        // is a whole degree from 0 to 359 chosen on each try.
        int numChances = 20;
        bool foundSpot = false;
        float theta = Mathf.Deg2Rad * (UnityEngine.Random.Range(0, 360)); // random degree of circle spawnpoint will be located at
        int playerVillageDistanceThreshold = UnityEngine.Random.Range(65, 75);
        pos = GetPos(playerVillageDistanceThreshold, theta);

        Vector3 friendlyVillageBasePos = Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(Context.Me.PlayerContextManager.LocalPlayerTeamId);
        Vector3 enemyVillageBasePos = Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(TeamID.Enemy);

        while (numChances-- > 0 && !foundSpot)
        {
            foundSpot = true;

            theta = Mathf.Deg2Rad * (UnityEngine.Random.Range(0, 360));
            pos = GetPos(playerVillageDistanceThreshold, theta);

            // Rejects spots within about 28.3 units of the local player's village base (squared
            // 800), within 20 units of the enemy base (squared 400), or within 20 units of any
            // tracked tower.
            if ((friendlyVillageBasePos - pos).sqrMagnitude < 800)
            {
                foundSpot = false;
                continue;
            }

            if ((enemyVillageBasePos - pos).sqrMagnitude < 400)
            {
                foundSpot = false;
                continue;
            }

            // make sure there isn't any towers too close
            for (int i = 0; i < enemyTowerList.Count; ++i)
            {
                if ((enemyTowerList[i].Position - pos).sqrMagnitude < 400)
                {
                    foundSpot = false;
                    break;
                }
            }
        }

        // On failure, pos still holds the last rejected candidate, and SpawnTower ignores it.
        return foundSpot;
    }

    private Vector3 GetPos(int range, float theta)
    {
        Vector3 pos = Vector3.zero;

        bool foundSpot = false;
        // Level spawn points take over when the game mode asks for them; range and theta then
        // apply only if the level supplies none.
        if (Context.Me.GameplayManager.GameModeObject.ShouldGetSpawnPositionsFromLevel())
        {
            foundSpot = Context.Me.LevelManager.TryGetRandomSpawnPos(out pos);
        }
        if (!foundSpot)
        {
            pos = new Vector3(range * Mathf.Cos(theta), 0, range * Mathf.Sin(theta));
        }

        return pos;
    }

    /// <summary>
    /// Reads fields in exactly the order Save writes them, so a change to one must be mirrored in
    /// the other. Tower entities are rebuilt through SpawnBuilding.
    /// </summary>
    public void Load(ES2Reader reader)
    {
        numSpawnPointsCreated = reader.Read<int>();
        numSpawnPointsDestroyed = reader.Read<int>();
        waveNumber = reader.Read<int>();
        maxEnemyTowersCached = reader.Read<int>();
        healTimer = reader.Read<float>();
        enemyTowerHashSet = new HashSet<Entity>();
        enemyTowerList = new List<Entity>();
        int count = reader.Read<int>();
        for (int i = 0; i < count; ++i)
        {
            Entity entity = EntityUtils.LoadEntity(reader, Context.Me.SpawnManager.SpawnBuilding);
            AddTowerEntityToList(entity);
        }
        extraHealth = reader.Read<float>();
    }

    public void Save(ES2Writer writer)
    {
        writer.Write<int>(numSpawnPointsCreated);
        writer.Write<int>(numSpawnPointsDestroyed);
        writer.Write<int>(waveNumber);
        writer.Write<int>(maxEnemyTowersCached);
        writer.Write<float>(healTimer);
        writer.Write<int>(enemyTowerList.Count);
        for (int i = 0; i < enemyTowerList.Count; ++i)
        {
            EntityUtils.SaveEntity(writer, enemyTowerList[i]);
        }
        writer.Write<float>(extraHealth);
    }
}

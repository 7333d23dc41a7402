/*
 * Runs night-time enemy waves and random boss spawns on the map. NightStarted activates the
 * manager and queues a wave. DoUpdate then counts down to the wave start, broadcasting the whole
 * seconds left, and spawns one enemy every 0.5 to 1 seconds at the wave's single spawn position
 * until the wave's count is used up. A separate timer places tagged bosses in random map rooms, up
 * to a cap; the count drops again when a tagged boss dies. The per-wave enemy count grows by
 * difficulty values held on DebugEngine and is halved whenever a spawn point is destroyed; Save
 * and Load persist this state in a fixed order.
 */
using System.Collections.Generic;
using FlowCanvas.Nodes;
using UnityEngine;


public class EnemyWaveManager : ManagerBase, ISaveable
{
    /// <summary>
    /// Marks bosses from SpawnEnemyBossAtRandomPos so OnEvent can tell them apart from other enemy
    /// deaths and lower numBossesSpawned.
    /// </summary>
    private const string RANDOM_ENEMY_TAG = "towerRushRandomBoss";
    private const int MAX_ENEMIES_PER_WAVE = 7;
    /// <summary>
    /// Lower clamp for the wave start delay in QueueNextWave, and the delay NightStarted asks for.
    /// </summary>
    private const int MIN_SECONDS_UNTIL_NEXT_WAVE = 2;
    private const int MAX_SECONDS_UNTIL_NEXT_WAVE = 10;
    private const int SECONDS_TO_DECREASE_EVERY_WAVE = 1;
    /// <summary>
    /// Seconds between CreateNextEnemySpawnPoint calls in DoUpdate, which run day and night.
    /// </summary>
    private const int NUM_SECONDS_TILL_NEXT_SPAWN_POINT = 60;
    /// <summary>
    /// Once this many spawn points have been destroyed, SpawnPointDestroyed sends
    /// AllEnemySpawnPointsDestroyed and stops the manager.
    /// </summary>
    private const int NUM_SPAWN_POINTS = 4;

    /// <summary>
    /// Gates CanSpawnEnemy; it is true from NightStarted until day starts, the town center falls,
    /// all spawn points fall, or the current wave's count runs out.
    /// </summary>
    [SerializeField]
    private bool isWaveManagerActive = false;

    [SerializeField]
    private int secondsBeforeNextWaveStart = 0;
    /// <summary>
    /// Holds the whole seconds left before the wave that were last broadcast, despite its name, so
    /// the event fires only when that value changes.
    /// </summary>
    [SerializeField]
    private int secondsElapsed = 0;
    [SerializeField]
    private float waveTimer = 0;
    /// <summary>
    /// A float, so fractional per-wave increments add up across waves; QueueNextWave floors it to
    /// get the enemy count of the wave it starts.
    /// </summary>
    [SerializeField]
    private float lastWaveNumEnemies = 0;
    /// <summary>
    /// Spawn attempts left in the running wave; it counts down even when spawning is gated off.
    /// </summary>
    [SerializeField]
    private float currentWaveNumEnemies = 0;
    [SerializeField]
    private float secondsBeforeNextEnemySpawn = 0;
    [SerializeField]
    private bool isWaveActive = false;
    private Vector3 currentSpawnPos = Vector3.zero;

    //enemy spawn point
    [SerializeField]
    private int numSpawnPointsCreated = 0;
    [SerializeField]
    private int numSpawnPointsDestroyed = 0;
    [SerializeField]
    private float numSecondsBeforeNextSpawnPoint;

    private List<Entity> enemySpawnPoints;
    private int waveNumber = 0;
    /// <summary>
    /// Floor of the count the next queued wave will use.
    /// </summary>
    public int WaveNumEnemies
    {
        get
        {
            return Mathf.FloorToInt(lastWaveNumEnemies);
        }
    }

    //Boss
    private int numBossesSpawned = 0;
    private float timeBeforeNextRandomBossSpawn = 0;
    /// <summary>
    /// Cap on live tagged bosses checked in SpawnEnemyBossAtRandomPos.
    /// </summary>
    private int maxBosses = 30;

    public override void Initialize()
    {
        // The list must exist before Reset, which reads its Count.
        enemySpawnPoints = new List<Entity>();

        numBossesSpawned = 0;
        RandomizeEnemyBossSpawnTimer();
        Reset();
    }

    /// <summary>
    /// Hard difficulty gives a boss every 5 to 10 seconds; any other difficulty gives 15 to 25
    /// seconds.
    /// </summary>
    private void RandomizeEnemyBossSpawnTimer()
    {
        float baseTime = 5;
        if(Context.Me.GameplayManager.IsDifficultyHard() == true) {
            timeBeforeNextRandomBossSpawn = UnityEngine.Random.Range(baseTime, baseTime + 5);
            return;
        }else {
            timeBeforeNextRandomBossSpawn = UnityEngine.Random.Range(baseTime + 10, baseTime + 20);
        }
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.BuildingTownCenterDestroyed);
        ObserveEvent(EventId.BuildingEnemySpawnPointDestroyed);
        ObserveEvent(EventId.DayStarted);
        ObserveEvent(EventId.NightStarted);
        ObserveEvent(EventId.EntityDied);
    }

    /// <summary>
    /// NightStarted queues a wave that starts after the 2 second minimum. On EntityDied, the tag is
    /// removed right after the decrement, so a second death report for the same boss does not lower
    /// the count again.
    /// </summary>
    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                CreateNextEnemySpawnPoint();
                break;
            case EventId.DayStarted:
                isWaveManagerActive = false;
                break;
            case EventId.NightStarted:
                isWaveManagerActive = true;
                QueueNextWave(MIN_SECONDS_UNTIL_NEXT_WAVE);
                break;
            case EventId.BuildingTownCenterDestroyed:
                End();
                break;
            case EventId.BuildingEnemySpawnPointDestroyed:
                SpawnPointDestroyed(args.Entity);
                break;
            case EventId.EntityDied:
                if (args.Entity != null)
                {
                    Entity entity = args.Entity;
                    if (entity.TeamId == TeamID.Enemy && entity.IsCharacter() && entity.HasTag(RANDOM_ENEMY_TAG))
                    {
                        numBossesSpawned--;
                        entity.RemoveTag(RANDOM_ENEMY_TAG);
                    }
                }
                break;
            case EventId.AllEnemySpawnPointsDestroyed:
                break;
            case EventId.NextWaveSecondsChanged:
                break;
        }
    }

    /// <summary>
    /// Destroys spawn point objects immediately and starts a fresh list, then zeroes timers and
    /// counters and leaves the manager inactive.
    /// </summary>
    private void Reset()
    {
        waveNumber = 0;
        if (enemySpawnPoints.Count > 0)
        {
            for (int i = 0; i < enemySpawnPoints.Count; i++)
            {
                GameObject.DestroyImmediate(enemySpawnPoints[i].GO);
                enemySpawnPoints[i] = null;
            }
            enemySpawnPoints = new List<Entity>();
        }

        End();
        waveTimer = 0;
        ResetWaveEnemyCount();
        currentWaveNumEnemies = 0f;
        currentSpawnPos = Vector3.zero;
        secondsBeforeNextEnemySpawn = 0;
        isWaveActive = false;
        numSpawnPointsCreated = 0;
        numSpawnPointsDestroyed = 0;
        // Overrides the zero set by ResetWaveEnemyCount, so the first wave has one enemy; with an
        // increment of 0.5, waves then spawn 1, 1, 2, 2, 3 enemies up to the max.
        lastWaveNumEnemies = 1;
        numSecondsBeforeNextSpawnPoint = NUM_SECONDS_TILL_NEXT_SPAWN_POINT;
    }

    private void End()
    {
        isWaveManagerActive = false;
    }

    private void CreateNextEnemySpawnPoint()
    {
    }

    /// <summary>
    /// Each call halves the next wave's count (6 becomes 3) and adds one to the destroyed tally,
    /// including repeated calls for the same entity.
    /// </summary>
    private void SpawnPointDestroyed(Entity entity)
    {
        enemySpawnPoints.Remove(entity);
        ReduceWaveEnemyCount();
        numSpawnPointsDestroyed++;
        if (numSpawnPointsDestroyed >= NUM_SPAWN_POINTS)
        {
            Context.Me.EventManager.SendEvent(EventId.AllEnemySpawnPointsDestroyed);
            End();
        }
    }

    public bool CanSpawnEnemy()
    {
        return isWaveManagerActive == true;
    }

    public Vector3 GetSpawnPoint()
    {
        // A random angle anywhere on the full circle around the origin.
        float spawnTheta = UnityEngine.Random.Range(0f, Mathf.PI * 2f);
        // Unity's integer Range returns min when min equals max, so this is always 45.
        int range = UnityEngine.Random.Range(45, 45);

        return GetPos(range, spawnTheta);
    }
    /// <summary>
    /// Uses a level spawn position when the game mode asks for one and the level supplies it.
    /// Otherwise it returns a point on a circle of the given radius around the world origin at y =
    /// 0: radius 45 with theta 0 gives (45, 0, 0), and with theta π/2 gives (0, 0, 45).
    /// </summary>
    private Vector3 GetPos(int range, float theta)
    {
        Vector3 pos = Vector3.zero;
        bool spawnPosExists = false;

        if (Context.Me.GameplayManager.GameModeObject.ShouldGetSpawnPositionsFromLevel() == true) {
            spawnPosExists = Context.Me.LevelManager.TryGetRandomSpawnPos(out pos);
        }

        if (spawnPosExists == false) {
            pos = new Vector3(range * Mathf.Cos(theta), 0, range * Mathf.Sin(theta));
        }

        return pos;
    }

    /// <summary>
    /// Three independent parts run each frame: the spawn point timer, the boss timer, and the wave
    /// state machine, which either counts down to a wave or spawns from it.
    /// </summary>
    public override void DoUpdate(float dt)
    {
        numSecondsBeforeNextSpawnPoint -= dt;
        if (numSecondsBeforeNextSpawnPoint <= 0)
        {
            CreateNextEnemySpawnPoint();
            numSecondsBeforeNextSpawnPoint = NUM_SECONDS_TILL_NEXT_SPAWN_POINT;
        }

        // check if a boss can be spawned
        if (timeBeforeNextRandomBossSpawn > 0)
        {
            // The boss timer only runs while positive; it is re-randomized before spawning, so the
            // spawn can still cut it to 0.1 seconds for a retry.
            timeBeforeNextRandomBossSpawn -= dt;
            if (timeBeforeNextRandomBossSpawn <= 0)
            {
                RandomizeEnemyBossSpawnTimer();
                SpawnEnemyBossAtRandomPos();
            }
        }

        if (isWaveActive == true)
        {
            secondsBeforeNextEnemySpawn -= dt;
            if (secondsBeforeNextEnemySpawn <= 0)
            {
                // The next spawn delay is set before the gate checks, so a gated-off tick still
                // uses up one of the wave's enemies.
                secondsBeforeNextEnemySpawn = UnityEngine.Random.Range(.5f, 1f);
                if (CanSpawnEnemy() == true && DebugEngine.Instance.spawnEnemies && Context.Me.GameplayManager.GameModeObject.ShouldSpawnEnemiesAtNight() == true)
                {
                    ////enemy is chosen here
                    float chanceOfSpawningABoss = (1 + waveNumber) / 30f;
                    // The boss chance grows with waveNumber; wave 5 gives 6 / 30 = 0.2, and a boss
                    // is only possible after day 3.
                    bool spawnedBoss = UnityEngine.Random.value < chanceOfSpawningABoss && Context.Me.GameplayManager.Days > 3;  

                    string enemyVOId = Context.Me.GameplayManager.GameModeObject.GetNextEnemyId(chanceOfSpawningABoss, spawnedBoss);
                    Context.Me.SpawnManager.SpawnCharacter(enemyVOId, currentSpawnPos.RandomizePosition(1f), TeamID.Enemy);
                }

                // When the count runs out, the manager stays inactive until the next NightStarted.
                // The else branch can re-enable the wave after the delay, but each such pass
                // spawns nothing and ends here again.
                currentWaveNumEnemies--;
                if (currentWaveNumEnemies <= 0)
                {
                    isWaveManagerActive = false;
                    isWaveActive = false;
                    waveTimer = 0;
                    return;
                }
            }
        }
        else
        {
            waveTimer += dt;
            // Whole seconds left; with a 2 second delay, a waveTimer of 0.4 gives 2 and a
            // waveTimer of 1.2 gives 1.
            int tempSeconds = secondsBeforeNextWaveStart - (int)waveTimer;
            if (tempSeconds != secondsElapsed)
            {
                secondsElapsed = tempSeconds;
                Context.Me.EventManager.SendEvent(EventId.NextWaveSecondsChanged, secondsElapsed);
            }
            // A strict comparison, so the wave begins just after the full delay has passed.
            if (waveTimer > secondsBeforeNextWaveStart)
            {
                isWaveActive = true;
            }
        }
    }

    private void SpawnEnemyBossAtRandomPos()
    {
        // Does nothing when the game mode forbids map spawns or the boss cap is reached; the timer
        // has already been re-randomized, so another try follows later.
        if(Context.Me.GameplayManager.GameModeObject.ShouldSpawnEnemiesOnTheMap() == false || numBossesSpawned >= maxBosses) {
            return;
        }

        List<MapRoom> mapRooms = Context.Me.LevelManager.RandomMapRooms;
        if(mapRooms != null) {
            // The integer Range excludes its max, so the index stays within the list.
            MapRoom room = mapRooms[UnityEngine.Random.Range(0, mapRooms.Count)];

            ////pick a random tile from room
            ////convert tile value to world pos
            Coord tilePos = room.tiles[UnityEngine.Random.Range(0, room.tiles.Count)];
            Vector3 randomPos = Context.Me.LevelManager.MapGenerator.GetTilePos(tilePos.tileX, tilePos.tileY);

            //not too close to base
            if((randomPos - Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(Context.Me.PlayerContextManager.LocalPlayerTeamId)).magnitude < 30) {
                //retry
                timeBeforeNextRandomBossSpawn = 0.1f;
                // A tile within 30 units of the local team's base is rejected, and another
                // position is tried 0.1 seconds later.
                return;
            }

            // Bosses always take their id from this node with an argument of 1, not from the game
            // mode chooser that waves use.
            string enemyVOId = GetTowerRushEnemyIdNode.GetNextEnemyId(1);

            //spawn
            Entity entity = Context.Me.SpawnManager.SpawnCharacter(enemyVOId, randomPos.RandomizePosition(1f), TeamID.Enemy);
            // The tag and the count increment go together, so the EntityDied handler can undo
            // them.
            entity.AddTag(RANDOM_ENEMY_TAG);
            entity.Get<LifeSpanComponent>(ComponentType.LifeSpanComponent).Setup(0f);
            numBossesSpawned++;

            Context.Me.EventManager.SendEvent(EventId.SpawnedRandomEnemyOnMap, entity);
        }
    }

    /// <summary>
    /// Each call advances waveNumber, clamps the delay to 2 to 10 seconds and snapshots the floored
    /// count. It picks one spawn position for the whole wave, then raises difficulty and the count,
    /// so the increase only shows in the following wave.
    /// </summary>
    private void QueueNextWave(int seconds)
    {
        waveNumber++;
        secondsBeforeNextWaveStart = Mathf.Clamp(seconds, MIN_SECONDS_UNTIL_NEXT_WAVE, MAX_SECONDS_UNTIL_NEXT_WAVE);
        currentWaveNumEnemies = Mathf.Floor(lastWaveNumEnemies);
        currentSpawnPos = GetSpawnPoint();
        IncreaseEnemyHealthAndAttack();
        IncreaseWaveEnemyCount();
    }

    /// <summary>
    /// Adds to running totals kept on DebugEngine, which Save and Load persist. Hard difficulty
    /// uses the hard increments; this runs only when the game mode asks for it or the debug flag is
    /// set.
    /// </summary>
    public void IncreaseEnemyHealthAndAttack() {
        if (Context.Me.GameplayManager.GameModeObject.ShouldIncreaseDifficulty() == true || DebugEngine.Instance.incrementEnemyDifficultyInAllModes == true)
        {
            float healthUp = Context.Me.GameplayManager.IsDifficultyHard() == true ? DebugEngine.Instance.enemyHealthIncreaseInInfiniteModeHard : DebugEngine.Instance.enemyHealthIncreaseInInfiniteMode;
            DebugEngine.Instance.enemyHealthIncrease += healthUp;
            float attackUp = Context.Me.GameplayManager.IsDifficultyHard() == true ? DebugEngine.Instance.enemyAttackIncreaseInInfiniteModeHard : DebugEngine.Instance.enemyAttackIncreaseInInfiniteMode;
            DebugEngine.Instance.enemyAttackIncrease += attackUp;
        }
    }

    /// <summary>
    /// Adds the per-day increment for the current difficulty and caps the result at that
    /// difficulty's maximum.
    /// </summary>
    private void IncreaseWaveEnemyCount()
    {
        float enemyNum = Context.Me.GameplayManager.IsDifficultyHard() == true ? DebugEngine.Instance.enemyNumIncrementPerDayHard : DebugEngine.Instance.enemyNumIncrementPerDay; 
        lastWaveNumEnemies += enemyNum;
        
        int maxEnemiesCount = Context.Me.GameplayManager.IsDifficultyHard() == true ? DebugEngine.Instance.maxEnemiesHard : DebugEngine.Instance.maxEnemies;
        lastWaveNumEnemies = Mathf.Min(lastWaveNumEnemies, maxEnemiesCount); 
    }

    private void ResetWaveEnemyCount()
    {
        lastWaveNumEnemies = 0;
    }

    private void ReduceWaveEnemyCount()
    {
        lastWaveNumEnemies = lastWaveNumEnemies / 2f;
    }

    /// <summary>
    /// Must read the same types in exactly the order Save writes them. Fields not listed, such as
    /// waveNumber, the boss timer and the spawn point list, keep their current values.
    /// </summary>
    public void Load(ES2Reader reader)
    {
        DebugEngine.Instance.enemyHealthIncrease = reader.Read<float>();
        DebugEngine.Instance.enemyAttackIncrease = reader.Read<float>();
        isWaveManagerActive = reader.Read<bool>();
        secondsBeforeNextWaveStart = reader.Read<int>();
        secondsElapsed = reader.Read<int>();
        waveTimer = reader.Read<float>();
        lastWaveNumEnemies = reader.Read<float>();
        currentWaveNumEnemies = reader.Read<float>();
        currentSpawnPos = reader.Read<Vector3>();
        secondsBeforeNextEnemySpawn = reader.Read<float>();
        isWaveActive = reader.Read<bool>();
        numSpawnPointsCreated = reader.Read<int>();
        numSpawnPointsDestroyed = reader.Read<int>();
        numSecondsBeforeNextSpawnPoint = reader.Read<float>();
        numBossesSpawned = reader.Read<int>();
    }

    public void Save(ES2Writer writer)
    {
        writer.Write(DebugEngine.Instance.enemyHealthIncrease);
        writer.Write(DebugEngine.Instance.enemyAttackIncrease);
        writer.Write(isWaveManagerActive);
        writer.Write(secondsBeforeNextWaveStart);
        writer.Write(secondsElapsed);
        writer.Write(waveTimer);
        writer.Write(lastWaveNumEnemies);
        writer.Write(currentWaveNumEnemies);
        writer.Write(currentSpawnPos);
        writer.Write(secondsBeforeNextEnemySpawn);
        writer.Write(isWaveActive);
        writer.Write(numSpawnPointsCreated);
        writer.Write(numSpawnPointsDestroyed);
        writer.Write(numSecondsBeforeNextSpawnPoint);
        writer.Write(numBossesSpawned);
    }
}

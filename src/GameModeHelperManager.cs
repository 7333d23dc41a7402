/*
 * Runs the quick-survival side of a game through events and a per-frame update: it ticks enemy
 * towers, reports the score on a throttle, grants resources periodically and drives a loop of
 * enemy waves. The nested Wave counts down to its start, then raises
 * QuickSurvivalSpawnEnemyRequested at random intervals; this manager observes that event and
 * spawns the enemy itself. When a wave ends, the next is queued at once with a larger enemy count.
 * Score grows by each killed enemy's max health, and an event is sent only when the score has
 * changed. Initialize creates the spawner and the wave, so it must run before any update, event or
 * Load.
 */
using System;
using UnityEngine;

public class GameModeHelperManager : ManagerBase, ISaveable
{
    /// <summary>
    /// Replaced in Initialize by the DebugEngine setting; added to numEnemiesFloat once per queued
    /// wave.
    /// </summary>
    private float NUM_ENEMIES_INCREASE_EVERY_WAVE = 1.0f;
    private float SECONDS_TO_DECREASE_EVERY_WAVE = 0.0f;

    /// <summary>
    /// Countdown handed to the next queued wave: 6 s for the first, then a fresh random 15–24 s
    /// after each queue.
    /// </summary>
    private float timeBeforeStart;
    private int waveNumber;
    private float minTimeBetweenSpawns;
    private float maxTimeBetweenSpawns;
    private int numEnemies;
    /// <summary>
    /// Fractional running count, so increases below 1 add up across waves; with +0.4 from 1 the
    /// waves get 1.4→1, 1.8→2, 2.2→2, 2.6→3 enemies.
    /// </summary>
    private float numEnemiesFloat;
    /// <summary>
    /// False until the first QuickSurvivalDoUpdate, which queues wave 1.
    /// </summary>
    private bool hasStarted;
    private float numResourceIncreasePerSec;
    /// <summary>
    /// Resources earned but not yet granted; it grows by numResourceIncreasePerSec per second.
    /// </summary>
    private float resourceAccumulator;
    private float resourceSendTimer;
    private int score;
    /// <summary>
    /// Last value sent in a score event, used to skip repeats.
    /// </summary>
    private int lastScoreSent;
    private float scoreSendTimer;
    private TowerSpawner towerSpawner;
    private Wave currentWave;

    public override void Initialize()
    {
        towerSpawner = new TowerSpawner();
        towerSpawner.Initialize();
        currentWave = new Wave();

        scoreSendTimer = 0.0f;
        // -1 can never equal the starting score of 0, so the SendScore call at the end of
        // Initialize always announces 0.
        lastScoreSent = -1;
        timeBeforeStart = 6.0f;
        waveNumber = 0;
        minTimeBetweenSpawns = 0.1f;
        maxTimeBetweenSpawns = 0.5f;
        numEnemies = 1;
        numEnemiesFloat = numEnemies;
        hasStarted = false;
        score = 0;
        NUM_ENEMIES_INCREASE_EVERY_WAVE = DebugEngine.Instance.quickSurvivalNumEnemiesIncreasePerWave;
        numResourceIncreasePerSec = DebugEngine.Instance.quickSurvivalNumResourcesPerSec;
        resourceAccumulator = 0.0f;
        resourceSendTimer = 0.0f;

        SendScore();
    }

    private void SendScore()
    {
        // Skips the event when listeners already have this value.
        if (score != lastScoreSent)
        {
            Context.Me.EventManager.SendEvent(EventId.QuickSurvivalScoreUpdated, score);
            lastScoreSent = score;
        }
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.ResourceAccumulationDoUpdate);
        ObserveEvent(EventId.QuickSurvivalDoUpdate);
        ObserveEvent(EventId.QuickSurvivalSpawnEnemyRequested);
        ObserveEvent(EventId.QuickSurvivalGameOver);
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.DayStarted);
        ObserveEvent(EventId.NightStarted);
    }

    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        // Towers tick only in modes that spawn enemy towers, and the score throttle runs only in
        // modes that show a score.
        if (Context.Me.GameplayManager.GameModeObject.ShouldSpawnEnemyTowers())
        {
            towerSpawner.DoUpdate(dt);
        }

        if (Context.Me.GameplayManager.GameModeObject.ShouldShowScore())
        {
            RunScoreUpdateLogic(dt);
        }
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                if (Context.Me.GameplayManager.GameModeObject.ShouldSpawnEnemyTowers())
                {
                    towerSpawner.OnEvent(eventId, args);
                }
                break;
            case EventId.DayStarted:
                if (Context.Me.GameplayManager.GameModeObject.ShouldSpawnEnemyTowers())
                {
                    towerSpawner.SpawnNextTower();
                }
                break;
            case EventId.NightStarted:
                if (Context.Me.GameplayManager.GameModeObject.ShouldSpawnEnemyTowers())
                {
                    towerSpawner.SpawnEnemiesFromTowers();
                }
                break;
            case EventId.ResourceAccumulationDoUpdate:
                // The frame time for both update events comes from the event's FloatValue, not
                // from DoUpdate.
                RunResourceAccumulationLogic(args.FloatValue);
                break;
            case EventId.QuickSurvivalDoUpdate:
                RunQuickSurvialModeLogic(args.FloatValue);
                break;
            case EventId.QuickSurvivalSpawnEnemyRequested:
                SpawnEnemy();
                break;
            case EventId.EntityDied:
                // The spawner sees deaths only in tower modes, but score from enemy deaths is
                // added in every mode.
                if (Context.Me.GameplayManager.GameModeObject.ShouldSpawnEnemyTowers())
                {
                    towerSpawner.OnEvent(eventId, args);
                }

                // Add Score
                if (args.Entity != null && args.Entity.TeamId == TeamID.Enemy)
                {
                    IncreaseScore(args.Entity);
                }
                break;
            case EventId.QuickSurvivalGameOver:
                {
                    // Flushes any score still held back by the send throttle before it is compared
                    // with the high score.
                    SendScore();
                    if (score > DebugEngine.Instance.QuickSurvivalHighScore)
                    {
                        DebugEngine.Instance.QuickSurvivalHighScore = score;
                        ES2.Save(score, Utils.GetPrefTag("pref_high_score_quick_survival"));
                    }
                }
                break;
            // Not in the RegisterEvents list, and ignored here in any case.
            case EventId.QuickSurvivalScoreUpdated:
            default:
                break;
        }
    }

    private void IncreaseResource(ResourceType resourceType, int resourceAmount)
    {
        // Fills the ResourceEvent object from CookieManager with no source entity and the local
        // player's team, then sends it.
        var resourceEvent = Context.Me.CookieManager.ResourceEvent;
        resourceEvent.SetParams(null, resourceType, resourceAmount, Context.Me.PlayerContextManager.LocalPlayerTeamId);
        Context.Me.EventManager.SendEvent(EventId.ResourceReceivedFromEntity, resourceEvent);
    }

    private void IncreaseScore(Entity deadEnemy)
    {
        if (deadEnemy != null)
        {
            HealthComponent healthComponent = deadEnemy.Get<HealthComponent>(ComponentType.HealthComponent);

            if (healthComponent != null)
            {
                // Score gains the enemy's max health rounded to an int, e.g. 149.6 adds 150.
                score += Mathf.RoundToInt(healthComponent.MaxHealth);
            }
        }
    }

    /// <summary>
    /// Every 2 s grants the rounded accumulator as Food, Wood and Stone alike. The timer starts at
    /// 0, so the first call resets it to 2 and grants nothing. The accumulator is cleared only when
    /// something is granted, so amounts under 0.5 carry over. At 0.3/s, 0.6 builds up by the next
    /// grant and becomes 1 of each; the remainder after rounding is dropped by the reset.
    /// </summary>
    private void RunResourceAccumulationLogic(float dt)
    {
        if (resourceSendTimer >= 0.0f)
        {
            resourceSendTimer -= dt;

            if (resourceSendTimer <= 0.0f)
            {
                resourceSendTimer = 2.0f;

                int resourceAmount = Mathf.RoundToInt(resourceAccumulator);
                if (resourceAmount > 0)
                {
                    IncreaseResource(ResourceType.Food, resourceAmount);
                    IncreaseResource(ResourceType.Wood, resourceAmount);
                    IncreaseResource(ResourceType.Stone, resourceAmount);
                    resourceAccumulator = 0;
                }
            }
        }

        // Added after the check, so this call's dt counts toward the next grant.
        resourceAccumulator += numResourceIncreasePerSec * dt;
    }

    /// <summary>
    /// Sends the score at most every 0.5 s. The timer starts at 0, so the first call drops below 0
    /// and sends at once.
    /// </summary>
    private void RunScoreUpdateLogic(float dt)
    {
        if (scoreSendTimer >= 0.0f)
        {
            scoreSendTimer -= dt;

            if (scoreSendTimer < 0.0f)
            {
                scoreSendTimer = 0.5f;
                SendScore();
            }
        }
    }

    /// <summary>
    /// On the first call wave 1 is queued before updating. When the wave reports ended, the next is
    /// queued in the same call, so its countdown begins on the following update.
    /// </summary>
    private void RunQuickSurvialModeLogic(float dt)
    {
        if (currentWave == null)
        {
            Debug.LogErrorFormat("Current wave is null!");
            return;
        }

        if (!hasStarted)
        {
            QueueNextWave();
            hasStarted = true;
        }

        currentWave.DoUpdate(dt);

        if (currentWave.HasEnded)
        {
            QueueNextWave();
        }
    }

    private void QueueNextWave()
    {
        // Each wave, including the first, raises enemy health and attack through EnemyWaveManager.
        waveNumber++;

        numEnemiesFloat += NUM_ENEMIES_INCREASE_EVERY_WAVE;
        // Capped by the DebugEngine maximum before rounding. With an increase of 1 from the
        // starting value of 1, wave 1 has 2 enemies, wave 2 has 3, and so on up to the cap.
        numEnemiesFloat = Mathf.Min(numEnemiesFloat, DebugEngine.Instance.quickSurvivalMaxEnemiesPerWave);
        numEnemies = Mathf.RoundToInt(numEnemiesFloat);

        Context.Me.EnemyWaveManager.IncreaseEnemyHealthAndAttack();

        currentWave.Initialize(timeBeforeStart,
                                waveNumber,
                                minTimeBetweenSpawns,
                                maxTimeBetweenSpawns,
                                numEnemies);
       
        // Set after Initialize, so the value chosen here applies to the wave after this one.
        timeBeforeStart = UnityEngine.Random.Range(15.0f, 24.0f);
    }

    private void SpawnEnemy()
    {
        // The chance grows with the wave number: wave 4 gives 5/30 ≈ 0.17, and from wave 29 it
        // reaches 1. An extra charger is tried only after wave 3.
        float chanceForExtraCharger = (1 + waveNumber) / 30.0f;
        bool tryToSpawnExtraCharger = UnityEngine.Random.value < chanceForExtraCharger && waveNumber > 3;
        string enemyIDToSpawn = Context.Me.GameplayManager.GameModeObject.GetNextEnemyId(chanceForExtraCharger, tryToSpawnExtraCharger);
        
        Vector3 spawnPoint = Context.Me.EnemyWaveManager.GetSpawnPoint();
        // Spawns for the enemy team at the wave manager's spawn point, offset by up to 1 unit.
        Context.Me.SpawnManager.SpawnCharacter(enemyIDToSpawn, Utils.RandomizePosition(spawnPoint, 1.0f), TeamID.Enemy);
    }

    public override void Destroy()
    {
        base.Destroy();

        if (towerSpawner != null)
        {
            towerSpawner.Destroy();
        }
    }

    /// <summary>
    /// Reads fields in exactly the order Save writes them; reordering either side corrupts saves.
    /// resourceSendTimer, scoreSendTimer and lastScoreSent are not stored and keep their current
    /// values.
    /// </summary>
    public void Load(ES2Reader reader)
    {
        timeBeforeStart = reader.Read<float>();
        waveNumber = reader.Read<int>();
        minTimeBetweenSpawns = reader.Read<float>();
        maxTimeBetweenSpawns = reader.Read<float>();
        numEnemies = reader.Read<int>();
        numEnemiesFloat = reader.Read<float>();
        hasStarted = reader.Read<bool>();
        score = reader.Read<int>();
        numResourceIncreasePerSec = reader.Read<float>();
        resourceAccumulator = reader.Read<float>();

        // Wave.Load does not read the min and max spawn intervals, so Initialize restores them
        // first; Wave.Load then overwrites the countdown, state and counters.
        currentWave.Initialize(timeBeforeStart, waveNumber, minTimeBetweenSpawns, maxTimeBetweenSpawns, numEnemies);
        currentWave.Load(reader);

        towerSpawner.Load(reader);

        // Announces the loaded score if it differs from the last one sent.
        SendScore();
    }

    /// <summary>
    /// The field order here must match Load, with the wave and then the tower spawner written last.
    /// </summary>
    public void Save(ES2Writer writer)
    {
        writer.Write(timeBeforeStart);
        writer.Write(waveNumber);
        writer.Write(minTimeBetweenSpawns);
        writer.Write(maxTimeBetweenSpawns);
        writer.Write(numEnemies);
        writer.Write(numEnemiesFloat);
        writer.Write(hasStarted);
        writer.Write(score);
        writer.Write(numResourceIncreasePerSec);
        writer.Write(resourceAccumulator);

        currentWave.Save(writer);

        towerSpawner.Save(writer);
    }

    /// <summary>
    /// Stored as an int in saves, so reordering members changes how older saves load. None is the
    /// state before Initialize, and Wave.DoUpdate rejects None and Ended.
    /// </summary>
    private enum WaveState 
    {
        None,
        Initialized,
        Started,
        Ended,
    }

    private class Wave : ISaveable
    {
        public float TimeBeforeStart { get; private set; }

        public WaveState State { get; private set; }

        public int WaveNumber { get; private set; }

        public bool HasEnded { get { return State == WaveState.Ended; } }

        public int NumEnemies { get; private set; }

        /// <summary>
        /// Time left until the next spawn request.
        /// </summary>
        private float timeBetweenUnitSpawns;
        private float minTimeBetweenUnitSpawns;
        private float maxTimeBetweenUnitSpawns;
        private int numEnemiesSpawned;

        /// <summary>
        /// Puts the wave back in Initialized with no enemies spawned and a first random spawn
        /// delay.
        /// </summary>
        public void Initialize(float timeBeforeStart, int waveNumber, float minTimeBetweenSpawns, float maxTimeBetweenSpawns, int numEnemies)
        {
            TimeBeforeStart = timeBeforeStart;
            State = WaveState.Initialized;
            WaveNumber = waveNumber;
            minTimeBetweenUnitSpawns = minTimeBetweenSpawns;
            maxTimeBetweenUnitSpawns = maxTimeBetweenSpawns;
            RandomizeTimeBetweenUnitSpawns();
            NumEnemies = numEnemies;
            numEnemiesSpawned = 0;
        }

        /// <summary>
        /// A single call can move from Initialized to Started and then also subtract dt from the
        /// spawn timer. At most one spawn request is raised per call, however large dt is.
        /// </summary>
        public void DoUpdate(float dt)
        {
            if (HasEnded || State == WaveState.None)
            {
                Debug.LogErrorFormat("Quick Survival Mode wave not expected to be in state: {0}!", State);
                return;
            }

            if (State == WaveState.Initialized)
            {
                TimeBeforeStart -= dt;

                if (TimeBeforeStart <= 0.0f)
                {
                    State = WaveState.Started;
                    // Announces the wave number and its enemy count.
                    Context.Me.EventManager.SendEventIntFloat(EventId.QuickSurvivalWaveStarted, WaveNumber, NumEnemies);
                }
            }

            if (State == WaveState.Started)
            {
                timeBetweenUnitSpawns -= dt;

                if (timeBetweenUnitSpawns <= 0.0f)
                {
                    RandomizeTimeBetweenUnitSpawns();
                    // The enemy is spawned by whoever handles this event; the wave only counts
                    // requests.
                    Context.Me.EventManager.SendEvent(EventId.QuickSurvivalSpawnEnemyRequested);
                    numEnemiesSpawned++;
                }
            }

            // Checked in every state, so a wave with zero or fewer enemies ends on its first
            // update, before its countdown finishes.
            if (numEnemiesSpawned >= NumEnemies)
            {
                State = WaveState.Ended;
            }
        }

        private void RandomizeTimeBetweenUnitSpawns()
        {
            timeBetweenUnitSpawns = UnityEngine.Random.Range(minTimeBetweenUnitSpawns, maxTimeBetweenUnitSpawns);
        }

        /// <summary>
        /// The min and max intervals are not stored; they come from the Initialize call that Load
        /// makes just before this.
        /// </summary>
        public void Load(ES2Reader reader)
        {
            TimeBeforeStart = reader.Read<float>();
            State = (WaveState)reader.Read<int>();
            WaveNumber = reader.Read<int>();
            timeBetweenUnitSpawns = reader.Read<float>();
            NumEnemies = reader.Read<int>();
            numEnemiesSpawned = reader.Read<int>();
        }

        public void Save(ES2Writer writer)
        {
            writer.Write(TimeBeforeStart);
            writer.Write((int)State);
            writer.Write(WaveNumber);
            writer.Write(timeBetweenUnitSpawns);
            writer.Write(NumEnemies);
            writer.Write(numEnemiesSpawned);
        }
    }
}

/*
 * Runs the neutral creep camps: when a level loads it collects every spawn point under the creep
 * root and the two gang roots, and then DoUpdate drives three timers. After a short start delay,
 * empty points count down a random respawn time and are refilled one per frame. Living creeps are
 * healed once a second. At random intervals each team's registered leader is sent towards the gang
 * fight position. EntityDied frees a point so it can respawn, and Save/Load store one record per
 * point in list order, so the point hierarchy must be the same when a game is saved and when it is
 * loaded.
 */
using System.Collections.Generic;
using UnityEngine;

public class CreepManager : ManagerBase, ISaveable
{
    /// <summary>
    /// Built from the level hierarchy, and its order is the save/load record order: direct children
    /// of the creep root first, then the pirate gang's children, then the barbarian gang's
    /// children.
    /// </summary>
    List<MobPointBehavior> mobPoints;
    /// <summary>
    /// Keyed by the int value of a TeamID; CheckRelationships fills it, and a later leader spawn
    /// for the same team replaces the earlier one.
    /// </summary>
    Dictionary<int, MobPointBehavior> teamLeaderDictionary;

    const string PIRATE_GANG = "PirateGang";
    const string BARBARIAN_GANG = "BarbarianGang";
    const string GANG_FIGHT_POS = "GangFightPosition";

    /// <summary>
    /// Found by name under the creep root; each is null if no child has that name, and GetMobPoints
    /// then skips it.
    /// </summary>
    GameObject pirateGangGO;
    GameObject barbarianGangGO;
    GameObject gangFightGO;
    float initialSpawnTimer;
    float teamFightTimer;
    float healTimer;
    bool areMobPointsInitialized;

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.GameOver);
        ObserveEvent(EventId.LevelLoaded);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        switch (eventid)
        {
            case EventId.LevelLoaded:
                InitializeMobPoints();
                SetGangPositions();
                break;
            case EventId.GameStarted:
                bool isLoading = Context.Me.GameplayManager.IsSavedGame;
                break;
            case EventId.EntityDied:
                if (args.Entity != null)
                {
                    ResetDeadCreepSite(args.Entity);
                }
                break;
        }
    }

    /// <summary>
    /// Only moves the gang roots when the game mode takes positions from the level; otherwise they
    /// stay where the scene placed them.
    /// </summary>
    private void SetGangPositions()
    {
        if (Context.Me.GameplayManager.GameModeObject.ShouldGetSpawnPositionsFromLevel())
        {
            if (pirateGangGO != null)
            {
                pirateGangGO.transform.position = Context.Me.GameplayManager.GameModeObject.GetPirateBasePos();
            }

            if (barbarianGangGO != null)
            {
                barbarianGangGO.transform.position = Context.Me.GameplayManager.GameModeObject.GetBarbarianBasePos();
            }
        }
    }

    public override void Initialize()
    {
        // Delay before the first spawn pass, counted in the same units as dt.
        initialSpawnTimer = 3;
        teamFightTimer = GetFightTime();
        healTimer = 1;
        areMobPointsInitialized = false;
    }

    /// <summary>
    /// Runs on every LevelLoaded, so both collections are cleared first and points from an earlier
    /// level are not kept.
    /// </summary>
    void InitializeMobPoints()
    {
        if (teamLeaderDictionary == null)
        {
            teamLeaderDictionary = new Dictionary<int, MobPointBehavior>();
        } else
        {
            teamLeaderDictionary.Clear();
        }

        if (mobPoints == null)
        {
            mobPoints = new List<MobPointBehavior>();
        } else
        {
            mobPoints.Clear();
        }

        GameObject level = Context.Me.LevelManager.CreepSpawnRoot;

        if(level != null)
        {
            pirateGangGO = Utils.FindGameObject(level, PIRATE_GANG);
            barbarianGangGO = Utils.FindGameObject(level, BARBARIAN_GANG);
            gangFightGO = Utils.FindGameObject(level, GANG_FIGHT_POS);
            GetMobPoints(level);
            GetMobPoints(pirateGangGO);
            GetMobPoints(barbarianGangGO);
            // Set only once a root exists; until then DoUpdate does nothing and no point is ever
            // spawned.
            areMobPointsInitialized = true;
        }
        else
        {
            Debug.LogWarningFormat("Couldn't find creep spawn root gameobject!");
        }
    }

    

    /// <summary>
    /// Only direct children are read, and only those with a MobPointBehavior count; each one starts
    /// empty with a fresh random respawn time.
    /// </summary>
    void GetMobPoints(GameObject rootGO)
    {
        if (rootGO == null)
        {
            return;
        }

        for (int i = 0; i < rootGO.transform.childCount; i++)
        {
            Transform child = rootGO.transform.GetChild(i);
            if (child != null)
            {
                MobPointBehavior mobPoint = child.GetComponent<MobPointBehavior>();
                if (mobPoint != null)
                {
                    mobPoints.Add(mobPoint);
                    mobPoint.Entity = null;
                    mobPoint.respawnTimer = GetRespawnTime(mobPoint);
                }
            }
        }
    }

    /// <summary>
    /// All timers stop while the game mode says not to spawn mobs, so time spent then counts
    /// towards neither respawns, fights nor heals.
    /// </summary>
    public override void DoUpdate(float dt)
    {
        if(!Context.Me.GameplayManager.GameModeObject.ShouldSpawnMob() || !areMobPointsInitialized)
        {
            return;
        }

        if (initialSpawnTimer > 0)
        {
            initialSpawnTimer -= dt;
        }

        if (teamFightTimer > 0)
        {
            teamFightTimer -= dt;
            if(teamFightTimer <= 0)
            {
                // The timer is rearmed before the fight starts, so fights keep repeating at new
                // random intervals.
                teamFightTimer = GetFightTime();
                StartTeamFight();
            }
        }

        if(initialSpawnTimer <= 0)
        {
            CheckEmptySitesAndSpawnMobs(dt);
        }

        // Heals happen once per second of accumulated dt rather than every frame, which is why
        // each point's amount is a per-second value.
        if(healTimer > 0)
        {
            healTimer -= dt;
            if(healTimer <= 0)
            {
                HealMobs(dt);
                healTimer = 1;
            }
        }
    }

    /// <summary>
    /// Does nothing when creep fights are turned off in DebugEngine, though the timer in DoUpdate
    /// keeps rearming.
    /// </summary>
    void StartTeamFight()
    {
        if(!DebugEngine.Instance.creepFightEnabled)
        {
            return;
        }

        // Falls back to the world origin when the level has no fight marker; the game mode
        // position then overrides both when it supplies spawn positions.
        Vector3 gangFightPos = (gangFightGO == null) ? Vector3.zero : gangFightGO.transform.position;

        if(Context.Me.GameplayManager.GameModeObject.ShouldGetSpawnPositionsFromLevel())
        {
            gangFightPos = Context.Me.GameplayManager.GameModeObject.GetGangFightPos();
        }


        foreach (MobPointBehavior leader in teamLeaderDictionary.Values)
        {
            // Leaders on the FriendlyNeutral team stay put; each other leader gets its own point,
            // made by Utils.RandomizePosition from the fight position and 2, so the leaders do not
            // all head to one spot.
            if (leader != null && leader.Entity != null && leader.Entity.TeamId != TeamID.FriendlyNeutral)
            {
                EntityUtils.SetManualDestination(leader.Entity, Utils.RandomizePosition(gangFightPos, 2));
            }
        }
    }

    /// <summary>
    /// dt is not used here: each creep that is still valid and below max health gets the point's
    /// amountToHealPerSec once per call.
    /// </summary>
    void HealMobs(float dt)
    {
        for (int i = 0; i < mobPoints.Count; i++)
        {
            MobPointBehavior mob = mobPoints[i];
            if(mob != null && mob.Entity != null)
            {
                if(mob.amountToHealPerSec > 0)
                {
                    Entity mobEntity = mob.Entity;
                    if(EntityUtils.IsValid(mobEntity))
                    {
                        HealthComponent health = mobEntity.Get<HealthComponent>(ComponentType.HealthComponent);
                        if(health.CurHealth < health.MaxHealth)
                        {
                            health.Heal(mob.amountToHealPerSec);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A multiplier of zero or less counts as 1. For example, with a min of 10, a max of 20 and a
    /// multiplier of 1.5, the result lies between 15 and 30.
    /// </summary>
    float GetRespawnTime(MobPointBehavior mob)
    {
        return Random.Range(DebugEngine.Instance.creepRespawnTimeMin, DebugEngine.Instance.creepRespawnTimeMax) * ((mob.respawnTimeMultiplier > 0) ? mob.respawnTimeMultiplier : 1);
    }

    float GetFightTime()
    {
        return Random.Range(DebugEngine.Instance.creepsFightTimeMin, DebugEngine.Instance.creepsFightTimeMax);
    }

    /// <summary>
    /// Matches by entity reference, and only the first point holding that entity is freed. Deaths
    /// of entities that belong to no point change nothing.
    /// </summary>
    void ResetDeadCreepSite(Entity entity)
    {
        for(int i = 0; i < mobPoints.Count; i++)
        {
            MobPointBehavior mob = mobPoints[i];
            if(mob.Entity == entity)
            {
                mob.Entity = null;
                mob.respawnTimer = GetRespawnTime(mob);
                break;
            }
        }
    }

    /// <summary>
    /// dt is handled by the caller's timing, so respawn timers only run once the initial spawn
    /// delay has passed.
    /// </summary>
    void CheckEmptySitesAndSpawnMobs(float dt)
    {
        //Check how long empty spots have been alive
        for (int i = 0; i < mobPoints.Count; i++)
        {
            MobPointBehavior mob = mobPoints[i];
            // Timers also count down on points that are occupied; ResetDeadCreepSite gives a point
            // a new timer when it is freed.
            if (mob.respawnTimer > 0.0f)
            {
                mob.respawnTimer -= dt;
            }
        }

        //Check if spot is empty and can be respawned
        for (int i = 0; i < mobPoints.Count; i++)
        {
            MobPointBehavior mob = mobPoints[i];
            if (mob.Entity == null)
            {
                if (mob.respawnTimer <= 0.0f)
                {
                    SpawnMob(mob);
                    // The break allows at most one spawn per frame, so many ready points fill over
                    // several frames.
                    break;
                }
            }
        }
    }

    void SpawnMob(MobPointBehavior mob)
    {
        Vector3 mobPos = mob.transform.position;

        if (Context.Me.GameplayManager.GameModeObject.ShouldGetSpawnPositionsFromLevel() && mob.isPartOfAGang == false)
        {
            if (!Context.Me.LevelManager.TryGetRandomSpawnPos(out mobPos))
            {
                mobPos = mob.transform.position;
            }
        }

        mob.Entity = mob.isBuilding ? Context.Me.SpawnManager.SpawnBuilding(mob.EntityTypeId, mobPos, 0.0f, false, mob.TeamId) : 
            Context.Me.SpawnManager.SpawnCharacter(mob.EntityTypeId, mobPos, mob.TeamId);
            
        // Must follow the assignment, because CheckRelationships reads mob.Entity to set the
        // follow stance.
        CheckRelationships(mob);
    }

    /// <summary>
    /// A leader registers itself for its team, while a follower is set to FollowTeamLeader if its
    /// entity has a stance component. A point that is neither changes nothing.
    /// </summary>
    void CheckRelationships(MobPointBehavior mob)
    {
        int teamId = (int) mob.TeamId;

        if(mob.isLeader)
        {
            if(teamLeaderDictionary.ContainsKey(teamId))
            {
                teamLeaderDictionary[teamId] = mob;
            } else
            {
                teamLeaderDictionary.Add(teamId, mob);
            }
        }
        else
        {
            if(mob.shouldFollowLeader)
            {
                Entity entity = mob.Entity;

                if(entity.Has<StanceComponent>(ComponentType.StanceComponent))
                {
                    StanceComponent stance = entity.Get<StanceComponent>(ComponentType.StanceComponent);
                    stance.SetStance(StanceType.FollowTeamLeader);
                }
            }
        }
    }

    /// <summary>
    /// Returns null when no leader is registered for the team, or when the leader's entity is valid
    /// but now belongs to another team.
    /// </summary>
    public Entity GetTeamLeader(TeamID teamId)
    {
        MobPointBehavior leader = null;
        if(teamLeaderDictionary.ContainsKey((int) teamId))
        {
            leader = teamLeaderDictionary[(int)teamId];
            if (leader != null && EntityUtils.IsValid(leader.Entity) && leader.Entity.TeamId != teamId)
            {
                leader = null;
            }
        }

        return (leader != null)? leader.Entity : null;
    }



    /// <summary>
    /// Field order is TypeId, team, current health, position, building flag, and Load reads them
    /// back in that exact order.
    /// </summary>
    void SaveEntity(ES2Writer writer, Entity entity)
    {
        writer.Write<string>(entity.TypeId);
        writer.Write<int>((int) entity.TeamId);
        writer.Write<float>(entity.Get<HealthComponent>(ComponentType.HealthComponent).CurHealth);
        writer.Write<Vector3>(entity.Position);
        writer.Write<bool>(EntityUtils.IsBuilding(entity));
    }

    //Loading
    public void Load(ES2Reader reader)
    {
        // The count written by Save. Reading stops at whichever is smaller, the stored count or
        // the current number of points, so Load needs InitializeMobPoints to have filled mobPoints
        // first.
        int size = reader.Read<int>();
        for(int i = 0; i < mobPoints.Count && i < size; i++)
        {
            MobPointBehavior mob = mobPoints[i];
            bool hasEntity = reader.Read<bool>();
            if(hasEntity)
            {
                string type = reader.Read<string>();
                TeamID teamId = (TeamID) reader.Read<int>();
                float health = reader.Read<float>();
                Vector3 pos = reader.Read<Vector3>();
                bool isBuilding = reader.Read<bool>();
                // The entity is created again from the saved type and team at its saved position,
                // and then its saved health is applied.
                Entity mobEntity = isBuilding ? Context.Me.SpawnManager.SpawnBuilding(type, pos, 0, false, teamId) : Context.Me.SpawnManager.SpawnCharacter(type, pos, teamId);
                mobEntity.Get<HealthComponent>(ComponentType.HealthComponent).SetCurHealth(health);
                mob.Entity = mobEntity;
                mob.isBuilding = isBuilding;
                // Read after the entity fields because Save writes the timer after SaveEntity.
                // Points saved without an entity keep the timer GetMobPoints gave them.
                mob.respawnTimer = reader.Read<float>();
                // Restores the leader registration and follower stance, which the saved data does
                // not hold.
                CheckRelationships(mob);
            }
        }
    }

    //Saving
    public void Save(ES2Writer writer)
    {
        writer.Write<int>(mobPoints.Count);
        for(int i = 0; i < mobPoints.Count; i++)
        {
            MobPointBehavior mob = mobPoints[i];
            // An entity that is no longer valid is saved as empty, so after loading that point
            // will respawn on its own timer.
            bool hasEntity = EntityUtils.IsValid(mob.Entity);
            writer.Write<bool>(hasEntity);
            if(hasEntity)
            {
                SaveEntity(writer, mob.Entity);
                writer.Write<float>(mob.respawnTimer);
            }
        }
    }
}

/*
 * Creates one EntityTeam per TeamID value when added to its container and records which teams
 * count as enemies of each. It then forwards update, late update and destroy calls to every team.
 * The dictionary gives lookup by id, while teamList fixes iteration to the order Enum.GetValues
 * returned. Unknown ids in either lookup log an error and fall back to the Neutral entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeamManager : ManagerBase
{
    private Dictionary<int, EntityTeam> teams;
    /// <summary>
    /// Ids in creation order, used by every per-frame loop and by Destroy.
    /// </summary>
    private List<int> teamList;
    /// <summary>
    /// Enemy lists per team id; each list holds the same EntityTeam objects stored in teams.
    /// </summary>
    private Dictionary<int, List<EntityTeam>> enemyTeams;

    public override void OnAddedToContainer(GameObject parentGO)
    {
        base.OnAddedToContainer(parentGO);

		teams = new Dictionary<int, EntityTeam>();
        teamList = new List<int>();
        enemyTeams = new Dictionary<int, List<EntityTeam>>();

        // Every id gets its team and an empty enemy list here, before any AddEnemyTeams call,
        // because AddEnemyTeams looks up both. An enum with two names for one value would make
        // Dictionary.Add throw.
        foreach (TeamID teamId in System.Enum.GetValues(typeof(TeamID)))
        {
            enemyTeams.Add((int)teamId, new List<EntityTeam>());

            AddTeam(teamId);
        }

        // Each call fills only the first team's list, so hostility is one-sided unless listed both
        // ways. FriendlyNeutral names no Friendly team, and Enemy and Enemy2 do not list each
        // other. The Hostile teams list every team except Neutral and themselves.
        AddEnemyTeams(TeamID.Friendly, (int)TeamID.Friendly2, (int)TeamID.Enemy, (int)TeamID.Enemy2, (int)TeamID.Hostile, (int)TeamID.Hostile2, (int)TeamID.HostileNatural);

        AddEnemyTeams(TeamID.Friendly2, (int)TeamID.Friendly, (int)TeamID.Enemy, (int)TeamID.Enemy2, (int)TeamID.Hostile, (int)TeamID.Hostile2, (int)TeamID.HostileNatural);

        AddEnemyTeams(TeamID.FriendlyNeutral, (int)TeamID.Enemy, (int)TeamID.Enemy2, (int)TeamID.Hostile, (int)TeamID.Hostile2, (int)TeamID.HostileNatural);

        AddEnemyTeams(TeamID.Enemy, (int)TeamID.Friendly, (int)TeamID.Friendly2, (int)TeamID.Hostile, (int)TeamID.Hostile2, (int)TeamID.HostileNatural, (int)TeamID.FriendlyNeutral);

        AddEnemyTeams(TeamID.Enemy2, (int)TeamID.Friendly, (int)TeamID.Friendly2, (int)TeamID.Hostile, (int)TeamID.Hostile2, (int)TeamID.HostileNatural, (int)TeamID.FriendlyNeutral);

        AddEnemyTeams(TeamID.Hostile, (int)TeamID.Friendly, (int)TeamID.Friendly2, (int)TeamID.Enemy, (int)TeamID.Enemy2, (int)TeamID.Hostile2, (int)TeamID.HostileNatural, (int)TeamID.FriendlyNeutral);

        AddEnemyTeams(TeamID.Hostile2, (int)TeamID.Friendly, (int)TeamID.Friendly2, (int)TeamID.Enemy, (int)TeamID.Enemy2, (int)TeamID.Hostile, (int)TeamID.HostileNatural, (int)TeamID.FriendlyNeutral);

        AddEnemyTeams(TeamID.HostileNatural, (int)TeamID.Friendly, (int)TeamID.Friendly2, (int)TeamID.Enemy, (int)TeamID.Enemy2, (int)TeamID.Hostile, (int)TeamID.Hostile2, (int)TeamID.FriendlyNeutral);

        // Neutral ends with an empty list, which is also what GetEnemyTeams returns for unknown
        // ids.
        AddEnemyTeams(TeamID.Neutral, new int[]{ });
    }

    /// <summary>
    /// Neutral, and any id without a case, gets 0; the value is only passed to the EntityTeam
    /// constructor.
    /// </summary>
    private float GetUpdateSkipTime(TeamID teamId)
    {
        float updateSkipTime = 0;

        switch (teamId)
        {
            case TeamID.Friendly:
            case TeamID.Friendly2:
                updateSkipTime = 0.04f;
            break;
            case TeamID.Neutral:
                updateSkipTime = 0f;
            break;
            case TeamID.Enemy:
            case TeamID.Enemy2:
                updateSkipTime = 0.05f;
            break;
            case TeamID.Hostile:
            case TeamID.Hostile2:
                updateSkipTime = 0.052f;
            break;
            case TeamID.FriendlyNeutral:
            case TeamID.HostileNatural:
                updateSkipTime = 0.052f;
            break;
        }

        return updateSkipTime;
    }

    private void AddTeam(TeamID teamId)
    {
        float updateSkipTime = GetUpdateSkipTime(teamId);
        EntityTeam newTeam = new EntityTeam(teamId, updateSkipTime);
        teamList.Add((int)teamId);
        teams.Add((int)teamId, newTeam);
    }

    public EntityTeam GetTeam(TeamID teamId)
    {
        if (teams.ContainsKey((int)teamId))
        {
            return teams[(int)teamId];
        }

        Debug.LogErrorFormat("GetTeam: Couldn't find team: {0}", teamId);
        // Relies on the Neutral entry that OnAddedToContainer always creates.
        return teams[(int)TeamID.Neutral];
    }

    private void AddEnemyTeams(TeamID teamId, params int[] teams)
    {
        List<EntityTeam> fteams = enemyTeams[(int)teamId];
        for (int i = 0; i < teams.Length; ++i)
        {
            fteams.Add(GetTeam((TeamID)teams[i]));
        }
    }

    /// <summary>
    /// Returns the stored list itself, so a caller's changes affect all later lookups.
    /// </summary>
    public List<EntityTeam> GetEnemyTeams(TeamID teamId)
    {
        if (enemyTeams.ContainsKey((int)teamId))
        {
            return enemyTeams[(int)teamId];
        }

        Debug.LogErrorFormat("GetEnemyTeams: Couldn't find team: {0}", teamId);
        return enemyTeams[(int)TeamID.Neutral];
    }

    public override void Destroy()
    {
        // Teams are destroyed before the base class tears down the manager.
        for (int i = 0; i < teamList.Count; ++i)
        {
            GetTeam((TeamID)teamList[i]).Destroy();
        }

        base.Destroy();
    }

    public override void DoUpdate(float dt)
    {
        for (int i = 0; i < teamList.Count; ++i)
        {
            GetTeam((TeamID)teamList[i]).Update(dt);
        }
    }


    public override void DoLateUpdate(float dt)
    {
        for (int i = 0; i < teamList.Count; ++i)
        {
            GetTeam((TeamID)teamList[i]).LateUpdate(dt);
        }
    }
}

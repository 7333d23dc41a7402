/*
 * Builds and drives the match's player sides, each a PlayerContext on its own child GameObject
 * under this manager. CreatePlayerContexts always adds the Friendly side, then either a human
 * Friendly2 side in multiplayer or an AI Enemy side, and then runs setup, event registration and
 * initialization. Every manager callback is forwarded to each side in creation order, and team
 * lookups go through a dictionary kept alongside the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerContextManager : ManagerBase, ISaveable
{
    /// <summary>
    /// The list keeps creation order for the broadcasts, and the dictionary keyed by the team's int
    /// value serves lookups; AddPlayerContext fills both together so they stay in step.
    /// </summary>
    private List<PlayerContext> playerContextList;
    private Dictionary<int, PlayerContext> playerContextDict;

    public TeamID LocalPlayerTeamId;
    public TeamID LocalPlayerEnemyTeamId;

    public string SelectedPlayerId;

#region ManagerBase overrides

    /// <summary>
    /// Both collections are created only here, so the other methods rely on this having run first.
    /// </summary>
    public override void OnAddedToContainer(GameObject parentGO)
    {
        base.OnAddedToContainer(parentGO);

        LocalPlayerTeamId = TeamID.Friendly;
        LocalPlayerEnemyTeamId = TeamID.Friendly2;

        SelectedPlayerId = null;

        playerContextList = new List<PlayerContext>();
        playerContextDict = new Dictionary<int, PlayerContext>();
    }

    public override void Initialize()
    {
        for (int i = 0; i < this.playerContextList.Count; i++)
        {
            this.playerContextList[i].Initialize();
        }
    }

    public override void RegisterEvents() {
        for(int i = 0; i < this.playerContextList.Count; i++) {
            this.playerContextList[i].RegisterEvents();
        }
    }

    /// <summary>
    /// Sides get each event in list order, so the Friendly side always handles it before the second
    /// side.
    /// </summary>
    public override void OnEvent(EventId eventId, GameEvent args) {
        for(int i = 0; i < this.playerContextList.Count; i++) {
            this.playerContextList[i].OnEvent(eventId, args);
        }
    }

    public override void DoUpdate(float dt) {
        for (int i = 0; i < this.playerContextList.Count; i++) {
            this.playerContextList[i].DoUpdate(dt);
        }
    }

    public override void DoFixedUpdate(float dt)
    {
        for (int i = 0; i < this.playerContextList.Count; i++)
        {
            this.playerContextList[i].DoFixedUpdate(dt);
        }
    }

    public override void DoLateUpdate(float dt)
    {
        for (int i = 0; i < this.playerContextList.Count; i++)
        {
            this.playerContextList[i].DoLateUpdate(dt);
        }
    }

    public override void DoAlwaysOnUpdate(float dt)
    {
        for (int i = 0; i < this.playerContextList.Count; i++)
        {
            this.playerContextList[i].DoAlwaysOnUpdate(dt);
        }
    }   

    public override void Destroy()
    {
        for (int i = 0; i < this.playerContextList.Count; i++)
        {
            this.playerContextList[i].Destroy();
        }

        base.Destroy();
    }
#endregion
    
#region Public Methods
    /// <summary>
    /// On a rebuild the existing sides are torn down and both collections emptied before the new
    /// sides are added.
    /// </summary>
    public void CreatePlayerContexts() {
        if(this.playerContextList != null) {
            Destroy();

            this.playerContextList.Clear();
            this.playerContextDict.Clear();
        }

        // For example, outside multiplayer this yields Friendly (human) and Enemy (AI).
        AddPlayerContext(TeamID.Friendly, false);

        if(Context.Me.GameplayManager.GameModeObject.IsMultiplayerMode()) {
            AddPlayerContext(TeamID.Friendly2, false);
        }
        else {
            AddPlayerContext(TeamID.Enemy, true);
        }

        // Setup
        SetupInternal();
        RegisterEvents();
        Initialize();
    }
#endregion
#region Private Methods
    /// <summary>
    /// Dictionary.Add throws on a team already present, so each team can have at most one side; the
    /// GameObject is named from the team, such as "Player-Friendly".
    /// </summary>
    private void AddPlayerContext(TeamID teamId, bool isAIPlayer = false) {
        GameObject playerGO = new GameObject(string.Format("Player-{0}", teamId));
        playerGO.transform.SetParent(gameObject.transform);
        PlayerContext playerContext = playerGO.AddComponent<PlayerContext>();
        playerContext.Create(teamId, playerGO, this, isAIPlayer);
        this.playerContextDict.Add((int)teamId, playerContext);
        this.playerContextList.Add(playerContext);
    }

    public bool HasTeam(TeamID teamId) {
        return this.playerContextDict.ContainsKey((int)teamId);
    }

    public bool IsMainPlayerTeam(TeamID teamId) {
        return teamId == this.LocalPlayerTeamId;
    }

    /// <summary>
    /// Returns null when no side exists for LocalPlayerTeamId, for instance before
    /// CreatePlayerContexts has run.
    /// </summary>
    public PlayerContext GetMainPlayer() {
        int teamId = (int)LocalPlayerTeamId;
        if(this.playerContextDict.ContainsKey(teamId))
            return this.playerContextDict[teamId];
        return null;
    }

    public PlayerContext GetPlayer(TeamID teamId) {
        if(this.playerContextDict.ContainsKey((int)teamId))
            return this.playerContextDict[(int)teamId];
        return null;
    }

#endregion

#region Save/Load

    public void Load(ES2Reader reader) {
    }

    public void Save(ES2Writer writer) {
    }

#endregion
}

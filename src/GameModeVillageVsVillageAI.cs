/*
 * Sets up a match between the local team's village and an AI-run enemy village. In a new game each
 * side gets its start buildings and two villagers at its base corner. The game is lost when the
 * local town center dies and won when the Enemy team's town center dies. A second enemy team,
 * Enemy2, counts as in play only while the flag set by SetMultipleEnemies is true, which is its
 * default.
 */
using UnityEngine;

public class GameModeVillageVsVillageAI : GameModeObject
{
    private bool hasMultipleEnemies = true;

    public GameModeVillageVsVillageAI() : base(GameMode.VillageVsVillageAI) { }    

    public override void HandleEntityDeath(Entity entity)
    {
        // The local check runs first; a death matching neither team's town center leaves the game
        // running.
        if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, Context.Me.PlayerContextManager.LocalPlayerTeamId))
        {
            EndGame(false);
        }
        else if (EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, TeamID.Enemy))
        {
            EndGame(true);
        }
    }

    public override void HandleNewGameStarted()
    {
        // initial village
        CreateVillage(Context.Me.PlayerContextManager.LocalPlayerTeamId, true);

        // enemy village
        CreateVillage(TeamID.Enemy, false);
    }

    private void CreateVillage(TeamID teamId, bool showSites)
    {
        Context.Me.PlayerContextManager.GetPlayer(teamId).BuildingManager.CreateGameStartBuildings();

        Vector3 villageBasePos = GetVillageBasePos(teamId);

        Context.Me.SpawnManager.SpawnCharacter("charVillager", villageBasePos, teamId);
        Context.Me.SpawnManager.SpawnCharacter("charVillager", villageBasePos, teamId);
    }

    public override bool HasMultipleVillages() => true;

    public override Vector3 GetVillageBasePos(TeamID teamId)
    {
        Vector3 pos = Vector3.zero;
        float bp = 45;
        // Bases sit 45 units out on each axis: Friendly (45,0,45), Enemy (-45,0,-45), Enemy2
        // (45,0,-45); any other team gets the origin.
        switch(teamId)
        {
            case TeamID.Friendly:
                pos = new Vector3(bp, 0, bp);
                break;
            case TeamID.Enemy:
                pos = new Vector3(-bp, 0, -bp);
                break;
            case TeamID.Enemy2:
                pos = new Vector3(bp, 0, -bp);
                break;
        }

        return pos;
    }

    public override Vector3 GetCameraInitialPosition() => GetVillageBasePos(Context.Me.PlayerContextManager.LocalPlayerTeamId);


    public override bool ShouldSpawnMob() => true;
    public override bool ShouldSpawnEnemiesAtNight() => false;
    /// <summary>
    /// The origin is the midpoint between the Friendly and Enemy bases.
    /// </summary>
    public override Vector3 GetGangFightPos() => Vector3.zero;
    public override Vector3 GetPirateBasePos() => new Vector3(0, 0, -60);
    public override Vector3 GetBarbarianBasePos() => new Vector3(0, 0, 60);

    public override bool ShouldGetSpawnPositionsFromLevel() => true;

    public override bool ShouldUseAIManager() => true;

    public override void SetMultipleEnemies(bool hasMultipleEnemies)
    {
        this.hasMultipleEnemies = hasMultipleEnemies;
    }
    /// <summary>
    /// For example, after SetMultipleEnemies(false) Enemy2 reports false while Enemy stays true.
    /// </summary>
    public override bool IsEnemyTeamInPlay(TeamID teamId) =>
        teamId == TeamID.Enemy || (hasMultipleEnemies && teamId == TeamID.Enemy2);
    public override bool ShouldSetDefaultStance(TeamID teamId) =>
        teamId == Context.Me.PlayerContextManager.LocalPlayerTeamId || teamId == TeamID.Enemy || teamId == TeamID.Enemy2; // note: neutrals will not be aggressive
    public override string GetAIBehaviourName() => "BehaviourTree_AIManager";
}

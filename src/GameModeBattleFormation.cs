/*
 * Runs a battle between character groups: three enemy characters are spawned at the start, and
 * each character death checks whether its team still has an active entity. When the enemy team or
 * the local team has none left, the game ends, as a win if that team was the enemy. Failed games
 * cannot be revived, and no enemies spawn at night.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameModeBattleFormation : GameModeObject {

    public GameModeBattleFormation()
        : base(GameMode.BattleFormation) {
    }

    public override void HandleEntityDeath(Entity entity) {
        if (EntityUtils.IsCharacter(entity)) {
            List<Entity> teamEntityList = null;
            if (entity.TeamId == TeamID.Enemy) {
                teamEntityList = Context.Me.TeamManager.GetTeam(TeamID.Enemy).EntityList;
            }
            else if (entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId) {
                teamEntityList = Context.Me.TeamManager.GetTeam(Context.Me.PlayerContextManager.LocalPlayerTeamId).EntityList;
            }

            if (teamEntityList == null) {
                return;
            }

            // The dead character's team loses once no entity in its list is active. Deaths on
            // other teams already returned above.
            bool hasActiveCharacters = false;
            for (int i = 0; i < teamEntityList.Count; ++i) {
                if (teamEntityList[i].IsActive) {
                    hasActiveCharacters = true;
                    break;
                }
            }

            if (!hasActiveCharacters) {
                EndGame(entity.TeamId == TeamID.Enemy);
            }
        }
    }

    public override bool CanReviveFailedGame() {
        return false;
    }

    public override bool ShouldSpawnEnemiesAtNight() {
        return false;
    }

    public override void HandleNewGameStarted() {
        // Three enemies are placed 2 units apart along a diagonal.
        Context.Me.SpawnManager.SpawnCharacter("charEnemyWithLargeVisionRange", new Vector3(-30, 0, -30), TeamID.Enemy);
        Context.Me.SpawnManager.SpawnCharacter("charEnemyWithLargeVisionRange", new Vector3(-32, 0, -32), TeamID.Enemy);
        Context.Me.SpawnManager.SpawnCharacter("charEnemyWithLargeVisionRange", new Vector3(-34, 0, -34), TeamID.Enemy);
    }
}

/*
 * Reads and writes a Photon player's team through the player's custom property "team", stored as a
 * byte; a player without that property counts as PunTeams.Team.none.
 */
using System.Collections;
using UnityEngine;

public static class TeamExtensions
{
    public static PunTeams.Team GetTeam(this PhotonPlayer player)
    {
        object teamId;
        if (player.CustomProperties.TryGetValue("team", out teamId))
        {
            return (PunTeams.Team)teamId;
        }
        
        return PunTeams.Team.none;
    }
    
    public static void SetTeam(this PhotonPlayer player, PunTeams.Team team)
    {
        // Nothing is sent while not connected and ready, or when the player is already on the
        // requested team.
        if (!PhotonNetwork.connectedAndReady)
        {
            Debug.LogWarning("JoinTeam was called in state: " + PhotonNetwork.connectionStateDetailed + ". Not connectedAndReady.");
            return;
        }

        PunTeams.Team currTeam = player.GetTeam();
        if (currTeam != team)
        {
            player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable() {{ "team", (byte)team } }, null, false);
        }
    }
}

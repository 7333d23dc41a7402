/*
 * Singleton MonoBehaviour that runs a two-player Photon session: connect, join the lobby, join a
 * random room or create one, and start when the room fills. The master client picks a random seed,
 * broadcasts it with MatchStart and starts itself, and both sides then preload the level. The
 * client starts the game as soon as its own load finishes and reports ClientLevelLoaded. The host
 * starts once both its own OnLevelLoaded and the client's report have arrived, in either order.
 * Team ids follow the master-client role, and Disconnect returns to offline mode.
 */
using System;
using UnityEngine;

public class MultiplayerManager : Photon.MonoBehaviour
{
    private string ROOM_NAME;
    /// <summary>
    /// Room size. A room that reaches its MaxPlayers starts the match.
    /// </summary>
    private const int maxPlayerCount = 2;

    /// <summary>
    /// Set in Awake, so the most recently woken instance wins.
    /// </summary>
    public static MultiplayerManager Instance { get; private set; }
    public int randomSeed = 0;
    /// <summary>
    /// These two flags let the host start only after both levels are loaded. StartServerMatch
    /// clears them.
    /// </summary>
    public bool clientLoadedLevel = false;
    public bool localLevelLoaded = false;

    private void Awake()
    {
        Instance = this;
        ROOM_NAME = "VV";
    }

    public void Start()
    {
        PhotonNetwork.OnEventCall += MultiplayerEventManager.OnEventHandler;
    }

    private void Update()
    {
    }

    public void Connect()
    {
        PhotonNetwork.offlineMode = false;
        // The string is the game version that Photon uses to keep players of different versions
        // apart.
        PhotonNetwork.ConnectUsingSettings("0.1");
    }

    public void Disconnect()
    {
        PhotonNetwork.Disconnect();
        PhotonNetwork.offlineMode = true;

        // Offline play uses the master-client assignment, Friendly against Friendly2.
        Context.Me.PlayerContextManager.LocalPlayerTeamId = TeamID.Friendly;
        Context.Me.PlayerContextManager.LocalPlayerEnemyTeamId = TeamID.Friendly2;

    }

    private void SetLocalTeam()
    {
        // The master client plays Friendly and the other player Friendly2, so both peers agree
        // without exchanging ids.
        Context.Me.PlayerContextManager.LocalPlayerTeamId = PhotonNetwork.isMasterClient ? TeamID.Friendly : TeamID.Friendly2;
        Context.Me.PlayerContextManager.LocalPlayerEnemyTeamId = PhotonNetwork.isMasterClient ? TeamID.Friendly2 : TeamID.Friendly;

        Debug.LogErrorFormat("Setting Local Team Id to {0}", Context.Me.PlayerContextManager.LocalPlayerTeamId);
        Debug.LogErrorFormat("Setting Local Enemy Team Id to {0}", Context.Me.PlayerContextManager.LocalPlayerEnemyTeamId);
    }

    private void StartServerMatch()
    {
        clientLoadedLevel = false;
        localLevelLoaded = false;
        if (PhotonNetwork.isMasterClient)
        {
            // The seed reaches the other player through a reliable MatchStart.
            randomSeed = UnityEngine.Random.Range(int.MinValue + 1, int.MaxValue - 1);
            Debug.LogErrorFormat("Server setting random seed: {0}", Instance.randomSeed);
            MultiplayerEventManager.SendNetworkEvent(NetworkEvents.MatchStart, randomSeed, true);
            // The host starts its own match directly, because the event only goes to others.
            ClientStartMatch();
        }
    }

    public void ClientStartMatch()
    {
        Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.SetPlayerId(Context.Me.PlayerContextManager.SelectedPlayerId);
        // OnLevelLoaded runs from the load's completion callback.
        Context.Me.LevelManager.PreLoadLevel(() => OnLevelLoaded());
    }

    public void OnClientLevelLoaded()
    {
        // Runs on the host when the client reports its level loaded. On a non-master it does
        // nothing.
        if (PhotonNetwork.isMasterClient)
        {
            clientLoadedLevel = true;
            if (localLevelLoaded == true)
            {
                StartGame();
            }
        }
    }

    private void StartGame()
    {
        // Closing and hiding the room keeps anyone else from joining once the game starts.
        HideMultiplayerRoom();
        Context.Me.EventManager.SendEvent(EventId.UIStartNewGameClicked);
    }

    private void OnLevelLoaded()
    {
        localLevelLoaded = true;
        if (PhotonNetwork.isMasterClient)
        {
            if (clientLoadedLevel == true)
            {
                StartGame();
            }
        }
        else
        {
            // The client starts without waiting for the host, then reports reliably that its level
            // is loaded.
            StartGame();
            MultiplayerEventManager.SendNetworkEvent(NetworkEvents.ClientLevelLoaded, null, true);
        }
    }

    public void EndServerMatch()
    {
        // Offline play also ends through here. The local side is ended directly, since the event
        // skips the sender and is not sent at all offline.
        if (PhotonNetwork.offlineMode || PhotonNetwork.isMasterClient)
        {
            MultiplayerEventManager.SendNetworkEvent(NetworkEvents.MatchEnd, null, true);
            ClientEndMatch();
        }
    }

    public void ClientEndMatch()
    {
    }

    public void HideMultiplayerRoom()
    {
        if (PhotonNetwork.inRoom && PhotonNetwork.room != null)
        {
            PhotonNetwork.room.IsOpen = false;
            PhotonNetwork.room.IsVisible = false;
        }
    }

    public bool IsOfflineOrLocalTeam(TeamID teamId)
    {
        return PhotonNetwork.offlineMode || teamId == Context.Me.PlayerContextManager.LocalPlayerTeamId;
    }

    public bool IsOfflineOrMultiplayerHost()
    {
        return PhotonNetwork.offlineMode || PhotonNetwork.isMasterClient;
    }

    public bool IsMultiplayerClient()
    {
        return !PhotonNetwork.offlineMode && !PhotonNetwork.isMasterClient;
    }

    #region Photon Messages

    public void OnJoinedRoom()
    {
        Debug.LogErrorFormat("On joined room");
        SetLocalTeam();
    }

    /// <summary>
    /// The room name is ROOM_NAME followed by a random number, which makes a clash with an existing
    /// room unlikely.
    /// </summary>
    public void OnPhotonRandomJoinFailed()
    {
        // #Critical: We failed to join a random room, maybe none exists or they are all full. No worries, we create a new room.
        PhotonNetwork.CreateRoom(string.Format("{0}{1}", ROOM_NAME, UnityEngine.Random.Range(int.MinValue + 1, int.MaxValue - 1)), new RoomOptions { MaxPlayers = maxPlayerCount, IsOpen = true, IsVisible = true }, TypedLobby.Default);
        Debug.LogFormat("Failed to join random room");
    }

    public void OnJoinedLobby()
    {
        Debug.LogFormat("On joined lobby");
        // Joining the lobby leads straight into a random room join. A failure falls through to
        // creating a room.
        PhotonNetwork.JoinRandomRoom();
    }

    public void OnPhotonPlayerConnected(PhotonPlayer newPlayer)
    {
        Debug.LogFormat("Player connected: {0}", newPlayer.ID);
        // Fires when another player enters, so the player already in the room is the one that
        // checks the count.
        CheckIfAllPlayersJoined();
    }

    public void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer)
    {
        Debug.LogFormat("Player disconnected: {0}", otherPlayer.ID);

        if (Context.Me != null)
        {
            // Context.Me may be null here, so it is checked first.
            Context.Me.EventManager.SendEvent(EventId.MultiplayerOpponentDisconnected);
        }
    }

    private void CheckIfAllPlayersJoined()
    {
        Debug.LogFormat("Checking if all players joined: player count: {0}, max count: {1}, room max players: {2}", PhotonNetwork.room.PlayerCount, maxPlayerCount, PhotonNetwork.room.MaxPlayers);

        // We can get room.MaxPlayers == 0 when playing through offline mode test scene
        if (PhotonNetwork.room.PlayerCount == PhotonNetwork.room.MaxPlayers || PhotonNetwork.room.MaxPlayers == 0)
        {
            // StartServerMatch does nothing on a non-master.
            StartServerMatch();
        }
    }

    public void OnMasterClientSwitched(PhotonPlayer newMasterClient)
    {
    }

    public void OnConnectedToPhoton()
    {
    }

    public void OnDisconnectedFromPhoton()
    {
    }

    public void OnLeftLobby()
    {
    }

    public void OnLeftRoom()
    {
    }

    public void OnCreatedRoom()
    {
    }

    public void OnPhotonJoinRoomFailed(object[] codeAndMsg)
    {
    }

    public void OnPhotonCreateRoomFailed(object[] codeAndMsg)
    {
    }

    public void OnConnectedToMaster()
    {
    }

    public void OnPhotonMaxCccuReached()
    {
    }

    #endregion

}

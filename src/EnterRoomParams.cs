/// <summary>
/// Plain data holder for a room join or create request; OnGameServer defaults to true.
/// </summary>
internal class EnterRoomParams
{
    public string RoomName;
    public RoomOptions RoomOptions;
    public TypedLobby Lobby;
    public ExitGames.Client.Photon.Hashtable PlayerProperties;
    public bool CreateIfNotExists;
    public bool RejoinOnly;
    public string[] ExpectedUsers;
    public bool OnGameServer = true;
}

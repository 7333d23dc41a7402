/// <summary>
/// The events two players' games send each other. A value is the Photon event code, sent as a
/// byte, so every member keeps its own value and stays below 200, the codes Photon leaves to games.
/// </summary>
public enum NetworkEvents : byte
{
    MatchStart,
    MatchEnd,
    SpawnCharacterFromParent,
    UpdateEntityProperties,
    ChangeMoveDestinationNotByEntity,
    ChangeManualMovementNotByEntity,
    ClientLevelLoaded,
    SpawnCharacter,
    SpawnBuilding,
    KillEntityNotByEntity,
    PerformTurnSentByServer,
}

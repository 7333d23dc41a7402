/*
 * Sends and receives the game's Photon custom events. SendNetworkEvent raises an event to the
 * other players in the room and sends nothing in offline mode. OnEventHandler is subscribed to
 * PhotonNetwork.OnEventCall by MultiplayerManager.Start. It unpacks each payload by fixed array
 * positions and forwards the values to MultiplayerManager, SpawnManager or
 * MultiplayerLogicManager. Each payload's index layout must match what its sender packs, such as
 * the update array built in NetworkCharacterComponent.
 */
using UnityEngine;
using Game.Scripts.Managers;

public static class MultiplayerEventManager
{
    /// <summary>
    /// One options object is shared by every send, and its fields are overwritten before each
    /// RaiseEvent.
    /// </summary>
    private static RaiseEventOptions eventOptions = new RaiseEventOptions();

    public static void SendNetworkEvent(NetworkEvents networkEvent, object data, bool reliable)
    {
        if (!PhotonNetwork.offlineMode)
        {
            // Reliable traffic goes on sequence channel 0 and unreliable traffic on channel 1, so
            // each keeps its own ordering.
            eventOptions.SequenceChannel = (byte)(reliable ? 0 : 1);
            // Others excludes the sender, so the sending side applies its own change separately,
            // as StartServerMatch does by calling ClientStartMatch.
            eventOptions.Receivers = ReceiverGroup.Others;
            PhotonNetwork.RaiseEvent((byte)networkEvent, data, reliable, eventOptions);
        }
        else
        {
            Debug.LogFormat("Offline Mode. NOT sending event: {0}, data: {1}, reliable: {2}", networkEvent, data, reliable);
        }
    }

    /// <summary>
    /// senderid is not read. Each case casts data to the types its sender packed, and a mismatch
    /// throws InvalidCastException.
    /// </summary>
    public static void OnEventHandler(byte eventCode, object data, int senderid)
    {
        switch (eventCode)
        {
            case (byte)NetworkEvents.MatchStart:
                // Stores the host's seed, then starts the match on this side.
                MultiplayerManager.Instance.randomSeed = (int)data;
                Debug.LogErrorFormat("Client received random seed: {0}", MultiplayerManager.Instance.randomSeed);
                MultiplayerManager.Instance.ClientStartMatch();
                break;
            case (byte)NetworkEvents.MatchEnd:
                MultiplayerManager.Instance.ClientEndMatch();
                break;
            case (byte)NetworkEvents.SpawnCharacterFromParent:
                object[] spawnData = (object[])data;

                // Layout: team id, uid, position, entity number, parent data.
                int senderTeamId = (int)spawnData[0];
                string uid = (string)(spawnData[1]);
                Vector3 position = (Vector3)spawnData[2];
                int projectileEntityNumber = (int)spawnData[3];
                object parentData = spawnData[4];

                Context.Me.SpawnManager.SpawnCharacter(uid, position, (TeamID)senderTeamId, projectileEntityNumber, parentData);
                break;
            case (byte)NetworkEvents.UpdateEntityProperties:
                // Layout: entity number, destination-changed flag, destination array or null,
                // target-changed flag, target array or null. The nested arrays are read only when
                // their flag is true, because their slots are null otherwise.
                object[] updateData = (object[])data;

                int entityNumber = (int)updateData[0];
                bool hasDestinationChanged = (bool)updateData[1];
                if (hasDestinationChanged)
                {
                    object[] destinationData = (object[])updateData[2];

                    // Layout: manual flag, position, version. The flag chooses which setter
                    // receives the version.
                    bool isManualDestinationSet = (bool)destinationData[0];
                    Vector3 destination = (Vector3)destinationData[1];
                    int destinationVersion = (int)destinationData[2];
                    if(isManualDestinationSet)
                    {
                        MultiplayerLogicManager.SetManualDestination(entityNumber, destination, destinationVersion);
                    }
                    else
                    {
                        MultiplayerLogicManager.SetDestination(entityNumber, destination, destinationVersion);
                    }
                }

                bool hasTargetChanged = (bool)updateData[3];
                if (hasTargetChanged)
                {
                    object[] targetData = (object[])updateData[4];

                    // Layout: target, manual target. -1 means none.
                    int targetEntityNumber = (int)targetData[0];
                    int manualTargetEntityNumber = (int)targetData[1];

                    MultiplayerLogicManager.SetTargets(entityNumber, targetEntityNumber, manualTargetEntityNumber);
                }

                break;
            case (byte)NetworkEvents.ChangeMoveDestinationNotByEntity:
                // Layout: entity number, position, version.
                object[] moveData = (object[])data;
                int entityNumber_chm = (int)moveData[0];
                Vector3 pos = (Vector3)moveData[1];
                int destinationVersion_chm = (int)moveData[2];

                MultiplayerLogicManager.SetDestination(entityNumber_chm, pos, destinationVersion_chm);
                break;

            case (byte)NetworkEvents.ChangeManualMovementNotByEntity:
                // Same layout as the destination change, but applied as a manual destination.
                object[] userMoveData = (object[])data;
                int entityNumber_cm = (int)userMoveData[0];
                Vector3 userClickPos = (Vector3)userMoveData[1];
                int manualDestinationVersion_chm = (int)userMoveData[2];

                MultiplayerLogicManager.SetManualDestination(entityNumber_cm, userClickPos, manualDestinationVersion_chm);
                break;

            case (byte)NetworkEvents.ClientLevelLoaded:
                MultiplayerManager.Instance.OnClientLevelLoaded();
                break;

            case (byte)NetworkEvents.SpawnCharacter:
                object[] spawnCharacterData = (object[])data;

                // Layout: team id, uid, position, entity number, parent entity number, parent
                // data.
                int teamId = (int)spawnCharacterData[0];
                string UID = (string)spawnCharacterData[1];
                Vector3 position_sc = (Vector3)spawnCharacterData[2];
                int entityNumber_sc = (int)spawnCharacterData[3];
                int parentEntityNumber_sc = (int)spawnCharacterData[4];
                object parentData_sc = spawnCharacterData[5];

                Context.Me.SpawnManager.ClientSpawnCharacter(UID, position_sc, (TeamID)teamId, entityNumber_sc, parentEntityNumber_sc, parentData_sc);
                break;

            case (byte)NetworkEvents.SpawnBuilding:
                object[] spawnBuildingData = (object[])data;

                // Layout: team id, uid, position, entity number, construction progress,
                // under-construction flag. The call below takes these in a different order.
                int teamId_sb = (int)spawnBuildingData[0];
                string UID_sb = (string)spawnBuildingData[1];
                Vector3 pos_sb = (Vector3)spawnBuildingData[2];
                int entityNumber_sb = (int)spawnBuildingData[3];
                float startingConstruction = (float)spawnBuildingData[4];
                bool isUnderConstruction = (bool)spawnBuildingData[5];

                Context.Me.SpawnManager.ClientSpawnBuilding(
                    UID_sb,
                    pos_sb,
                    startingConstruction,
                    isUnderConstruction,
                    (TeamID)teamId_sb,
                    entityNumber_sb);
                break;

            case (byte)NetworkEvents.KillEntityNotByEntity:
                // The payload here is a bare entity number rather than an array.
                int entityNumberToKill = (int)data;
                MultiplayerLogicManager.KillEntity(entityNumberToKill);
                break;

            case (byte)NetworkEvents.PerformTurnSentByServer:
                object[] performTurnData = (object[])data;

                if(performTurnData != null && performTurnData.Length > 0)
                {
                    Debug.LogErrorFormat("PerformTurn Event: Count: {0}", (int)performTurnData[0]);
                }
                // A null or empty payload is logged and ignored. Otherwise index 0 is the turn
                // number.
                if (performTurnData == null || performTurnData.Length == 0)
                {
                    Debug.LogErrorFormat("Couldn't do PerformTurn Event: parameters == null: {0}", performTurnData == null);
                    break;
                }

                int turn = (int)performTurnData[0];
                break;
        }

    }

}

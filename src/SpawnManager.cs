/*
 * Creates characters, buildings and items, and keeps entity numbers in step between peers. The
 * peer that owns a team picks a number, sends it in a network event, and then builds the entity
 * locally through the matching Client method, which registers it in EntityFactory.EntityDictionary
 * under that number. For spawns from other teams, a spawn type links the new entity to the player
 * or to its pet owner, and pet links whose owner is not yet known are retried every half second.
 * Buildings rise from below ground when spawned and sink back when deactivated, while characters
 * and items are cleaned up on a timer.
 */
using ExitGames.Client.Photon;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SpawnManager : ManagerBase 
{
    /// <summary>
    /// A pet spawn waiting for its owner entity to arrive, stored with the arguments that
    /// HandleSpawnType needs for a retry.
    /// </summary>
    private struct SpawnInfoObject
    {
        public Entity Entity;
        public int SpawnTypeNum;
        public object Cookie;
    }

    /// <summary>
    /// Depth below the target height that buildings rise from on spawn and sink back to on
    /// deactivation.
    /// </summary>
    private const float Y_OFFSET_BUILDING = 7f;
    /// <summary>
    /// Offset added to entity numbers made by non-host peers, keeping them apart from the host's
    /// numbers while the host stays below this value.
    /// </summary>
    private const int CLIENT_BUILDING_START_NUM = 100000;

    /// <summary>
    /// Static, so the count continues across manager instances; Destroy clears the entity
    /// dictionary but does not reset this counter.
    /// </summary>
    private static int GlobalEntityNumber = 0;

    private List<SpawnInfoObject> spawnInfoList = new List<SpawnInfoObject>(20);
    private float spawnInfoProcessTimer = 0;

	public override void RegisterEvents()
    {
        base.RegisterEvents();

        ObserveEvent(EventId.EntityAboutToDeactivate);
    }
    
	public override void Destroy() 
    {
        EntityFactory.EntityDictionary.Clear();

        spawnInfoList.Clear();
        spawnInfoProcessTimer = 0;

		base.Destroy();
	}

    public override void DoUpdate(float dt) 
    {
        base.DoUpdate(dt);

        if (spawnInfoList.Count > 0)
        {
            // The timer starts at zero, so a newly queued item is retried on the next update, and
            // after that at most every 0.5 seconds while the list is non-empty.
            spawnInfoProcessTimer -= dt;
            if (spawnInfoProcessTimer <= 0)
            {
                spawnInfoProcessTimer = 0.5f;
                ProcessSpawnInfoList();
            }
        }
    }

    public override void OnEvent (EventId eventId, GameEvent args)
    {
    }

    public void SpawnRequestedByClient(string uid, Vector3 pos, TeamID teamId, int spawnType, object cookie = null)
    {
        // only non-host clients
        if (!PhotonNetwork.offlineMode && !PhotonNetwork.isMasterClient)
        {
            // Payload order is team, uid, position, spawn type, cookie; whatever reads this event
            // must unpack the values in the same order. Host and offline play send nothing.
            MultiplayerEventManager.SendNetworkEvent(NetworkEvents.SpawnCharacterFromParent, new object[] { (int)teamId, uid, pos, spawnType, cookie }, true);
        }
    }

    public Entity SpawnCharacter(string uid, Vector3 pos, TeamID teamId)
    {
        return SpawnCharacter(uid, pos, teamId, -1, null);
    }

    public Entity SpawnCharacter(string uid, Vector3 pos, TeamID teamId, int spawnType, object cookie)
    {
        // Only the peer that owns the team spawns it; for other teams it returns null and waits
        // for the network event.
        if (!MultiplayerManager.Instance.IsOfflineOrLocalTeam(teamId))
        {
            return null;
        }

        // The number is taken before the event is sent, so the event and the local entity carry
        // the same number.
        int entityNumber = IncrementEntityNumber();

        MultiplayerEventManager.SendNetworkEvent(NetworkEvents.SpawnCharacter, new object[] { (int)teamId, uid, pos, entityNumber, spawnType, cookie }, true);

        var entity = ClientSpawnCharacter(uid, pos, teamId, entityNumber, spawnType, cookie);
        return entity;
    }

    public Entity ClientSpawnCharacter(string uid, Vector3 pos, TeamID teamId, int entityNumber, int spawnType, object cookie)
    {
        // Creates and registers the entity under a number chosen elsewhere; Dictionary.Add throws
        // if that number is already registered.
        var entity = EntityFactory.CreateEntity(uid, EntityType.Character, teamId, pos, Quaternion.identity, null, entityNumber);
        
        EntityFactory.EntityDictionary.Add(entityNumber, entity);

        Utils.PlayVFX(teamId == TeamID.Enemy ? "vfxEntitySpawnRed" : "vfxEntitySpawn", entity.Position, Quaternion.identity, null);

        if (MultiplayerManager.Instance.IsOfflineOrLocalTeam(teamId))
        {
            // handled in player/character manager already
        }
        else
        {
            // Only entities of remote teams need their links set here, since the local side sets
            // up its own player and pets.
            HandleSpawnType(entity, spawnType, cookie);
        }

        return entity;
    }

    private void HandleSpawnType(Entity entity, int spawnType, object cookie, bool isRetry = false)
    {
        // note: this is here to support establishing certain references for network spawning if any objects are created in the right order
        // example: player characters, pets

        if (spawnType == -1)
        {
            return;
        }

        switch (spawnType)
        {
            case 0: // player character
                {
                    // For a player spawn, the team's current player is deactivated but kept, and
                    // the new entity becomes the player.
                    var player = Context.Me.PlayerContextManager.GetPlayer(entity.TeamId).PlayerManager.Player;
                    if (player != null)
                    {
                        player.Deactivate(true); // deactivate old player without destroying
                    }

                    var playerMgr = Context.Me.PlayerContextManager.GetPlayer(entity.TeamId).PlayerManager;
                    playerMgr.SetPlayer(entity);
                }
                break;

            case 1: // pet
                if (cookie != null)
                {
                    // The cookie is expected to be the owner's entity number as a boxed int; any
                    // other type makes this cast throw.
                    var ownerEntityNumber = (int)cookie;
                    Debug.LogErrorFormat("SPAWN PET: Pet owner entity number: {0}, pet entity number: {1}", ownerEntityNumber, entity.EntityNumber);

                    if (EntityFactory.EntityDictionary.ContainsKey(ownerEntityNumber)) 
                    {
                        var ownerEntity = EntityFactory.EntityDictionary[ownerEntityNumber];
                        if (ownerEntity != null)
                        {
                            var owner = ownerEntity.Get<PetOwnerComponent>(ComponentType.PetOwnerComponent);
                            if (owner != null)
                            {
                                owner.SetPetEntity(entity);
                            }
                        }
                    }
                    else
                    {
                        // If the owner is unknown, the pet is queued once; retries pass isRetry so
                        // a failed retry does not queue it again.
                        if (!isRetry)
                        {
                            AddSpawnInfoItem(entity, spawnType, cookie);
                        }
                    }
                }
                break;
        }
    }

    private void AddSpawnInfoItem(Entity entity, int spawnType, object cookie)
    {
        SpawnInfoObject spawnObj;
        spawnObj.Entity = entity;
        spawnObj.SpawnTypeNum = spawnType;
        spawnObj.Cookie = cookie;
        spawnInfoList.Add(spawnObj);
    }

    private void ProcessSpawnInfoList()
    {
        for (int i = spawnInfoList.Count - 1; i >= 0; i--)
        {
            var item = spawnInfoList[i];
            // Retries run with isRetry set, so items are never added again while the list is
            // walked.
            HandleSpawnType(item.Entity, item.SpawnTypeNum, item.Cookie, true);
            if (EntityFactory.EntityDictionary.ContainsKey((int)item.Cookie))
            {
                spawnInfoList.RemoveAt(i);
            }
        }
    }

    private int IncrementEntityNumber()
    {
        if (MultiplayerManager.Instance.IsOfflineOrMultiplayerHost())
        {
            // Post-increment: host and offline numbers go 0, 1, 2 and so on.
            return GlobalEntityNumber++;
        }
        else
        {
            // Pre-increment plus the offset: with the counter at 0, a client's first number is 1 +
            // 100000 = 100001.
            return ++GlobalEntityNumber + CLIENT_BUILDING_START_NUM;
        }
    }

    public Entity SpawnCollectibleItem(string itemId, Vector3 pos, TeamID teamId)
    {
        return SpawnItem("itemContainer", pos, teamId, itemId);  
    }

    public Entity SpawnItem(string uid, Vector3 pos, TeamID teamId)
    {
        // Calls with three arguments bind to this overload rather than to the one with a default
        // itemId, and it forwards a null itemId.
        return SpawnItem(uid, pos, teamId, null);  
    }

    public Entity SpawnItem(string uid, Vector3 pos, TeamID teamId, string itemId = null)
    {
        // Items get no entity number and send no network event, so each peer creates its own.
        return EntityFactory.CreateEntity(uid, EntityType.Item, teamId, pos, Quaternion.identity, itemId);
    }

    public Entity SpawnBuilding(string uid, Vector3 pos, TeamID teamId)
    {
        return SpawnBuilding(uid, pos, 0f, false, teamId);
    }

    public Entity SpawnBuilding(string uid, Vector3 pos, float spawnDelay, bool isBuildingSite, TeamID teamId)
    {
        if (!MultiplayerManager.Instance.IsOfflineOrLocalTeam(teamId))
        {
            return null;
        }

        int entityNumber = IncrementEntityNumber();
        // Building sites are spawned locally only; the event is sent for finished buildings, so
        // its isBuildingSite value is always false.
        if (!isBuildingSite)
        {
            MultiplayerEventManager.SendNetworkEvent(NetworkEvents.SpawnBuilding, new object[] { (int)teamId, uid, pos, entityNumber, spawnDelay, isBuildingSite }, true);
        }

        var entity = ClientSpawnBuilding(uid, pos, spawnDelay, isBuildingSite, teamId, entityNumber);
        return entity;
    }

    public Entity ClientSpawnBuilding(string uid, Vector3 pos, float spawnDelay, bool isBuildingSite, TeamID teamId, int entityNumber)
    {
        var entity = EntityFactory.CreateEntity(uid, EntityType.Building, teamId, pos, Quaternion.identity, null, entityNumber);
        EntityFactory.EntityDictionary.Add(entityNumber, entity);

        // With pos.y of 0, the building starts at -7 and rises to 0.
        AnimateBuilding(entity, pos, pos.y - Y_OFFSET_BUILDING, pos.y, spawnDelay, isBuildingSite);

        if (!isBuildingSite)
        {
            Utils.PlayVFX("vfxBuildingSpawn", entity.Position, Quaternion.identity, null);
        }

        Context.Me.EventManager.SendEvent(EventId.BuildingSpawned, entity);

        return entity;
    }

    private void AnimateBuilding(Entity entity, Vector3 pos, float initialY, float finalY, float spawnDelay, bool isBuildingSite, bool activate = true)
    {
        if (entity.Sequence != null)
        {
            // Passing true completes the old sequence first, so it ends in its final state before
            // the new one starts.
            entity.Sequence.Kill(true);
        }

        var seq = DOTween.Sequence();
        entity.Sequence = seq;

        float duration = 1f;

        if (activate)
        {
            seq.AppendCallback(() =>
            {
                entity.GO.SetActive(true);
            });
        }

        seq.AppendCallback(() =>
        {
            // The position is set inside a callback, so the building is already placed below
            // ground during the spawn delay.
            entity.GO.transform.position = new Vector3(pos.x, initialY, pos.z);
        });

        seq.AppendInterval(spawnDelay);

        if (activate)
        {
            // OutBack overshoots the final height slightly before settling, over the 1 second
            // duration.
            seq.Append(entity.GO.transform.DOMoveY(finalY, duration).SetEase(Ease.OutBack));
        }
        else
        {
            // When deactivating, the entity is flagged as cleaned up only after it has sunk fully.
            seq.Append(entity.GO.transform.DOMoveY(finalY, duration).SetEase(Ease.OutBack).OnComplete(entity.SetCleanedUpFlag));
        }

        seq.Play();
    }

    private void PlayBuildingSpawnSound(Entity entity)
    {
        if (entity != null)
        {
            // Sends the same "SpawnedBuilding" id that SFXEngine.PlaySFX maps to its building
            // clips.
            Context.Me.EventManager.SendEvent(EventId.PlaySFX, entity, "SpawnedBuilding");
        }
    }

    /// <summary>
    /// Returns true when the entity's removal is handled here, and false for null entities and for
    /// types other than building, character or item.
    /// </summary>
    public bool TryHandleEntityDeactivation(Entity entity)
    {
        bool handled = false;

        if (entity == null)
        {
            return false;
        }

        Vector3 pos = entity.Position;

        if (EntityUtils.IsBuilding(entity))
        {
            // The building sinks from its current height to 7 units below, with no delay and
            // without reactivating the object.
            AnimateBuilding(entity, pos, pos.y, pos.y - Y_OFFSET_BUILDING, 0f, true, false);
            handled = true;
        }
        else if (EntityUtils.IsCharacter(entity) || EntityUtils.IsItem(entity))
        {
            // The timer hands the entity back as its cookie to CleanUpEntity after
            // entity.CleanupTime.
            Context.Me.TimerManager.RegisterTimer(entity.CleanupTime, CleanUpEntity, entity);
            handled = true;
        }

        return handled;
    }

    private void CleanUpEntity(object entityCookie)
    {
        Entity entity = null;
        // The timer passes an untyped cookie, so anything that is not an Entity is ignored.
        if (entityCookie is Entity)
        {
            entity = entityCookie as Entity;
        }

        if (entity != null)
        {
            // Plays the spawn effect again as the entity disappears, then flags it for cleanup.
            Utils.PlayVFX("vfxEntitySpawn", entity.Position, Quaternion.identity, null);
            entity.SetCleanedUpFlag();
        }
    }
}

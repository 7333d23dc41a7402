/*
 * Sends this entity's movement and targeting to the other player. Every SYNC_TIME seconds,
 * DoLateUpdate compares MoveComponent's version counters and TargetComponent's target entity
 * numbers with the values last sent. If any differ, it sends one unreliable UpdateEntityProperties
 * event, which MultiplayerEventManager.OnEventHandler unpacks. Only entities that are locally
 * controllable and not villagers are synced. That decision is cached once the game has started.
 * Initialize needs MoveComponent and TargetComponent already present on the entity.
 */
using UnityEngine;

public class NetworkCharacterComponent : EntityComponentBase
{
    #region Event Register and handling

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.EntityInitialized);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        // The event is not inspected. The call only gives ShouldSyncEntity a chance to fill its
        // cache.
        ShouldSyncEntity();
    }

    #endregion

    #region Syncing Fields

    /// <summary>
    /// 0.35 s gives roughly three updates per second per entity.
    /// </summary>
    private const float SYNC_TIME = 0.35f;

    private MoveComponent MoveComponent;
    private TargetComponent TargetComponent;
    private HealthComponent HealthComponent;

    /// <summary>
    /// Versions last sent. Starting at 0 matches MoveComponent's reset values, so no destination is
    /// sent until a version moves.
    /// </summary>
    public int LastSyncedManualDestinationVersion = 0;
    public int LastSyncedDestinationVersion = 0;
    private float syncTimer = 0;

    /// <summary>
    /// These arrays are allocated once in Initialize and refilled before each send, so the same
    /// array objects go out every time.
    /// </summary>
    private object[] masterData;
    private object[] destinationSyncData;
    private object[] targetSyncData;

    /// <summary>
    /// -1 means no target, matching the encoding used in DoLateUpdate.
    /// </summary>
    private int lastTargetEntityNumber = -1;
    private int lastManualTargetEntityNumber = -1;

    #endregion

    public override void Initialize()
    {
        base.Initialize();
        MoveComponent = Entity.Get<MoveComponent>(ComponentType.MoveComponent);
        TargetComponent = Entity.Get<TargetComponent>(ComponentType.TargetComponent);

        masterData = new object[5];
        // Slot 0 never changes after this.
        masterData[0] = Entity.EntityNumber;

        destinationSyncData = new object[3];
        targetSyncData = new object[2];
        lastManualTargetEntityNumber = -1;
        lastTargetEntityNumber = -1;
        LastSyncedManualDestinationVersion = 0;
        LastSyncedDestinationVersion = 0;

        isShouldSyncBoolSet = false;
        shouldSyncBoolValue = false;
    }

    private bool isShouldSyncBoolSet = false;
    private bool shouldSyncBoolValue = false;
    private bool ShouldSyncEntity()
    {
        if (isShouldSyncBoolSet)
        {
            return shouldSyncBoolValue;
        }
        bool shouldSync = EntityUtils.IsEntityControllableLocally(Entity) && !EntityUtils.IsVillager(Entity);
        // The result is cached only once the game has started. Before that it is recomputed on
        // every call.
        if (Context.Me.GameplayManager.HasGameStarted())
        {
            shouldSyncBoolValue = shouldSync;
            isShouldSyncBoolSet = true;
        }
        return shouldSync;
    }

    public override void DoLateUpdate(float dt)
    {
        if (!ShouldSyncEntity())
        {
            return;
        }

        base.DoLateUpdate(dt);

        // syncTimer starts at 0, so the first eligible frame sends at once.
        syncTimer -= dt;
        if (syncTimer <= 0)
        {
            syncTimer = SYNC_TIME;

            bool isChanged = false;

            // If both versions moved, only the manual destination and its version are sent, yet
            // both last-synced versions are updated.
            bool hasDestinationChanged = LastSyncedManualDestinationVersion != MoveComponent.ManualDestinationVersion || LastSyncedDestinationVersion != MoveComponent.DestinationVersion;
            // The flags and nested slots are reset every tick, so unchanged data is never resent.
            masterData[1] = false;
            masterData[2] = null;
            if (hasDestinationChanged)
            {
                bool hasManualDestinationChanged = LastSyncedManualDestinationVersion != MoveComponent.ManualDestinationVersion;
                destinationSyncData[0] = hasManualDestinationChanged;
                destinationSyncData[1] = hasManualDestinationChanged ? MoveComponent.ManualDestination : MoveComponent.Destination;
                destinationSyncData[2] = hasManualDestinationChanged ? MoveComponent.ManualDestinationVersion : MoveComponent.DestinationVersion;

                LastSyncedManualDestinationVersion = MoveComponent.ManualDestinationVersion;
                LastSyncedDestinationVersion = MoveComponent.DestinationVersion;

                isChanged = true;

                masterData[1] = true;
                masterData[2] = destinationSyncData;
            }

            masterData[3] = false;
            masterData[4] = null;

            // A missing target is encoded as -1.
            int currentTargetEntityNumber = TargetComponent.Target != null ? TargetComponent.Target.EntityNumber : -1;
            int currentManualTargetEntityNumber = TargetComponent.ManualTarget != null ? TargetComponent.ManualTarget.EntityNumber : -1;

            bool hasTargetChanged = currentTargetEntityNumber != lastTargetEntityNumber;
            bool hasManualTargetChanged = currentManualTargetEntityNumber != lastManualTargetEntityNumber;
            if (hasTargetChanged || hasManualTargetChanged)
            {
                targetSyncData[0] = currentTargetEntityNumber;
                targetSyncData[1] = currentManualTargetEntityNumber;

                lastTargetEntityNumber = currentTargetEntityNumber;
                lastManualTargetEntityNumber = currentManualTargetEntityNumber;

                isChanged = true;

                masterData[3] = true;
                masterData[4] = targetSyncData;
            }

            if (isChanged)
            {
                // Sent unreliably. Because the last-sent values are already updated, a lost update
                // is not resent unless the value changes again.
                SendNetworkEvent(NetworkEvents.UpdateEntityProperties, masterData, false);
            }
        }
    }

    #region Network Implementation

    private void SendNetworkEvent(NetworkEvents eventId, object[] data, bool isReliable)
    {
        // Checked again here so that no event leaves in offline mode or for an entity that should
        // not sync.
        if (!PhotonNetwork.offlineMode && ShouldSyncEntity())
        {
            MultiplayerEventManager.SendNetworkEvent(eventId, data, isReliable);
        }
    }

    #endregion
}

/*
 * Owns one side's hero, the player character. PlayerId is the hero's entity type, chosen before
 * the game starts; Player is the hero entity while it lives, set when this manager spawns it, when
 * a saved game loads it, or when the other peer spawns it in a match. When a game starts without a
 * living hero, the hero is spawned at the side's village base. When the hero dies PlayerEntityDied
 * goes out and, while the game goes on, the hero comes back at the base after the debug engine's
 * respawn time; RespawnPercentage tells how far that wait has gone, and ForceRespawn ends it at
 * once. In the third-person view Move and Aim drive the unit the camera follows: the selected
 * unit of this side, or else the hero.
 */
using UnityEngine;

public class PlayerManager : ManagerBase
{
    /// <summary>
    /// How far ahead of the unit a thumbstick move aims each frame, in world units.
    /// </summary>
    private const float MOVE_LOOK_AHEAD = 2f;
    /// <summary>
    /// Distance of the point an aimed unit is told to face, close enough that it does not walk.
    /// </summary>
    private const float AIM_FACING_DISTANCE = 0.05f;

    public TeamID TeamId { get; private set; }

    /// <summary>
    /// The hero's entity type id, or null until one is chosen.
    /// </summary>
    public string PlayerId { get; private set; }

    /// <summary>
    /// The living hero, or null.
    /// </summary>
    public Entity Player { get; private set; }

    /// <summary>
    /// 0 right after the hero died, rising to 1 when it respawns; 1 while no respawn is waiting.
    /// </summary>
    public float RespawnPercentage
    {
        get
        {
            float respawnTime = DebugEngine.Instance.heroRespawnTime;
            if (!isRespawning || respawnTime <= 0f)
            {
                return 1f;
            }
            return Mathf.Clamp01(1f - respawnTimer / respawnTime);
        }
    }

    private bool isRespawning;
    private float respawnTimer;

    private bool isThumbstickMoving;
    private Entity thumbstickEntity;

    public void Setup(TeamID teamId)
    {
        TeamId = teamId;
    }

    public override void RegisterEvents()
    {
        base.RegisterEvents();

        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.EntityDied);
    }

    public override void Initialize()
    {
        Player = null;
        isRespawning = false;
        respawnTimer = 0f;
        isThumbstickMoving = false;
        thumbstickEntity = null;

        base.Initialize();
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameStarted:
                // A loaded game has brought its hero back already.
                if (!EntityUtils.IsValidAndAlive(Player))
                {
                    SpawnPlayer();
                }
                break;

            case EventId.EntityDied:
                if (args.Entity != null && args.Entity == Player)
                {
                    Context.Me.EventManager.SendEvent(EventId.PlayerEntityDied, Player);
                    Player = null;
                    isRespawning = true;
                    respawnTimer = DebugEngine.Instance.heroRespawnTime;
                }
                break;
        }
    }

    /// <summary>
    /// The respawn wait counts only while the game is being played, so a lost game does not bring
    /// the hero back.
    /// </summary>
    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        if (isRespawning && Context.Me.IsGameplayActive())
        {
            respawnTimer -= dt;
            if (respawnTimer <= 0f)
            {
                SpawnPlayer();
            }
        }
    }

    public void SetPlayerId(string playerId)
    {
        PlayerId = playerId;
    }

    public void SetPlayer(Entity entity)
    {
        Player = entity;
        if (entity != null)
        {
            entity.IsPlayer = true;
            isRespawning = false;
            Context.Me.EventManager.SendEvent(EventId.PlayerEntitySet, entity);
        }
    }

    /// <summary>
    /// Brings a dead hero back at once; a living hero stays where it is.
    /// </summary>
    public void ForceRespawn()
    {
        if (!EntityUtils.IsValidAndAlive(Player))
        {
            SpawnPlayer();
        }
    }

    /// <summary>
    /// Spawns the hero at the village base. For the other peer's side in a match SpawnManager
    /// returns null, and the hero arrives later through SetPlayer.
    /// </summary>
    private void SpawnPlayer()
    {
        isRespawning = false;
        respawnTimer = 0f;

        GameModeObject gameMode = Context.Me.GameplayManager.GameModeObject;
        if (string.IsNullOrEmpty(PlayerId) || gameMode == null)
        {
            return;
        }

        Entity hero = Context.Me.SpawnManager.SpawnCharacter(PlayerId, gameMode.GetVillageBasePos(TeamId), TeamId, 0, null);
        if (hero != null)
        {
            SetPlayer(hero);
        }
    }

    /// <summary>
    /// Walks the controlled unit in the stick's direction as seen from the camera, and stops it
    /// when the stick is let go. EntityThumbstickMoved goes out whenever the stick starts or stops.
    /// </summary>
    public void Move(Vector3 move, float dt)
    {
        Entity entity = GetControlledEntity();
        if (!EntityUtils.IsValidAndAlive(entity) || !entity.Has<MoveComponent>(ComponentType.MoveComponent))
        {
            return;
        }

        bool isMoving = move.sqrMagnitude > 0.0001f;
        if (isMoving != isThumbstickMoving || entity != thumbstickEntity)
        {
            Context.Me.EventManager.SendEvent(EventId.EntityThumbstickMoved, entity, move);
        }

        if (isMoving)
        {
            Vector3 direction = GetViewYaw(entity) * move;
            direction.y = 0f;
            EntityUtils.SetManualDestination(entity, entity.Position + direction.normalized * MOVE_LOOK_AHEAD);
        }
        else if (isThumbstickMoving && entity == thumbstickEntity)
        {
            EntityUtils.StopMoving(entity);
        }

        isThumbstickMoving = isMoving;
        thumbstickEntity = entity;
    }

    /// <summary>
    /// Turns the controlled unit by the stick's horizontal delta, in degrees; the third-person
    /// camera follows its heading. A unit standing still is also told to keep facing that way.
    /// </summary>
    public void Aim(Vector3 delta, float dt)
    {
        Entity entity = GetControlledEntity();
        if (!EntityUtils.IsValidAndAlive(entity) || delta.x == 0f)
        {
            return;
        }

        Quaternion rotation = Quaternion.Euler(0f, delta.x, 0f) * entity.Rotation;
        entity.GO.transform.rotation = rotation;

        if (entity.Has<MoveComponent>(ComponentType.MoveComponent) && !EntityUtils.IsMoving(entity))
        {
            EntityUtils.SetDestination(entity, entity.Position + rotation * Vector3.forward * AIM_FACING_DISTANCE);
        }
    }

    private Entity GetControlledEntity()
    {
        Entity selectedEntity = Context.Me.SelectionManager.SelectedEntity;
        if (EntityUtils.IsValidAndAlive(selectedEntity) && selectedEntity.TeamId == TeamId)
        {
            return selectedEntity;
        }
        return Player;
    }

    private static Quaternion GetViewYaw(Entity entity)
    {
        Camera camera = Camera.main;
        float yaw = camera != null ? camera.transform.eulerAngles.y : entity.Transform.eulerAngles.y;
        return Quaternion.Euler(0f, yaw, 0f);
    }
}

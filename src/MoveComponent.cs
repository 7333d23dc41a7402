/*
 * Drives an entity's movement through a NavMeshAgent. StartMovingTo and SetManualDestination
 * record a destination, increment a version counter and hand the destination to the agent, while
 * StopMoving pins the destination to the current position. DoUpdate counts down a post-attack
 * delay before moving again, faces an in-range target while standing still, and turns the
 * transform toward DestinationRotation. DoLateUpdate clears the per-frame IsMoving cache and
 * flattens y while the agent is disabled. Other components compare the two version counters to
 * detect new destinations. Initialize has to run before the update methods, because they read the
 * agent it fetches.
 */
using UnityEngine;
using UnityEngine.AI;

public class MoveComponent : EntityComponentBase
{
	// Fields

	public float Speed { get; set; }
	public float TurnSpeed { get; set; }

    /// <summary>
    /// IsMoving is computed at most once per frame. The cached value stays valid until
    /// DoLateUpdate, MoveToDestination or Initialize clears isMovingCacheSet.
    /// </summary>
    private bool isMovingCacheSet = false;
    private bool isMovingCache = false;
    public bool IsMoving
    {
        get
        {
            if (isMovingCacheSet)
            {
                return isMovingCache;
            }
            if (hasNavMeshAgent)
            {
                // An agent that has a path or is still computing one counts as moving. Otherwise
                // only its leftover velocity decides.
                if (navMeshAgent.hasPath == false && navMeshAgent.pathPending == false) {
                    // Comparing the squared speed with 0.01 means a speed of at least 0.1 units
                    // per second, without taking a square root.
                    var isMoving = navMeshAgent.velocity.sqrMagnitude >= 0.01f;
                    isMovingCache = isMoving;
                } else {
                    isMovingCache = true;
                }
            }
            else
            {
                // Without an agent the entity never counts as moving.
                isMovingCache = false;
            }
            isMovingCacheSet = true;
            return isMovingCache;
        }
    }

    private bool hasNavMeshAgent = false;

    [SerializeField]
	public Vector3 Destination { get; private set; }
    /// <summary>
    /// Incremented by StartMovingTo, Teleport and any StopMoving that does not come from
    /// initialization. A new destination can therefore be detected even when it repeats an earlier
    /// position.
    /// </summary>
    public int DestinationVersion = 0;
	public Quaternion DestinationRotation { get; private set; }

	public Vector3 ManualDestination { get; private set; }
    /// <summary>
    /// Only SetManualDestination increments this. Initialize resets it to 0.
    /// </summary>
    public int ManualDestinationVersion = 0;

    /// <summary>
    /// Holds the destination remembered when a pause stops a moving entity, so unpausing can send
    /// it there again. pausedDestinationSet marks whether there is one to restore.
    /// </summary>
    private Vector3 pausedDestination = Vector3.zero;
    private bool pausedDestinationSet = false;

    private NavMeshAgent navMeshAgent;

    /// <summary>
    /// Seconds left of the weapon cooldown after an attack. While it is positive, StartMovingTo
    /// only records the destination, and DoUpdate issues the move once the countdown runs out.
    /// </summary>
    private float timeBeforeMoving = 0f;

	// Methods

	public override void RegisterEvents()
	{
		ObserveEvent (EventId.EntityPerformedAttack);
		ObserveEvent (EventId.EntityInitialized);
		ObserveEvent (EventId.EntityAboutToDeactivate);
		ObserveEvent (EventId.GameOver);
        ObserveEvent(EventId.GamePaused);
        ObserveEvent(EventId.ResearchMovementSpeedCompleted);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        // GameOver stops every instance, whichever entity the event carries. The entity events
        // below act only when they name this component's own entity.
        if (eventid == EventId.GameOver)
        {
            StopMoving();
            return;
        }

        bool isInitializeOrDeactivate = eventid == EventId.EntityInitialized || eventid == EventId.EntityAboutToDeactivate;
        if (args.Entity != null)
        {
            if (Entity == args.Entity)
            {
                if (isInitializeOrDeactivate)
                {
                    // Initialization stops without incrementing DestinationVersion. Deactivation
                    // counts as a real stop.
                    StopMoving(eventid == EventId.EntityInitialized);
                }
                else if (eventid == EventId.EntityPerformedAttack)
                {
                    if (args.Entity != null && args.Entity == Entity)
                    {
                        if (Entity.Has<CharacterComponent>(ComponentType.CharacterComponent))
                        {
                            var cooldown = Entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterRow.WeaponCooldown;
                            if (cooldown > 0)
                            {
                                // Example: with a cooldown of 0.5, a StartMovingTo issued within
                                // the next 0.5 s waits until DoUpdate's countdown reaches zero.
                                timeBeforeMoving = cooldown;
                            }
                        }
                    }
                }
            }
        }
        // Pause and research events are not filtered by entity. Pausing stops a moving entity and
        // remembers its destination, and unpausing restarts the move.
        if (eventid == EventId.GamePaused)
        {
            if (args.BoolValue)
            {
                if (IsMoving)
                {
                    pausedDestination = Destination;
                    pausedDestinationSet = true;
                    StopMoving();
                }
            }
            else if (pausedDestinationSet)
            {
                StartMovingTo(pausedDestination);
                pausedDestinationSet = false;
            }
        }
        else if (eventid == EventId.ResearchMovementSpeedCompleted)
        {
            // Speed is set to the base row value plus the research bonus rather than added to the
            // current speed, so a repeated event gives the same result.
            if (Entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
            {
                Speed = Entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterRow.Speed + Context.Me.ResearchManager.GetGlobalResearchValue(ResearchType.IncreaseUnitSpeed, Entity);
                navMeshAgent.speed = Speed;
            }
        }
    }

	public override void Initialize()
	{
        timeBeforeMoving = 0f;
        pausedDestination = Vector3.zero;
        pausedDestinationSet = false;

        isMovingCacheSet = false;
        isMovingCache = false;

        DestinationVersion = 0;
        ManualDestinationVersion = 0;

        // -Vector3.one stands for "no manual destination", so DoUpdate's equality test normally
        // fails for a fresh entity.
        ManualDestination = -Vector3.one;

        // Vector3.zero is a point here, so the initial facing is toward the world origin. If the
        // entity stands at the origin, the rotation is left unchanged.
        SetDestinationRotation(Vector3.zero);

		navMeshAgent = Entity.GO.GetComponent<NavMeshAgent> ();
        navMeshAgent.speed = Speed;
        navMeshAgent.angularSpeed = TurnSpeed;
		navMeshAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
		navMeshAgent.baseOffset = 0f;
		navMeshAgent.stoppingDistance = 0.1f;
        hasNavMeshAgent = navMeshAgent != null;
        // Anchors Destination at the spawn position without incrementing DestinationVersion.
        StopMoving(true);
    }

    public override void Destroy()
    {
        pausedDestination = Vector3.zero;
        pausedDestinationSet = false;
        base.Destroy();
    }

    public override void DoUpdate(float dt)
    {
        // With the agent disabled nothing below runs, including the cooldown countdown.
        if (navMeshAgent.enabled == false)
        {
            return;
        }

        if (timeBeforeMoving > 0f)
        {
            timeBeforeMoving -= dt;
            if (timeBeforeMoving <= 0f)
            {
                // Sends the stored Destination, which picks up any StartMovingTo issued during the
                // cooldown.
                MoveToDestination();
            }
        }

        // A Destination equal to ManualDestination means the current move came from
        // SetManualDestination.
        bool isManualMoving = Utils.IsEqual(Destination, ManualDestination);

        // The target check is skipped only while a manual move is underway.
        if (!(IsMoving && isManualMoving))
        {
            bool isTargetInRange = false;
            Entity target = null;
            if (EntityUtils.GetValidTarget(Entity, ref target))
            {
                isTargetInRange = Entity.Get<WeaponComponent>(ComponentType.WeaponComponent).IsInWeaponRange(target.Position);
                // Only a standing entity with its target in weapon range turns to face it.
                if (IsMoving == false && isTargetInRange == true)
                {
                    SetDestinationRotation(target.Position);
                }
            }
        }

        // Turns only when stopped and off by more than 1 degree. Example: TurnSpeed 360 at dt 0.02
        // turns at most 7.2 degrees this frame.
        if (IsMoving == false && Quaternion.Angle(DestinationRotation, Entity.Rotation) > 1)
		{
            var newRotation = Quaternion.RotateTowards(Entity.Rotation, DestinationRotation, TurnSpeed * dt);
            Entity.GO.transform.rotation = newRotation;
		}
	}

	/// <summary>
	/// Sets y to zero so the entity only yaws. If the point is the entity's own position or
	/// straight above or below it, the previous rotation is kept.
	/// </summary>
	private void SetDestinationRotation(Vector3 destinationPos)
	{
		var diff = destinationPos - Entity.Position;
		if (Utils.IsEqual(destinationPos, Entity.Position) == false)
		{
			var dir = diff.normalized;
			dir.y = 0;
			if (Utils.IsEqual(dir, Vector3.zero) == false)
			{
				DestinationRotation = Quaternion.LookRotation(dir, Vector3.up);
			}
		}
	}

	public override void DoLateUpdate(float dt)
	{
		base.DoLateUpdate(dt);

        // Forces the next frame to recompute IsMoving.
        isMovingCacheSet = false;

        // While the agent is disabled, a y that is off 0 by more than the 0.1 tolerance is snapped
        // back to 0.
        if (navMeshAgent.enabled == false && Utils.IsEqual(Entity.Position.y, 0, 0.1f) == false)
        {
            Vector3 pos = Entity.Position;
            pos.y = 0;
            Entity.GO.transform.position = pos;
        }
	}

	/// <summary>
	/// Unlike StartMovingTo, this ignores the attack cooldown, increments only
	/// ManualDestinationVersion, and raises EntityManualDestinationSet.
	/// </summary>
	public void SetManualDestination(Vector3 endPos)
	{
		ManualDestination = endPos;
        ManualDestinationVersion++;
        Destination = endPos;
        MoveToDestination();
        Context.Me.EventManager.SendEvent(EventId.EntityManualDestinationSet, Entity);
    }

	public void StartMovingTo(Vector3 endPos)
	{
		Destination = endPos;
        DestinationVersion++;
        if (timeBeforeMoving <= 0f)
        {
            MoveToDestination();
        }
    }

    private void MoveToDestination()
    {
        // An inactive GameObject gets no move and no event.
        if (Entity.GO.activeSelf == true)
        {
            // Invalidates the cache so IsMoving reflects the new path within the same frame.
            isMovingCacheSet = false;
            if (TryEnsureNavmeshAgentIsOnNavMesh())
            {
                SetDestinationRotation(Destination);
                navMeshAgent.SetDestination(Destination);
                navMeshAgent.Resume();
                Context.Me.EventManager.SendEvent(EventId.EntityMovementChanged, Entity);
            }
        }
    }

	public void StopMoving(bool isFromInitialize = false)
	{
		if (Entity.GO.activeSelf == true) {
			var pos = Entity.GO.transform.position;
			Destination = pos;
			if (isFromInitialize == false)
			{
				DestinationVersion++;
			}

            // EntityMovementChanged is sent only if the agent could be placed on the NavMesh.
            if (TryEnsureNavmeshAgentIsOnNavMesh())
            {
                navMeshAgent.SetDestination(Destination);
                // Clears the path, then cycles the agent off and on. The agent ends up enabled,
                // with position and rotation updates restored and no path.
                navMeshAgent.ResetPath();
                navMeshAgent.isStopped = true;
                StopNavMeshAgent();
                StartNavMeshAgent();

                Context.Me.EventManager.SendEvent(EventId.EntityMovementChanged, Entity);
            }

		}
    }

    private void StopNavMeshAgent()
    {
        navMeshAgent.Stop(true);
        navMeshAgent.updatePosition = false;
        navMeshAgent.updateRotation = false;
        navMeshAgent.enabled = false;
    }

    private void StartNavMeshAgent()
    {
        navMeshAgent.enabled = true;
        navMeshAgent.updatePosition = true;
        navMeshAgent.updateRotation = true;
    }

    /// <summary>
    /// The transform and Destination change even when this returns false, which happens with no
    /// agent or when Warp fails.
    /// </summary>
    public bool Teleport(Vector3 pos)
	{
		Entity.GO.transform.position = pos;
		Destination = pos;
		DestinationVersion++;
		return hasNavMeshAgent && navMeshAgent.Warp(pos);
	}

    /// <summary>
    /// An agent that is off the NavMesh is warped to the entity's position. The result tells
    /// callers whether path calls can be made now.
    /// </summary>
    private bool TryEnsureNavmeshAgentIsOnNavMesh()
    {
        if (!navMeshAgent.isOnNavMesh)
        {
            navMeshAgent.Warp(Entity.Position);
        }
        return navMeshAgent.isOnNavMesh;
    }
}

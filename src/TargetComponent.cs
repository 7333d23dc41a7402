/*
 * Chooses what an entity attacks. A manual target takes priority while it is valid and in vision
 * range. Otherwise a periodic search scans enemy teams, one team per update, for the closest valid
 * entity in vision range. The component also remembers the last attacker so that neutral creatures
 * which attack can be fought back, and it clears its references when entities die. Every target
 * change goes through SetTarget, which resets the validity cache and sends EntityTargetSet.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TargetComponent: EntityComponentBase {
	const float	DEFAULT_VISION_RANGE = 7.0f;
	/// <summary>
	/// The default of 7 gives a squared range of 49, which is compared with sqrMagnitude.
	/// </summary>
	float	visionRange = DEFAULT_VISION_RANGE;
    /// <summary>
    /// Re-randomized before each search, which spreads different entities' searches across
    /// different frames.
    /// </summary>
    float SEARCH_TIME = 0.5f;
    /// <summary>
    /// Number of enemy teams scanned per FindTarget call; with 1, a search over three enemy teams
    /// takes three updates.
    /// </summary>
    int numPerFrame = 1;
    /// <summary>
    /// Upper limit in seconds for one search phase, after which searching pauses until the search
    /// timer runs out again.
    /// </summary>
    float FIND_TARGET_MAX_TIME = 1f;

    float searchTimer = 0f; 

	public Entity Target { get; private set; }
	public GameObject HitLocator { get; private set; }
	
	public float VisionRangeSquared { get; private set; }
	public float VisionRange { get { return visionRange; } 
		set { 
			visionRange = value; 
			VisionRangeSquared = visionRange * visionRange; 
		}
	}
	public Entity ManualTarget { get; set; }
	public Entity Attacker { get; private set; }

    bool isFindingTarget = false;

    /// <summary>
    /// Cursor into the enemy team list, kept across updates so the scan resumes where it stopped.
    /// </summary>
    int lastEntityListIndex = 0;
    float findTargetTimer = 0;

    /// <summary>
    /// Caches the result of the no-argument IsTargetValid; DoLateUpdate and every SetTarget clear
    /// it, so it is computed at most once per frame for a given target.
    /// </summary>
    bool isTargetValidCacheSet = false;
    bool isTargetValidCache = false;
	
	public override void RegisterEvents ()
	{
		ObserveEvent(EventId.EntityDamaged);
		ObserveEvent(EventId.EntityDied);
		ObserveEvent(EventId.CharacterSwapped);
		
		ObserveEvent(EventId.EntityManualDestinationSet);
		ObserveEvent(EventId.EntityStartedMovingTowardsOwner);
	}
	
	public override void Initialize ()
	{
		// The first search interval is a random value from 0.5 to 0.9 s.
		SEARCH_TIME = UnityEngine.Random.Range(0.5f, 0.9f);
		VisionRangeSquared = visionRange * visionRange;

		ClearAllTargets();
		HitLocator = Utils.FindGameObject(Entity.GO, "locator_hit");
	}

	public override void OnEvent (EventId eventid, GameEvent args)
	{
		switch (eventid)
		{
		case EventId.EntityManualDestinationSet:
		case EventId.EntityStartedMovingTowardsOwner:
			ManualTarget = null;
			SetAttacker(null);
			break;
			
		case EventId.EntityDied:
			if (args.Entity != null)
			{
				if (args.Entity == Target)
				{
					SetTarget(null);
				}
				if (args.Entity == ManualTarget)
				{
					ManualTarget = null;
				}
				if (args.Entity == Attacker)
				{
					Attacker = null;
				}
			}
			break;

		case EventId.EntityDamaged:
			if (args.Entity != null && args.Entity == Entity)
			{
				DamageReceivedEvent e = args as DamageReceivedEvent;
				Entity attacker = e.Attacker;

				// Keeps whichever attacker the helper reports as closer, so the nearest aggressor
				// is remembered.
				if (EntityUtils.IsEntityACloserThanEntityB(Entity, attacker, Attacker))
				{
					Attacker = attacker;
				}
			}
			break;
		
		case EventId.CharacterSwapped:
			if (args.Entity != null && args.Entity == Target)
			{
				SetTarget(null);
			}
			break;
		}
	}

	public override void DoUpdate(float dt)
	{
		if (ManualTarget != null)
		{
			if (IsTargetValid(ManualTarget))
			{
				SetTarget(ManualTarget);
			}
			else
			{
				// A manual target that is out of vision range but otherwise valid is kept; it is
				// dropped only when it is invalid for other reasons.
				IsManualTargetValid();
			}
		}

        if (isFindingTarget == false)
        {
            searchTimer += dt;
            if (searchTimer > SEARCH_TIME)
            {
                searchTimer = 0;

                // Increase search time if off-screen
                SEARCH_TIME = EntityUtils.IsEntityOnScreen(Entity) ? UnityEngine.Random.Range(0.5f, 0.9f) : UnityEngine.Random.Range(2f, 5f);

                isFindingTarget = true;
                FindTarget();
            }
        }
        else
        {
            FindTarget();
            findTargetTimer += dt;
            // A search ends early once a target is found or every enemy team has been scanned;
            // this timer only stops a search that keeps running.
            if (findTargetTimer > FIND_TARGET_MAX_TIME)
            {
                findTargetTimer = 0;
                isFindingTarget = false;
            }
        }
	}

	public override void DoLateUpdate(float dt)
	{
		isTargetValidCacheSet = false;
	}
	
	public void SetTargetNetwork(Entity target)
	{
		SetTarget(target);
	}

	void SetTarget(Entity target)
	{
		Entity previousTarget = Target;
		Target = target;
		isTargetValidCacheSet = false;

        // The event is sent only when the target actually changes, so clearing an already empty
        // target sends nothing.
        if (previousTarget != target)
        {
            if (target != null || previousTarget != null)
            {
                TargetSetEvent evt = Context.Me.CookieManager.TargetSetEvent;
                evt.SetParams(Entity, Target);
                Context.Me.EventManager.SendEvent(EventId.EntityTargetSet, evt);
            }
        }
    }

	public override void Destroy ()
	{
		ClearAllTargets();
		base.Destroy();
	}
	
	public bool IsManualTargetValid()
	{
		if (IsTargetValid(ManualTarget, false) == false)
		{
			ManualTarget = null;
			return false;
		}
		return true;
	}
	
	public bool IsTargetValid()
	{
        if (isTargetValidCacheSet)
        {
            return isTargetValidCache;
        }

		bool result = true; 
		if (IsTargetValid(Target) == false)
		{
			SetTarget(null);
			result = false;
		}

        isTargetValidCacheSet = true;
        isTargetValidCache = result;
        return result;
	}
	
	public void FindTarget ()
	{
        List<EntityTeam> enemyTeamList = Context.Me.TeamManager.GetEnemyTeams(this.Entity.TeamId);

        int listCount = enemyTeamList.Count;
        // Guards against the enemy team list having shrunk since the last call.
        if (lastEntityListIndex >= listCount)
        {
            lastEntityListIndex = 0;
        }
        int loopLimit = Mathf.Min(lastEntityListIndex + numPerFrame, listCount);

        int i = lastEntityListIndex;
        for (; i < loopLimit; i++)
        {
            if (FindTarget(enemyTeamList[i].EntityList))
            {
                isFindingTarget = false;
                break;
            }
        }

        // Records where to resume; after a full pass the cursor wraps to 0 and the search phase
        // ends.
        lastEntityListIndex = i;
        if (lastEntityListIndex >= listCount)
        {
            lastEntityListIndex = 0;
            isFindingTarget = false;
        }
    }
	
	bool FindTarget (List<Entity> enemyCharacterList)
	{
		if (enemyCharacterList == null)
			return false;

		// A current target that is still valid is kept even if a closer enemy is in this list;
		// returning true ends the scan.
		if (Target != null)
		{
			if (IsTargetValid(Target))
			{
				return true;
			}
			else
			{
				SetTarget(null);
			}
		}
		
		Entity target = FindClosestTarget(enemyCharacterList);
		if (IsTargetValid(target))
		{
			SetTarget(target);
			return true;
		}
		return false;
	}
	
	Entity FindClosestTarget (List<Entity> enemyCharacterList)
	{
		Entity closestEnemy = null;
		float closestDistance = Single.MaxValue;
		
		for (int i = 0; i < enemyCharacterList.Count; i++) {
			Entity potentialTarget = enemyCharacterList[i];
			if (potentialTarget != null && IsInVisionRange(potentialTarget.Position) && IsTargetValid(potentialTarget, false) == true) {
				// Squared distance ranks candidates the same as true distance, so no square root
				// is needed.
				float distance = GetDistance(potentialTarget);
				if (distance < closestDistance) {
					closestEnemy = potentialTarget;
					closestDistance = distance;
				}
			}
		}
		return closestEnemy;
	}
	
	public bool IsTargetValid(Entity target, bool checkVisionRange = true)
	{
		if (EntityUtils.IsValid(target))
		{
			if (checkVisionRange)
			{
				if (checkVisionRange && IsInVisionRange(target.Position) == false)
				{
					return false;
				}
			}
			
			if (target.EntityType == EntityType.Item)
			{
                // Only a player entity on the local player's team can target items.
                return this.Entity.IsPlayer && this.Entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId;
			}
			else
			{
				// if target is not neutral
				return EntityUtils.IsTargetable(target)
				// if target is different team
				&& Entity.TeamId != target.TeamId
				// if target isnt neutral OR if it is, is it our attacker? (this just means we can defend ourselves if attacked by wild entities like animals)
				&& (target.TeamId != TeamID.FriendlyNeutral || target == Attacker);
			}
		}
		return false;
	}
	
	float GetDistance (Entity target)
	{
		return (Entity.Position - target.Position).sqrMagnitude;
	}
	
	bool IsInVisionRange (Vector3 targetPos)
	{
		float distanceSquared = (Entity.Position - targetPos).sqrMagnitude;
		return distanceSquared <= VisionRangeSquared;
	}
	
	void ClearAllTargets ()
	{
		SetTarget(null);
		ManualTarget = null;
		Attacker = null;
		
		// Makes the next DoUpdate with a positive dt exceed SEARCH_TIME, so a search starts right
		// away.
		searchTimer = SEARCH_TIME;
	}
	
	public void SetAttacker (Entity attacker)
	{
		Attacker = attacker;
	}
}

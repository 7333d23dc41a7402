/*
 * Extension helpers over Entity that query or drive its components, looked up by ComponentType
 * through Has and Get, plus the save and load routines for characters, items and buildings that
 * use ES2Writer and ES2Reader. Shared state comes from Context.Me (selection, spawning, players,
 * creeps, events) and from MultiplayerManager.Instance, never from fields of this class. Many
 * predicates return false for a null entity or a missing component, but several assume a non-null
 * entity that carries the component they read. Each Save method has a Load partner that must read
 * the same fields in the same order. IterateThroughEntityList feeds a save function over filtered
 * entities, and LoadEntities replays LoadEntity a given number of times.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only static members; most take this Entity so callers can write entity.IsPet() and
/// similar.
/// </summary>
public static class EntityUtils {
	/// <summary>
	/// A null entity yields false instead of throwing; otherwise the answer comes entirely from
	/// MultiplayerManager's view of the entity's TeamId.
	/// </summary>
	public static bool IsEntityControllableLocally(this Entity entity) {
		if (entity != null
			&& MultiplayerManager.Instance.IsOfflineOrLocalTeam(entity.TeamId)
		   ) {
			return true;
		}
		return false;
	}
	//Set this entity's moveComponent destination to the specified position
	//This is the final destination, and stops attack/following
	public static void SetManualDestination(this Entity entity, Vector3 position) {
		if(entity != null) {
			// The guard covers only the entity itself: the entity must carry a MoveComponent,
			// because Get's result is used directly.
			entity.Get<MoveComponent>(ComponentType.MoveComponent).SetManualDestination(position);
		}
	}
	//Set this entity's moveComponent destination to the specified position
	public static void SetDestination(this Entity entity, Vector3 position) {
		if(entity != null) {
			// Unlike SetManualDestination, this goes through StartMovingTo; like it, it needs a
			// MoveComponent.
			entity.Get<MoveComponent>(ComponentType.MoveComponent).StartMovingTo(position);
		}
	}
	//Stops this entity from moving
	public static void StopMoving(this Entity entity) {
		if(entity != null) {
			entity.Get<MoveComponent>(ComponentType.MoveComponent).StopMoving(false);
		}
	}
	/// <summary>
	/// Null entities and entities without a StanceComponent are never in any stance, so this and
	/// the two checks below return false for them.
	/// </summary>
	public static bool IsStanceWander(this Entity entity) {
		return entity != null && entity.Has<StanceComponent>(ComponentType.StanceComponent) && entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType == StanceType.DefaultWander;
	}
	/// <summary>
	/// Same null-safe shape as IsStanceWander, but compares against StandGround.
	/// </summary>
	public static bool IsStanceStandGround(this Entity entity) {
		return entity != null && entity.Has<StanceComponent>(ComponentType.StanceComponent) && entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType == StanceType.StandGround;
	}
	/// <summary>
	/// Same null-safe shape, but compares against FollowTeamLeader; IsFurtherThanFollowDistance
	/// repeats this stance test inline.
	/// </summary>
	public static bool IsStanceFollow(this Entity entity) {
		return entity != null && entity.Has<StanceComponent>(ComponentType.StanceComponent) && entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType == StanceType.FollowTeamLeader;
	}
	/// <summary>
	/// Pets resolve to their owner through PetFollowerComponent, and everything else resolves to
	/// its team's leader. The entity must be non-null: IsPet tolerates null, but the TeamId read
	/// after it does not.
	/// </summary>
	public static Entity GetPetOwnerOrTeamLeader(this Entity entity) {
		if(entity.IsPet()) {
			return entity.GetPetOwner();
		}
		return GetTeamLeader(entity.TeamId);
	}
	/// <summary>
	/// True only for a FollowTeamLeader entity that is outside the follow radius and not already
	/// heading to the leader's exact spot. The radius is squared leader vision range times the
	/// squared multiplier, so everything stays in squared units. Example: VisionRangeSquared 100
	/// and multiplier 1.5 give 225, a 15-unit radius, so a follower 20 units away (400 &gt; 225)
	/// qualifies. With no leader, targetPos is the entity's own position, the distance is 0,
	/// IsPositionTooClose is true, and the result is false whatever the fallback radius is.
	/// </summary>
	public static bool IsFurtherThanFollowDistance(this Entity entity, float distanceMutiplier) {
		if(entity == null) {
			return false;
		}
		Entity target = entity.GetPetOwnerOrTeamLeader();
		Vector3 targetPos = target != null ? target.Position : entity.Position;
		// When a leader exists, it must have a TargetComponent, because its vision range is read
		// without a check.
		float followDistSq = target != null ? target.Get<TargetComponent>(ComponentType.TargetComponent).VisionRangeSquared * (distanceMutiplier * distanceMutiplier) : 49f * (distanceMutiplier * distanceMutiplier);
		MoveComponent move = entity.Get<MoveComponent>(ComponentType.MoveComponent);
		bool canFollow = !Utils.IsEqual(targetPos, move.Destination) && !entity.IsPositionTooClose(targetPos, followDistSq);
		return entity.Has<StanceComponent>(ComponentType.StanceComponent) && entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType == StanceType.FollowTeamLeader
									   && canFollow;
	}
	/// <summary>
	/// Teams with a player context return that player's entity; any other team, such as a creep
	/// team, asks CreepManager for its leader.
	/// </summary>
	public static Entity GetTeamLeader(TeamID teamId) {
		if(Context.Me.PlayerContextManager.HasTeam(teamId)) {
			return Context.Me.PlayerContextManager.GetPlayer(teamId).PlayerManager.Player;
		}
		return Context.Me.CreepManager.GetTeamLeader(teamId);
	}
	/// <summary>
	/// Precondition: the entity carries a PetFollowerComponent; the owner returned may itself be
	/// null.
	/// </summary>
	public static Entity GetPetOwner(this Entity entity) {
		return entity.Get<PetFollowerComponent>(ComponentType.PetFollowerComponent).PetOwnerEntity;
	}
	/// <summary>
	/// Alias for IsValidAndAlive: non-null and IsActive; health is not consulted.
	/// </summary>
	public static bool IsValid(this Entity entity) {
		return IsValidAndAlive(entity);
	}
	/// <summary>
	/// Returns the selection manager's single selected entity, or null when nothing is selected.
	/// </summary>
	public static Entity GetSelectedEntity() {
		Entity selectedEntity = null;
		if(Context.Me.SelectionManager.SelectedEntity != null) {
			selectedEntity = Context.Me.SelectionManager.SelectedEntity;
		}
		return selectedEntity;
	}
	public static bool IsSelected(this Entity entity) {
		// Inside this method, entity.IsSelected binds to Entity's own member, not to this
		// extension, because C# prefers instance members over extension methods. The entity counts
		// as selected if either its flag is set or it is the manager's current selection.
		return entity != null ? (entity.IsSelected || entity == Context.Me.SelectionManager.SelectedEntity) : false;
	}
	//If the specified manualTarget entity is valid, or null, set the TargetComponent.ManualTarget to this specified entity, otherwise return false
	public static bool TrySetManualTargetIfValid(this Entity entity, Entity manualTarget) {
		bool foundValidManualTarget = false;
		// An invalid or inactive entity, or one without a TargetComponent, returns false and
		// leaves any existing manual target untouched.
		if (entity.IsValid() && entity.Has<TargetComponent>(ComponentType.TargetComponent)) {
			TargetComponent attackComponent = entity.Get<TargetComponent>(ComponentType.TargetComponent);
			//If entity is a valid target, or null...
			bool isValidTarget = attackComponent.IsTargetValid(manualTarget, false);
			// Passing null clears the manual target and still reports success. The
			// EntityManualTargetSet event fires only for a target that passed IsTargetValid.
			if (manualTarget == null || isValidTarget) {
				attackComponent.ManualTarget = manualTarget;
				if(isValidTarget) {
					Context.Me.EventManager.SendEvent(EventId.EntityManualTargetSet, entity);
				}
				foundValidManualTarget = true;
			}
		}
		return foundValidManualTarget;
	}
	public static bool HasTeammateInDanger(this Entity entity) {
		// Null-safe for the entity, but a non-null entity must carry a TeamComponent.
		return entity != null && entity.Get<TeamComponent>(ComponentType.TeamComponent).HasTeammateInDanger();
	}
	/// <summary>
	/// Both outs are reset to null first, so callers see null on a false result. On true they
	/// receive the TeamComponent's closest attacked teammate and that teammate's attacker.
	/// </summary>
	public static bool TryGetTeammateInDanger(this Entity entity, out Entity teammate, out Entity attacker) {
		bool gotResult = false;
		teammate = null;
		attacker = null;
		if(entity.HasTeammateInDanger()) {
			TeamComponent teamComp = entity.Get<TeamComponent>(ComponentType.TeamComponent);
			teammate = teamComp.ClosestAttackedTeammate;
			attacker = teamComp.ClosestTeammateAttacker;
			gotResult = true;
		}
		return gotResult;
	}
	public static GameObject GetViewGO(this Entity entity) {
		// Returns null for a null entity, a missing ViewComponent, or a null ViewGO. Unity's
		// overloaded == also treats a destroyed GameObject as null here.
		if (entity == null || !entity.Has<ViewComponent>(ComponentType.ViewComponent) || entity.Get<ViewComponent>(ComponentType.ViewComponent).ViewGO == null) {
			return null;
		}
		return entity.Get<ViewComponent>(ComponentType.ViewComponent).ViewGO;
	}
	public static bool HasViewGO(this Entity entity) {
		return entity.GetViewGO() != null;
	}
	public static bool HasViewCollider(this Entity entity) {
		// GetComponent looks only on ViewGO itself, so a collider on a child object does not
		// count.
		return entity.HasViewGO() && entity.GetViewGO().GetComponent<Collider>() != null;
	}

	/// <summary>
	/// Returns the point on the collider's world-space axis-aligned bounds nearest fromPosition; a
	/// point already inside the bounds comes back unchanged. Without a view collider, it falls back
	/// to the entity's pivot position. The entity must be non-null, because the fallback reads
	/// entity.Position.
	/// </summary>
	public static Vector3 GetClosestPositionToEntity(this Entity entity, Vector3 fromPosition) {
		if (!entity.HasViewCollider()) {
			return entity.Position;
		}
		return entity.Get<ViewComponent>(ComponentType.ViewComponent).ViewGO.GetComponent<Collider>().bounds.ClosestPoint(fromPosition);
	}
	/// <summary>
	/// A null target is ignored. Otherwise the mover, which needs a MoveComponent, heads to the
	/// target's position. The nearest bounds point is used only when the target has a view and the
	/// mover has a view collider, and GetClosestPositionToEntity still falls back to
	/// target.Position if the target itself has no collider.
	/// </summary>
	public static void MoveTowardsEntity(this Entity entity, Entity target) {
		if (target == null) {
			return;
		}
		Vector3 destination = target.Position;
		if (target.GetViewGO() != null && entity.HasViewCollider()) {
			destination = target.GetClosestPositionToEntity(entity.Position);
		}
		entity.Get<MoveComponent>(ComponentType.MoveComponent).StartMovingTo(destination);
	}
	//Is the specified entity valid & alive?
	public static bool IsValidAndAlive(this Entity entity) {
		// Liveness here means only IsActive; an active entity whose HealthComponent reports not
		// alive still passes.
		return entity != null && entity.IsActive;
	}
	public static HealthComponent GetHealthComponent(this Entity entity) {
		// No presence check: callers must know the entity has a HealthComponent.
		return entity.Get<HealthComponent>(ComponentType.HealthComponent);
	}
	//Is this entity a visible entity in the world?
	public static bool IsEntityVisible(this Entity entity) {
		// activeSelf reads the GameObject's own flag, not activeInHierarchy, so a child of an
		// inactive parent still counts as visible.
		if(entity != null && entity.GO != null && entity.GO.activeSelf) {
			return true;
		}
		return false;
	}
	//Set the outRef Target to this entity's TargetComponent.Target, and return true if it has one. Sets the Target to null and returns false if this entity has no valid target or no target component.
	public static bool GetValidTarget(this Entity entity, ref Entity target) {
		target = null;
		TargetComponent targetComponent = null;
		if (entity != null) {
			targetComponent = entity.Get<TargetComponent>(ComponentType.TargetComponent);

			// Target is copied only when the component itself judges it valid; otherwise the ref
			// stays null, as set at the top.
			if (targetComponent != null && targetComponent.IsTargetValid()) {
				target = targetComponent.Target;
				return true;
			}
		}
		return false;
	}
	public static bool IsDead(this Entity entity) {
		// An entity without a HealthComponent is reported as not dead, so !IsDead does not imply a
		// health check passed. The entity must be non-null.
		return entity.Has<HealthComponent>(ComponentType.HealthComponent) && !entity.Get<HealthComponent>(ComponentType.HealthComponent).IsAlive;
	}
	public static bool IsMoving(this Entity entity) {
		// False when there is no MoveComponent; the entity must be non-null.
		return entity.Has<MoveComponent>(ComponentType.MoveComponent) && entity.Get<MoveComponent>(ComponentType.MoveComponent).IsMoving;
	}
	public static bool IsCharacter(this Entity entity) {
		// Presence of a CharacterComponent is the whole test; no CharacterType is checked.
		return entity.Has<CharacterComponent>(ComponentType.CharacterComponent);
	}
	public static bool IsItem(this Entity entity) {
		// Decided by EntityType, not by an ItemComponent, so it can disagree with the hasId flag
		// written by SaveItemEntity.
		return entity.EntityType == EntityType.Item;
	}
	public static void EnableCharacterAI(this Entity entity, bool enable) {
		// Silently does nothing for entities without an AIBrainComponent.
		if(entity.Has<AIBrainComponent>(ComponentType.AIBrainComponent)){
			entity.Get<AIBrainComponent>(ComponentType.AIBrainComponent).EnableAI(enable);
		}
	}
	public static bool IsCapturable(this Entity entity) {
		// Reads the flag from CharacterRow, which must be non-null whenever the CharacterComponent
		// exists.
		return entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
			&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterRow.IsCapturable;
	}
	public static bool IsHireable(this Entity entity) {
		// Same pattern as IsCapturable, but reads CharacterRow.IsHireable.
		return entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
			&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterRow.IsHireable;
	}
	public static bool IsSelectable(this Entity entity) {
		// Characters must be both controllable locally and flagged selectable in their row.
		bool isSelectableCharacter = entity.IsEntityControllableLocally()
					&& entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
					&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterRow.IsSelectable;
		// Buildings need only their DataVO flag, with no team check, so an enemy building flagged
		// selectable returns true while an enemy warrior returns false.
		bool isSelectableBuilding = entity.Has<BuildingComponent>(ComponentType.BuildingComponent)
					&& entity.Get<BuildingComponent>(ComponentType.BuildingComponent).DataVO.IsSelectable;
		return isSelectableCharacter || isSelectableBuilding;
	}
	public static bool IsCritter(this Entity entity) {
		// This and the four type checks after it are null-safe and differ only in the
		// CharacterType compared.
		return entity != null && entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
			&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterType == CharacterType.Critter;
	}
	public static bool IsPlayer(this Entity entity) {
		return entity != null && entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
			&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterType == CharacterType.Player;
	}
	public static bool IsPet(this Entity entity) {
		return entity != null && entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
			&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterType == CharacterType.Pet;
	}
	public static bool IsWarrior(this Entity entity) {
		return entity != null && entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
			&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterType == CharacterType.Warrior;
	}
	public static bool IsVillager(this Entity entity) {
		return entity != null && entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
			&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterType == CharacterType.Villager;
	}
	public static bool IsIdleVillager(this Entity entity) {
		// Idle here means the resource type is Nothing, whereas IsVillagerIdle asks the
		// component's IsIdle. This method is not null-safe, and a villager must have a
		// CharacterResourceComponent, because that Get is not guarded.
		return entity.Has<CharacterComponent>(ComponentType.CharacterComponent)
			&& entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterType == CharacterType.Villager
			&& entity.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent).ResourceType == ResourceType.Nothing;
	}
	public static void SetVillagerIdle(this Entity entity) {
		// No-op for entities without a CharacterResourceComponent.
		if (entity.Has<CharacterResourceComponent>(ComponentType.CharacterResourceComponent)) {
			entity.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent).BecomeIdle();
		}
	}
	public static void HideVillagerToolsAndItems(this Entity entity) {
		// No-op for entities without a CharacterResourceComponent.
		if (entity.Has<CharacterResourceComponent>(ComponentType.CharacterResourceComponent)) {
			entity.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent).HideToolsAndItems();
		}
	}
	//Checks for a tag stored in hard-coded variables first, then the TagComponent
	public static bool HasTag(this Entity entity, string tag) {
		bool foundTag = false;
		if (entity != null && entity.Has<CharacterComponent>(ComponentType.CharacterComponent)) {
			EntityVO vo = entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterRow;
			// A null CharacterRow or a null tag collection counts as not found rather than
			// throwing.
			foundTag = vo != null && vo.Tags != null ? vo.Tags.Contains(tag) : false;
		}
		// The TagComponent is consulted only when the row lookup missed, so a row tag always wins.
		if(!foundTag && entity != null && entity.Has<TagComponent>(ComponentType.TagComponent)) {
			foundTag = entity.Get<TagComponent>(ComponentType.TagComponent).HasTag(tag);
		}
		return foundTag;
	}
	public static bool AddTag(this Entity entity, string tag) {
		// Returns TagComponent.AddTag's own result; a null entity or one without a TagComponent
		// returns false and stores nothing.
		return entity != null && entity.Has<TagComponent>(ComponentType.TagComponent) && entity.Get<TagComponent>(ComponentType.TagComponent).AddTag(tag);
	}
	public static void RemoveTag(this Entity entity, string tag) {
		// Silently ignores null entities and entities without a TagComponent.
		if(entity != null && entity.Has<TagComponent>(ComponentType.TagComponent)) {
			entity.Get<TagComponent>(ComponentType.TagComponent).RemoveTag(tag);
		}
	}
	/// <summary>
	/// Both corners are viewport points (0 to 1, origin bottom-left). startViewportPos must be the
	/// top-left corner and endViewportPos the bottom-right, because x is tested against start &lt;
	/// x &lt; end and y against end &lt; y &lt; start. Example: start (0.2, 0.8) and end (0.6, 0.3)
	/// accept (0.4, 0.5) but reject (0.4, 0.9). A rectangle given in the other corner order matches
	/// nothing. z &gt; 0 rejects points behind the camera, and Camera.main must exist.
	/// </summary>
	public static bool IsEntityOnScreenRect(this Entity entity, Vector3 startViewportPos, Vector3 endViewportPos) {
		if(entity != null && entity.GO != null && entity.GO.activeSelf) {
			Vector3 entityViewPos = Camera.main.WorldToViewportPoint(entity.Position);
			return entityViewPos.z > 0f && entityViewPos.x > startViewportPos.x && entityViewPos.x < endViewportPos.x && entityViewPos.y > endViewportPos.y && entityViewPos.y < startViewportPos.y;
		}
		return false;
	}
	public static bool IsEntityOnScreen(this Entity entity) {
		if (entity != null && entity.GO != null && entity.GO.activeSelf) {
			Vector3 entityViewPos = Camera.main.WorldToViewportPoint(entity.Position);
			// Edges are exclusive, so an entity exactly on the screen border counts as off-screen.
			return entityViewPos.z > 0f && entityViewPos.x > 0f && entityViewPos.x < 1f && entityViewPos.y > 0f && entityViewPos.y < 1f;
		}
		return false;
	}
	//Is this entity a building that should not be snapped to the building grid?
	public static bool IsNonGridBuilding(this Entity entity) {
		// The null check relies on Get giving null for a missing component, so non-buildings
		// simply return false.
		BuildingComponent buildingComponent = entity.Get<BuildingComponent>(ComponentType.BuildingComponent);
		if (buildingComponent != null && buildingComponent.IsNonGridBuilding()) {
			return true;
		}
		return false;
	}
	//Check if this entity is a building of the specified type and teamId.
	public static bool IsBuildingType(this Entity entity, BuildingType type, TeamID teamId) {
		BuildingComponent buildingComponent = entity.Get<BuildingComponent>(ComponentType.BuildingComponent);
		// The team must match exactly, so a building of the right type owned by another team
		// returns false.
		if (buildingComponent != null && buildingComponent.BuildingType == type && entity.TeamId == teamId) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// On false the out value is BuildingType.Nothing; a null entity is handled by IsBuilding.
	/// </summary>
	public static bool TryGetBuildingType(this Entity entity, out BuildingType buildingType) {
		bool isBuilding = false;
		buildingType = BuildingType.Nothing;
		if(entity.IsBuilding()) {
			buildingType = entity.Get<BuildingComponent>(ComponentType.BuildingComponent).BuildingType;
			isBuilding = true;
		}
		return isBuilding;
	}
	public static bool IsTargetable(this Entity entity) {
		// Precondition: an EntityComponent with a non-null VO.
		return entity.Get<EntityComponent>(ComponentType.EntityComponent).VO.IsTargetable;
	}
	public static bool IsTargetableIfBuilding(this Entity entity) {
		BuildingComponent buildComp = entity.Get<BuildingComponent>(ComponentType.BuildingComponent);
		// Non-buildings always count as targetable; only buildings can opt out.
		return buildComp != null ? buildComp.IsTargetable : true;
	}
	public static bool IsVillagerResourceType(this Entity entity, ResourceType type) {
		// False for entities without a CharacterResourceComponent; the entity must be non-null.
		return entity.Has<CharacterResourceComponent>(ComponentType.CharacterResourceComponent)
			&& entity.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent).ResourceType == type;
	}
	/// <summary>
	/// Null-safe variant that relies on Get returning null when the component is missing.
	/// </summary>
	public static bool IsVillagerIdle(this Entity entity) {
		if(entity != null) {
			CharacterResourceComponent resourceComponent = entity.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent);
			return resourceComponent != null && resourceComponent.IsIdle();
		}
		return false;
	}
	/// <summary>
	/// The building's resource type must equal the requested type or be Everything, and even then
	/// the result is its IsStorage flag. For example, an Everything building that isn't storage
	/// returns false for every type.
	/// </summary>
	public static bool CanStoreResourceOfType(this Entity entity, ResourceType type) {
		if (entity.Has<BuildingResourceComponent>(ComponentType.BuildingResourceComponent)) {
			if (entity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).ResourceType == type
				 || entity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).ResourceType == ResourceType.Everything) {
				return entity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).IsStorage;
			}
		}
		return false;
	}
	public static bool IsTargetInWeaponRange(this Entity entity, Entity target) {
		// A null or inactive target fails before the range test; the range itself is judged by
		// WeaponComponent.IsInWeaponRange against the target's pivot position.
		return entity.Has<WeaponComponent>(ComponentType.WeaponComponent) && target != null && IsValidAndAlive(target) && entity.Get<WeaponComponent>(ComponentType.WeaponComponent).IsInWeaponRange(target.Position);
	}
	public static bool IsTargetTooClose(this Entity entity) {
		// Once a valid target exists, the entity must also carry a WeaponComponent, because
		// GetWeaponRangeSqr does not check for one.
		if (entity != null && entity.Has<TargetComponent>(ComponentType.TargetComponent) && entity.Get<TargetComponent>(ComponentType.TargetComponent).IsTargetValid()){
			Entity target = entity.Get<TargetComponent>(ComponentType.TargetComponent).Target;
			// The margin subtracts 1 from the squared range, not from the range. Example: range 5
			// gives 25 - 1 = 24, so the target counts as too close within about 4.9 units.
			return entity != null && entity.IsPositionTooClose(target.Position, entity.GetWeaponRangeSqr() - 1.0f);
		}
		return false;
	}
	public static float GetWeaponRangeSqr(this Entity entity) {
		// No presence check: throws if there is no WeaponComponent.
		return entity.Get<WeaponComponent>(ComponentType.WeaponComponent).WeaponRangeSquared;
	}
	public static bool IsBuilding(this Entity entity) {
		// Null-safe; presence of a BuildingComponent is the only test.
		return entity != null && entity.Has<BuildingComponent>(ComponentType.BuildingComponent);
	}
	public static bool IsResourceSiteBuildingWithoutWorker(this Entity entity) {
		if (entity.Has<BuildingResourceComponent>(ComponentType.BuildingResourceComponent)) {
			BuildingResourceComponent resourceComp = entity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
			// A worker slot holding a null or inactive entity counts as empty.
			if (resourceComp.IsResourceSiteBuilding()
				&& !IsValid(resourceComp.Worker)) {
				return true;
			}
		}
		return false;
	}
	public static bool IsResourceSiteBuilding(this Entity entity) {
		// Delegates the site check to BuildingResourceComponent; false without one.
		return entity.Has<BuildingResourceComponent>(ComponentType.BuildingResourceComponent) && entity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).IsResourceSiteBuilding();
	}
	public static bool IsResourceBuilding(this Entity entity) {
		// Any resource type other than Nothing qualifies, including storage buildings.
		return entity.Has<BuildingResourceComponent>(ComponentType.BuildingResourceComponent) && entity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).ResourceType != ResourceType.Nothing;
	}
	/// <summary>
	/// Returns false with nothing changed if either entity is invalid or lacks its resource
	/// component. The worker is first detached from its previous site, so that site no longer
	/// points at it, then set idle, and only then handed to the new building. Reassigning to the
	/// same building clears it and sets it again.
	/// </summary>
	public static bool SetWorkerToResourceBuilding(Entity worker, Entity resourceBuilding) {
		if (!IsValid(worker) || !IsValid(resourceBuilding)) {
			return false;
		}
		CharacterResourceComponent resourceComp = worker.Get<CharacterResourceComponent>(ComponentType.CharacterResourceComponent);
		BuildingResourceComponent buildingResourceComp = resourceBuilding.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
		if (resourceComp == null || buildingResourceComp == null) {
			return false;
		}
		Entity currentResourceBuildingEntity = resourceComp.ResourceSiteEntity;
		if (IsValid(currentResourceBuildingEntity) && currentResourceBuildingEntity.Has<BuildingResourceComponent>(ComponentType.BuildingResourceComponent)) {
			currentResourceBuildingEntity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent).SetWorker(null);
		}
		worker.SetVillagerIdle();
		//This sets the new resource building and updates all of the UI variables correctly:
		buildingResourceComp.SetWorker(worker);
		return true;
	}

	public static bool IsPositionInFront(this Entity entity, Vector3 targetPos, float threshold = .9f) {
		// Compares the unit direction to the target with the entity's forward; the default 0.9
		// allows roughly 25.8 degrees either side. A target at the entity's own position
		// normalizes to zero, giving a dot of 0, which returns false.
		return Vector3.Dot((targetPos - entity.Position).normalized, entity.transform.forward) > threshold;
	}
	public static bool IsPositionTooClose(this Entity entity, Vector3 targetPos, float maxSqrDistance) {
		// Inclusive (<=) and in squared units, so callers pass a squared radius. Example: a point
		// 3 units away against 9 returns true.
		return (targetPos - entity.Position).sqrMagnitude <= maxSqrDistance;
	}
	public static bool IsEntityACloserThanEntityB(this Entity entity, Entity a, Entity b) {
		// An invalid a always loses, even when b is also invalid. A valid a beats an invalid b,
		// and two valid entities compare by squared distance from this entity.
		if (!IsValid(a)) {
			return false;
		} else if (!IsValid(b)) {
			return true;
		}
		return IsPointACloserThanPointB(entity, a.Position, b.Position);
	}
	public static bool IsPointACloserThanPointB(this Entity entity, Vector3 aPos, Vector3 bPos) {
		float distA = (aPos - entity.Position).sqrMagnitude;
		float distB = (bPos - entity.Position).sqrMagnitude;
		// Strictly less, so equal distances return false.
		return distA < distB;
	}
	/// <summary>
	/// Same 0.9 dot test as IsPositionInFront, but measured against the forward of the object that
	/// rotates the weapon: turret, then view, then the entity's own GameObject.
	/// </summary>
	public static bool IsTargetInFront(this Entity entity, Vector3 targetPos) {
		Vector3 targetDirectionNormalized = (targetPos - entity.Position).normalized;
		GameObject weaponGO = entity.GetRotatingGOForWeapon();
		return Vector3.Dot(targetDirectionNormalized, weaponGO.transform.forward) > .9f;
	}
	public static bool IsTargetValid(this Entity entity) {
		if (entity != null) {
			TargetComponent targetComponent = entity.Get<TargetComponent>(ComponentType.TargetComponent);
			// Null-safe wrapper that relies on Get returning null for a missing TargetComponent.
			return targetComponent != null && targetComponent.IsTargetValid();
		}
		return false;
	}
	// Returns the GameObject that's meant to rotate the weapon: the turret if there is one,
	// otherwise the view, otherwise the entity's own GameObject.
	public static GameObject GetRotatingGOForWeapon(this Entity entity) {
		GameObject turretGO = entity.GO;
		if (entity.Has<TurretComponent>(ComponentType.TurretComponent) && entity.Get<TurretComponent>(ComponentType.TurretComponent).TurretGO != null) {
			turretGO = entity.Get<TurretComponent>(ComponentType.TurretComponent).TurretGO;
		} else if (entity.Has<ViewComponent>(ComponentType.ViewComponent) && entity.Get<ViewComponent>(ComponentType.ViewComponent).ViewGO != null) {
			turretGO = entity.Get<ViewComponent>(ComponentType.ViewComponent).ViewGO;
		}
		return turretGO;
	}
	public static Vector3 GetHitPosition(this Entity entity) {
		// Default aim point is one unit above the pivot. For example, an entity at (2, 0, 5)
		// without a HitLocator yields (2, 1, 5).
		Vector3 entityPosition = entity.Position + Vector3.up;
		//If we have a HitPoint, then we aim for that
		if (entity.Has<TargetComponent>(ComponentType.TargetComponent)) {
			TargetComponent targetComp = entity.Get<TargetComponent>(ComponentType.TargetComponent);
			// The HitLocator belongs to this entity's own TargetComponent and, when present,
			// replaces the default entirely.
			if (targetComp.HitLocator != null) {
				entityPosition = targetComp.HitLocator.transform.position;
			}
		}
		return entityPosition;
	}

	//Go through each entity in entityList that's valid, and calls predicate on it. If predicate returns true, add 1 to count. Return count.
	public static int GetEntityCount(List<Entity> entityList, Func<Entity, bool> predicate) {
		int count = 0;
		for (int i = 0; i < entityList.Count; ++i) {
			Entity entity = entityList[i];
			// IsValidAndAlive runs first, so the predicate never sees null or inactive entries.
			if (EntityUtils.IsValidAndAlive(entity) && predicate(entity)) {
				count++;
			}
		}
		return count;
	}

    /// <summary>
    /// Applies processFunction with the shared writer to every entry that passes the same filter as
    /// GetEntityCount. No count is written here, but GetEntityCount called with the same list and
    /// predicate gives exactly the number of records written, which is what LoadEntities needs.
    /// </summary>
    public static void IterateThroughEntityList(List<Entity> entityList, Func<Entity, bool> predicate, Action<ES2Writer, Entity> processFunction, ES2Writer writer) {
        for (int i = 0; i < entityList.Count; ++i) {
            Entity entity = entityList[i];
            if (EntityUtils.IsValidAndAlive(entity) && predicate(entity)) {
                processFunction(writer, entity);
            }
        }
    }

	/// <summary>
	/// Every record is read through LoadEntity, so item records loaded here must use the SaveEntity
	/// layout, not SaveItemEntity's.
	/// </summary>
	public static void LoadEntities(int count, ES2Reader reader, EntityType type) {
		// SpawnCharacter is the default. Only Building and Item swap it, and any other type logs
		// the error but still loads with SpawnCharacter.
		Func<String, Vector3, TeamID, Entity> loadFunction = Context.Me.SpawnManager.SpawnCharacter;
		switch (type) {
			case EntityType.Building:
			loadFunction = Context.Me.SpawnManager.SpawnBuilding;
			break;

			case EntityType.Item:
			loadFunction = Context.Me.SpawnManager.SpawnItem;
			break;
			
			default:
			Debug.LogErrorFormat("Error: Entity type not supported for loading from GameplayManager: {0}", type);
			break;
		}
		for (int i = 0; i < count; i++) {
			LoadEntity(reader, loadFunction);
		}
	}

	public static Entity LoadItemEntity(ES2Reader reader) {
		// Reads fields in SaveItemEntity's order. The id stays null when the saved flag is false.
		String typeId = reader.Read<String>();
		TeamID teamId = (TeamID)reader.Read<int>();
		float health = reader.Read<float>();
		Vector3 position = reader.Read<Vector3>();
		bool hasId = reader.Read<bool>();
		String id = null;
		if (hasId) {
			id = reader.Read<String>();
		}
		Entity entity = Context.Me.SpawnManager.SpawnItem(typeId, position, teamId, id);
		// Assumes SpawnItem returned an entity with a HealthComponent; saved health is applied
		// after spawning.
		entity.Get<HealthComponent>(ComponentType.HealthComponent).SetCurHealth(health);
		return entity;
	}

	/// <summary>
	/// Record layout: type id, team as int, current health, position, then a bool for ItemComponent
	/// presence followed by the item VO's Id when true.
	/// </summary>
	public static void SaveItemEntity(ES2Writer writer, Entity entity) {
		//General Type info
		writer.Write<String>(entity.TypeId);
		writer.Write<int>((int)entity.TeamId);
		//Health
		writer.Write<float>(entity.Get<HealthComponent>(ComponentType.HealthComponent).CurHealth);
		//Transform
		writer.Write<Vector3>(entity.Position);
		//Item
		bool hasId = entity.Has<ItemComponent>(ComponentType.ItemComponent);
		writer.Write<bool>(hasId);
		if (hasId) {
			writer.Write<String>(entity.Get<ItemComponent>(ComponentType.ItemComponent).VO.Id);
		}
	}
	/// <summary>
	/// Reads fields in SaveEntity's order; the stance int defaults to 0 and is used only when the
	/// flag was saved true.
	/// </summary>
	public static Entity LoadEntity(ES2Reader reader, Func<String, Vector3, TeamID, Entity> spawnFunction) {
		//General Type info
		String typeId = reader.Read<String>();
		TeamID teamId = (TeamID)reader.Read<int>();
		//Health
		float health = reader.Read<float>();
		//Transform
		Vector3 position = reader.Read<Vector3>();
		//Stance
		bool hasStance = reader.Read<bool>();
		int stanceType = 0;
		if (hasStance) {
			stanceType = reader.Read<int>();
		}

		Entity entity = spawnFunction(typeId, position, teamId);
		// A loaded Player character claims its team's PlayerManager when PlayerId already equals
		// its type id, or when PlayerId is still null, in which case the type id is adopted first.
		// If the team's PlayerId already names a different type, the entity is demoted to a
		// warrior. The team must have a player context.
		if (entity.Has<CharacterComponent>(ComponentType.CharacterComponent) && entity.Get<CharacterComponent>(ComponentType.CharacterComponent).CharacterType == CharacterType.Player) {
			PlayerManager playerManager = Context.Me.PlayerContextManager.GetPlayer(teamId).PlayerManager;
			if (playerManager.PlayerId == typeId && playerManager.PlayerId != null) {
				playerManager.SetPlayer(entity);
			} else if (playerManager.PlayerId == null) {
				playerManager.SetPlayerId(typeId);
				playerManager.SetPlayer(entity);
			} else {
				ConvertPlayerToWarrior(entity);
			}
		}
		entity.Get<HealthComponent>(ComponentType.HealthComponent).SetCurHealth(health);
		// The saved stance is applied after any demotion, so it overrides the FollowTeamLeader
		// stance that ConvertPlayerToWarrior sets.
		if (hasStance) {
			entity.Get<StanceComponent>(ComponentType.StanceComponent).SetStance((StanceType)stanceType);
		}

		return entity;
	}

	/// <summary>
	/// Writes the record LoadEntity expects; the entity must have a HealthComponent.
	/// </summary>
	public static void SaveEntity(ES2Writer writer, Entity entity) {
		//General Type info
		writer.Write<String>(entity.TypeId);
		writer.Write<int>((int)entity.TeamId);
		//Health
		writer.Write<float>(entity.Get<HealthComponent>(ComponentType.HealthComponent).CurHealth);
		//Transform
		writer.Write<Vector3>(entity.Position);
		//Stance
		bool hasStance = entity.Has<StanceComponent>(ComponentType.StanceComponent);
		writer.Write<bool>(hasStance);
		if (hasStance) {
			writer.Write<int>((int)entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType);
		}
	}

	public static void LoadBuildingEntity(ES2Reader reader, CreateBuildingDelegate createBuildingFunc) {
		// The fixed header is read in SaveBuildingEntity's order. The int after the type id is the
		// saved team, read only to move past it.
		int row = reader.Read<int>();
		int col = reader.Read<int>();
		String typeId = reader.Read<String>();
		reader.Read<int>();
		float maxHealth = reader.Read<float>();
		float curHealth = reader.Read<float>();
		float baseDefence = reader.Read<float>();
		Vector3 position  = reader.Read<Vector3>();
		int level = reader.Read<int>();

		Entity building = null;
		// The resource, weapon and research sections are read only when didCreate is true.
		bool didCreate = createBuildingFunc(typeId, row, col, position, out building);
		if (didCreate) {
			if (building != null) {
				HealthComponent healthComp = building.Get<HealthComponent>(ComponentType.HealthComponent);
				// Current health is set after SetAllHealth, so the saved current value is the last
				// one written.
				healthComp.SetAllHealth(maxHealth);
				healthComp.SetCurHealth(curHealth);
				healthComp.BaseDefense = baseDefence;
				building.Get<BuildingComponent>(ComponentType.BuildingComponent).SetLevelNumber(level);
			}
			bool hasResourceComp = reader.Read<bool>();
			if (hasResourceComp) {
				BuildingResourceComponent resourceComp = building.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
				int resourceMaxAmount = reader.Read<int>();
				int resourceCollectionAmount = reader.Read<int>();
				resourceComp.SetResourceAmount(resourceMaxAmount, resourceCollectionAmount);

				bool hasWorker = reader.Read<bool>();
				if (hasWorker) {
					Vector3 positionOfWorker = reader.Read<Vector3>();
					String prototypeIdOfWorker = reader.Read<String>();
					// Only the worker's position and type id are saved, so a listener is asked to
					// supply a worker. HasWorker is checked right after SendEvent returns; if no
					// worker is attached by then, the error is logged and the saved position is
					// dropped.
					Context.Me.EventManager.SendEvent(EventId.SaveGameLoadWorkerNeeded, building, prototypeIdOfWorker);
					if (resourceComp.HasWorker()) {
						resourceComp.Worker.GO.transform.position = positionOfWorker;
					} else {
						Debug.LogErrorFormat("BuildingManager->Load: Failed to load worker.");
					}
				}
			}
			bool hasWeaponComp = reader.Read<bool>();
			if (hasWeaponComp) {
				WeaponComponent weaponComp = building.Get<WeaponComponent>(ComponentType.WeaponComponent);
				// Only the base attack power is stored for the weapon; the building must carry a
				// WeaponComponent when the flag is true.
				weaponComp.BaseAttackPower = reader.Read<float>();
			}
			//Only Statues have the research component:
			bool hasResearchComp = reader.Read<bool>();
			if (hasResearchComp) {
				ResearchComponent researchComp = building.Get<ResearchComponent>(ComponentType.ResearchComponent);
				// The nested flags mirror SaveBuildingEntity: the timer, started flag and level
				// exist only when a research id was saved.
				bool hasResearchId = reader.Read<bool>();
				if (hasResearchId) {
					String researchId = reader.Read<String>();
					bool hasResearchStarted = reader.Read<bool>();
					float researchTimer = reader.Read<float>();
					int researchLevel = reader.Read<int>();
					researchComp.Set(researchId, hasResearchStarted, researchTimer, researchLevel);
				}
			}
		} else {
			Debug.LogErrorFormat("BuildingManager->Load: Couldn't load building ({0}) at row: {1}, col: {2}", typeId, row, col);
		}
	}

	/// <summary>
	/// Null or inactive entities write nothing at all, not even a placeholder, so any record count
	/// kept by the caller must exclude them.
	/// </summary>
	public static void SaveBuildingEntity(ES2Writer writer, Entity entity, int row, int col) {
		if (entity == null || !entity.IsActive) {
			return;
		}
		writer.Write<int>(row);
		writer.Write<int>(col);
		writer.Write<String>(entity.TypeId);
		writer.Write<int>((int)entity.TeamId);
		HealthComponent healthComp = entity.Get<HealthComponent>(ComponentType.HealthComponent);
		writer.Write<float>(healthComp.MaxHealth);
		writer.Write<float>(healthComp.CurHealth);
		writer.Write<float>(healthComp.BaseDefense);
		writer.Write<Vector3>(entity.Position);
		// Requires a HealthComponent and a BuildingComponent; the field order matches
		// LoadBuildingEntity's header.
		writer.Write<int>(entity.Get<BuildingComponent>(ComponentType.BuildingComponent).LevelNumber);
		bool hasResourceComp = entity.Has<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
		writer.Write<bool>(hasResourceComp);
		if (hasResourceComp) {
			BuildingResourceComponent resourceComp = entity.Get<BuildingResourceComponent>(ComponentType.BuildingResourceComponent);
			writer.Write<int>(resourceComp.ResourceMaxAmount);
			writer.Write<int>(resourceComp.ResourceCollectionAmount);
			// The worker is saved by position and type id only, which LoadBuildingEntity uses to
			// request a replacement.
			bool hasWorker = resourceComp.HasWorker();
			writer.Write<bool>(hasWorker);
			if (hasWorker) {
				writer.Write<Vector3>(resourceComp.Worker.Position);
				writer.Write<String>(resourceComp.Worker.TypeId);
			}
		}
		bool hasWeaponComp = entity.Has<WeaponComponent>(ComponentType.WeaponComponent);
		writer.Write<bool>(hasWeaponComp);
		if (hasWeaponComp) {
			writer.Write<float>(entity.Get<WeaponComponent>(ComponentType.WeaponComponent).BaseAttackPower);
		}
		//Only Statues have the research component:
		bool hasResearchComp = IsBuildingType(entity, BuildingType.Statue, entity.TeamId);
		writer.Write<bool>(hasResearchComp);
		if (hasResearchComp) {
			ResearchComponent researchComp = entity.Get<ResearchComponent>(ComponentType.ResearchComponent);
			writer.Write<bool>(researchComp.HasResearchIdSet);
			if (researchComp.HasResearchIdSet) {
				writer.Write<String>(researchComp.ResearchId);
				writer.Write<bool>(researchComp.HasResearchStarted);
				writer.Write<float>(researchComp.ResearchTimer);
				writer.Write<int>(researchComp.ResearchLevel);
			}
		}
	}

	/// <summary>
	/// Does nothing for null, for units without a CharacterComponent, and for units that are not
	/// Player type. A converted unit becomes a Warrior and, if it has a StanceComponent, switches
	/// to FollowTeamLeader.
	/// </summary>
	public static void ConvertPlayerToWarrior(Entity unit) {
		if (unit == null) {
			return;
		}
		CharacterComponent characterComp = unit.Get<CharacterComponent>(ComponentType.CharacterComponent);
		if (characterComp == null) {
			return;
		}
		if (characterComp.CharacterType == CharacterType.Player) {
			characterComp.SetCharacterType(CharacterType.Warrior);
			//Set new moving stance:
			StanceComponent stanceComp = unit.Get<StanceComponent>(ComponentType.StanceComponent);
			if (stanceComp != null) {
				stanceComp.SetStance(StanceType.FollowTeamLeader);
			}
		}
	}
}

/*
 * Base of the input components that InputManager adds for each camera view. A component reads the
 * pointer only while CanUpdate: the game is running, its own view is the current one and its
 * InputManager belongs to the local player. The touch queries count touches. TapHandler is what a
 * component calls when it detects a tap: HandleTap, which in the top-down view turns the tap into a
 * command: a ray from the camera through the pointer finds the tapped entity (its collider, or the
 * nearest entity to the ground point), the final ship, or the ground. A tapped unit of the local team is
 * selected (EntitySelected), a tapped selectable building of the local team is selected
 * (BuildingEntitySelected), a tapped resource site gets the selected villager as its worker, and a
 * tapped entity that the selected units may target becomes their target. A tap on the ship sends
 * FinalShipTapped. Anything else is a tap on the ground: GroundTapped goes out and the selected
 * unit or group walks there. Split-screen modes limit each side's taps to its part of the screen.
 */
using UnityEngine;

public abstract class InputComponentBase : GameComponentBase
{
    private const float TAP_RAY_DISTANCE = 1000f;
    private const float CHARACTER_PICK_RADIUS = 1.5f;
    private const float BUILDING_PICK_RADIUS = 2.5f;

    /// <summary>
    /// Called with no arguments when the component detects a tap.
    /// </summary>
    protected System.Action TapHandler { get; private set; }

    private InputManager inputManager;
    private GameViewType viewType;

    public InputComponentBase()
    {
        TapHandler = HandleTap;
    }

    public override void OnAddedToContainer(GameObject parentGO)
    {
        base.OnAddedToContainer(parentGO);

        SetGO(parentGO);
    }

    public void Setup(InputManager inputManager, GameViewType viewType)
    {
        this.inputManager = inputManager;
        this.viewType = viewType;
    }

    public bool CanUpdate()
    {
        if (!inputManager.IsLocalInput() || !Context.Me.IsGameplayActive())
        {
            return false;
        }

        return viewType == GameViewType.TopDownView ? Context.Me.GameplayManager.IsTopDownView() : Context.Me.GameplayManager.IsThirdPersonView();
    }

    public virtual bool IsNoTouchPresent()
    {
        return Input.touchCount == 0;
    }

    public virtual bool IsOnlyOneTouchPresent()
    {
        return Input.touchCount == 1;
    }

    public virtual bool IsMoreThanOneTouchPresent()
    {
        return Input.touchCount > 1;
    }

    private Vector3 GetPointerPosition()
    {
        if (Input.touchCount > 0)
        {
            return Input.GetTouch(0).position;
        }
        return Input.mousePosition;
    }

    #region Tap

    /// <summary>
    /// Only the top-down view turns taps into commands; the third-person view aims at the crosshair
    /// instead.
    /// </summary>
    private void HandleTap()
    {
        if (!Context.Me.GameplayManager.IsTopDownView())
        {
            return;
        }

        Vector3 pointerPos = GetPointerPosition();
        if (!IsInsideInputBounds(pointerPos))
        {
            return;
        }

        RaycastHit hit;
        if (!Physics.Raycast(Camera.main.ScreenPointToRay(pointerPos), out hit, TAP_RAY_DISTANCE))
        {
            return;
        }

        Vector3 groundPos = hit.point;
        groundPos.y = 0f;

        Entity entity = GetTappedEntity(hit, groundPos);
        if (entity != null)
        {
            if (!HandleEntityTap(entity))
            {
                HandleGroundTap(groundPos);
            }
        }
        else if (IsFinalShip(hit.collider))
        {
            Context.Me.EventManager.SendEvent(EventId.FinalShipTapped);
        }
        else
        {
            HandleGroundTap(groundPos);
        }
    }

    /// <summary>
    /// False when the tap means nothing for this entity, so it counts as a tap on the ground.
    /// </summary>
    private bool HandleEntityTap(Entity entity)
    {
        TeamID localTeamId = Context.Me.PlayerContextManager.LocalPlayerTeamId;
        bool isLocalTeam = entity.TeamId == localTeamId;
        Entity selectedEntity = GetSelectedLocalEntity();

        if (EntityUtils.IsBuilding(entity))
        {
            if (isLocalTeam && EntityUtils.IsVillager(selectedEntity) && EntityUtils.IsResourceSiteBuilding(entity))
            {
                if (EntityUtils.SetWorkerToResourceBuilding(selectedEntity, entity))
                {
                    Context.Me.EventManager.SendEvent(EventId.VillagerAssignedNewResourceSiteManually, selectedEntity);
                    return true;
                }
            }

            if (isLocalTeam && EntityUtils.IsSelectable(entity))
            {
                Context.Me.EventManager.SendEvent(EventId.BuildingEntitySelected, entity);
                return true;
            }
        }
        else if (isLocalTeam && EntityUtils.IsCharacter(entity) && EntityUtils.IsSelectable(entity))
        {
            Context.Me.EventManager.SendEvent(EventId.EntitySelected, entity);
            return true;
        }

        return AssignTarget(entity);
    }

    /// <summary>
    /// The selected unit, or each member of the selected group, takes the entity as its manual
    /// target where its TargetComponent accepts it, and walks towards it.
    /// </summary>
    private bool AssignTarget(Entity target)
    {
        SelectionManager selectionManager = Context.Me.SelectionManager;
        bool isAssigned = false;

        if (selectionManager.IsSecondarySelectionOn)
        {
            selectionManager.AssignTargetToSecondarySelections(target);
            for (int i = 0; i < selectionManager.SecondarySelectedEntities.Count; ++i)
            {
                Entity entity = selectionManager.SecondarySelectedEntities[i];
                if (EntityUtils.IsValidAndAlive(entity) && entity.Has<TargetComponent>(ComponentType.TargetComponent)
                    && entity.Get<TargetComponent>(ComponentType.TargetComponent).ManualTarget == target)
                {
                    isAssigned = true;
                }
            }
        }
        else
        {
            Entity selectedEntity = GetSelectedLocalEntity();
            if (selectedEntity != null && selectedEntity != target && EntityUtils.TrySetManualTargetIfValid(selectedEntity, target))
            {
                EntityUtils.SetDestination(selectedEntity, target.Position);
                isAssigned = true;
            }
        }

        return isAssigned;
    }

    private void HandleGroundTap(Vector3 groundPos)
    {
        Context.Me.EventManager.SendEvent(EventId.GroundTapped, groundPos);

        SelectionManager selectionManager = Context.Me.SelectionManager;
        if (selectionManager.IsSecondarySelectionOn)
        {
            selectionManager.MoveSecondarySelections(groundPos);
        }
        else
        {
            Entity selectedEntity = GetSelectedLocalEntity();
            if (selectedEntity != null && selectedEntity.Has<MoveComponent>(ComponentType.MoveComponent))
            {
                EntityUtils.TrySetManualTargetIfValid(selectedEntity, null);
                EntityUtils.SetManualDestination(selectedEntity, groundPos);
            }
        }
    }

    private Entity GetSelectedLocalEntity()
    {
        Entity selectedEntity = Context.Me.SelectionManager.SelectedEntity;
        if (EntityUtils.IsValidAndAlive(selectedEntity) && selectedEntity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
        {
            return selectedEntity;
        }
        return null;
    }

    /// <summary>
    /// The entity whose collider the ray hit, else the nearest live entity around the ground
    /// point, so a tap need not land exactly on a unit.
    /// </summary>
    private Entity GetTappedEntity(RaycastHit hit, Vector3 groundPos)
    {
        if (hit.collider != null)
        {
            EntityRef entityRef = hit.collider.transform.root.GetComponent<EntityRef>();
            if (entityRef != null && IsTappable(entityRef.Entity))
            {
                return entityRef.Entity;
            }
        }

        Entity closestEntity = null;
        float closestDistSqr = float.MaxValue;
        foreach (TeamID teamId in System.Enum.GetValues(typeof(TeamID)))
        {
            var entityList = Context.Me.TeamManager.GetTeam(teamId).EntityList;
            for (int i = 0; i < entityList.Count; ++i)
            {
                Entity entity = entityList[i];
                if (!IsTappable(entity))
                {
                    continue;
                }

                Vector3 offset = entity.Position - groundPos;
                offset.y = 0f;
                float pickRadius = EntityUtils.IsBuilding(entity) ? BUILDING_PICK_RADIUS : CHARACTER_PICK_RADIUS;
                float distSqr = offset.sqrMagnitude;
                if (distSqr <= pickRadius * pickRadius && distSqr < closestDistSqr)
                {
                    closestEntity = entity;
                    closestDistSqr = distSqr;
                }
            }
        }

        return closestEntity;
    }

    // Only buildings and characters can be selected or targeted: effects and projectiles are passed over.
    private static bool IsTappable(Entity entity)
    {
        return EntityUtils.IsValidAndAlive(entity) && !EntityUtils.IsDead(entity)
            && (EntityUtils.IsBuilding(entity) || EntityUtils.IsCharacter(entity));
    }

    private bool IsFinalShip(Collider collider)
    {
        if (collider == null)
        {
            return false;
        }

        SceneObjectContainer container = SceneObjectContainer.Instance;
        for (Transform t = collider.transform; t != null; t = t.parent)
        {
            if (t.gameObject == container.FinalShip || t.gameObject == container.DefaultLevelFinalShip)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// In split-screen modes each side only takes taps inside its own x range of the viewport.
    /// </summary>
    private bool IsInsideInputBounds(Vector3 pointerPos)
    {
        GameModeObject gameMode = Context.Me.GameplayManager.GameModeObject;
        if (!gameMode.HasInputViewportBounds())
        {
            return true;
        }

        Vector3 bounds = gameMode.GetInputViewPortXBounds(inputManager.TeamId);
        float viewportX = pointerPos.x / Screen.width;
        return viewportX >= bounds.x && viewportX <= bounds.y;
    }

    #endregion
}

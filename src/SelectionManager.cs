/*
 * Tracks two kinds of unit selection for the local team, plus one selected building site, and
 * keeps animated ground markers in step with them. A single unit is stored as SelectedEntity. A
 * group is stored in SecondarySelectedEntities, with a mirroring hash set, and the two kinds are
 * exclusive: choosing one clears the other. OnEvent turns game and HUD events into calls to
 * SelectEntity, SelectBuildingEntity, SelectSecondaryEntities and their deselect counterparts, and
 * those calls send selection-changed events back out. DoLateUpdate then moves the markers under
 * their units each frame, pairing group members with pooled marker clones by list index.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SelectionManager : ManagerBase
{
    //---- Properties ------

    public Entity SelectedEntity { get; private set; }

    /// <summary>
    /// Set true by SelectEntity and false by DeselectEntity, so the hero HUD button can use it to
    /// toggle between the two.
    /// </summary>
    public bool IsEntitySelected { get; private set; }
    /// <summary>
    /// True only while a group selection built by one of the SelectSecondaryEntities methods holds
    /// at least one unit.
    /// </summary>
    public bool IsSecondarySelectionOn { get; private set; }
    /// <summary>
    /// Keeps insertion order, because DoLateUpdate pairs entry i with marker clone i in
    /// secondarySelectorGOList.
    /// </summary>
    public List<Entity> SecondarySelectedEntities { get; private set; }

    /// <summary>
    /// Mirrors SecondarySelectedEntities so AddSecondaryEntity can reject duplicates without
    /// scanning the list.
    /// </summary>
    public HashSet<Entity> SecondarySelectedEntitiesHashSet { get; private set; }
    private GameObject SecondarySelectorPrefabGO { get; set; }
    /// <summary>
    /// Child object named CAM_POS_GO under the selected entity's GameObject, looked up again each
    /// time the selected entity changes.
    /// </summary>
    public GameObject SelectedEntityCamPosGO { get; private set; }

    public Entity SelectedBuildingEntity { get; private set; }
    private GameObject SelectedSiteGO { get; set; }

    private GameObject SelectedCharacterGO { get; set; }

    private GameObject SelectedGroundPosGO { get; set; }
    /// <summary>
    /// Pool of marker clones for group members; it grows as needed and is never shrunk, and unused
    /// clones are only deactivated.
    /// </summary>
    private List<GameObject> secondarySelectorGOList;
    private const string CAM_POS_GO = "CamPos";
    //----- Private Data ------

    private Sequence selectedGroundPosSequence;
    private bool isSiteSelectorHiding;

    /// <summary>
    /// The collections are created here rather than in Initialize, so they exist before any event
    /// or update reaches the manager.
    /// </summary>
    public SelectionManager()
    {
        SecondarySelectedEntities = new List<Entity>();
        SecondarySelectedEntitiesHashSet = new HashSet<Entity>();
        secondarySelectorGOList = new List<GameObject>();
    }

    /// <summary>
    /// Finds the marker objects by name under the scene's Selectors root and starts each one
    /// hidden. Most later methods use these markers without a null check, so the named children
    /// must exist for selection to work.
    /// </summary>
    public override void Initialize()
    {
        GameObject selectorsRoot = SceneObjectContainer.Instance.Selectors;
        selectorsRoot.SetActive(true);

        IsEntitySelected = false;
        IsSecondarySelectionOn = false;
        SelectedEntity = null;
        SelectedEntityCamPosGO = null;
        SelectedBuildingEntity = null;

        SelectedSiteGO = Utils.FindGameObject(selectorsRoot, "SelectedSite");
        if (SelectedSiteGO != null)
        {
            SelectedSiteGO.SetActive(false);
        }

        SelectedCharacterGO = Utils.FindGameObject(selectorsRoot, "SelectedCharacter");
        if (SelectedCharacterGO != null)
        {
            SelectedCharacterGO.SetActive(false);
        }
        
        SecondarySelectorPrefabGO = Utils.FindGameObject(selectorsRoot, "SecondarySelectorPrefab");
        if (SecondarySelectorPrefabGO != null)
        {
            SecondarySelectorPrefabGO.SetActive(false);
        }

        SelectedGroundPosGO = Utils.FindGameObject(selectorsRoot, "SelectedGroundPos");
        if (SelectedGroundPosGO != null)
        {
            SelectedGroundPosGO.SetActive(false);
        }
    }

    /// <summary>
    /// Each ID listed here is handled by a case in OnEvent; IDs without a case there are ignored.
    /// </summary>
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.EntitySelected);
        ObserveEvent(EventId.BuildingEntitySelected);
        ObserveEvent(EventId.BuildingSpawned);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.GameViewToggled);
        ObserveEvent(EventId.GroundTapped);
        ObserveEvent(EventId.UIBuildingCreatePopupCloseClicked);
        ObserveEvent(EventId.VillagerAssignedNewResourceSiteManually);
        ObserveEvent(EventId.UIHeroHUDSelectButtonClicked);
        ObserveEvent(EventId.UIHUDSelectSimilarUnitsButtonClicked);
        ObserveEvent(EventId.UISelectAllHUDButtonClicked);
        ObserveEvent(EventId.UISelectRectangleReleased);
        ObserveEvent(EventId.UIStatuePopupCloseClicked);
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.StanceChangeRequested);
    }

	/// <summary>
	/// Callback run at the end of the ground-tap sequence, once the marker has shrunk.
	/// </summary>
	private void HideSelectedGroundPosGO()
    {
        SelectedGroundPosGO.SetActive(false);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.EntityInitialized:
            {
                Entity entity = args.Entity;
                // Selects a newly created local-team character automatically, but only when no
                // living unit is selected yet. Villagers are excluded, so they never take the
                // selection this way.
                if (entity != null
                    && EntityUtils.IsSelectable(entity)
                    && EntityUtils.IsCharacter(entity)
                    && !EntityUtils.IsVillager(entity)
                    && !EntityUtils.IsValidAndAlive(SelectedEntity)
                    && entity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId)
                {
                    SelectEntity(entity);
                }
                break;
            }
            case EventId.EntityDied:
            {
                Entity entity = args.Entity;
                if (entity != null)
                {
                    // Only the matching selection is cleared. A dead unit that is a group member
                    // stays in the list, and DoLateUpdate hides its marker because the entity is
                    // no longer active.
                    if (entity == SelectedEntity)
                    {
                        DeselectEntity();
                    }
                    else if (entity == SelectedBuildingEntity)
                    {
                        DeselectBuildingEntity();
                    }
                }
                break;
            }
            case EventId.UIHeroHUDSelectButtonClicked:
            {
                // Toggles: if nothing is selected, the main player's character is selected;
                // otherwise the current selection is cleared, whichever unit that is.
                if (!IsEntitySelected)
                {
                    Entity player = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
                    if (EntityUtils.IsValid(player) && EntityUtils.IsSelectable(player) && EntityUtils.IsCharacter(player))
                    {
                        SelectEntity(player);
                    }
                }
                else
                {
                    DeselectEntity();
                }
                break;
            }
            case EventId.UIHUDSelectSimilarUnitsButtonClicked:
            {
                if (EntityUtils.IsValid(SelectedEntity))
                {
                    // Kept in a local because SelectSecondaryEntities calls DeselectEntity, which
                    // nulls SelectedEntity before the type filter runs. The explicit group clear
                    // is needed because SelectSecondaryEntities only adds to the existing group.
                    Entity selectedEntity = SelectedEntity;
                    DeselectSecondaryEntities();
                    SelectSecondaryEntities(selectedEntity.TypeId);
                }
                break;
            }
            case EventId.UISelectAllHUDButtonClicked:
            {
                // Toggles on the flag rather than the list count, so a second press clears the
                // group instead of adding to it.
                if (!IsSecondarySelectionOn)
                {
                    SelectSecondaryEntities();
                }
                else
                {
                    DeselectSecondaryEntities();
                }
                break;
            }
            case EventId.BuildingSpawned:
            {
                Entity entity = args.Entity;
                if (entity != null) {
                    var buildingPosition = entity.Position;
                    var selectedSitePosition = SelectedSiteGO.transform.position;
                    // A building appearing at the marked site, within a tolerance of 0.001, ends
                    // the site selection. The marker was placed with y forced to 0 in
                    // SelectBuildingEntity.
                    if(Utils.IsEqual(buildingPosition, selectedSitePosition, 0.001f))
                    {
                        DeselectBuildingEntity();
                    }
                }
                break;
            }
            case EventId.EntitySelected:
            {
                Entity entity = args.Entity;
                if (EntityUtils.IsValidAndAlive(entity)
                    && EntityUtils.IsSelectable(entity)
                    && EntityUtils.IsCharacter(entity))
                {
                    SelectEntity(entity);
                    // SelectEntity has already set the flag; this reassignment applies only when
                    // the chosen unit is the main player's character.
                    if (SelectedEntity == Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player)
                    {
                        IsEntitySelected = true;
                    }
                }
                break;
            }
            case EventId.BuildingEntitySelected:
            {
                // Only entities with a BuildingComponent that also pass IsSelectable reach
                // SelectBuildingEntity.
                if (args.Entity.Has<BuildingComponent>(ComponentType.BuildingComponent)) {
                    Entity entity = args.Entity;
                    if (EntityUtils.IsSelectable(entity)) {
                        if (entity != null)
                        {
                            SelectBuildingEntity(entity);
                        }
                    }
                }
                break;
            }
            case EventId.GameViewToggled:
            {
                GameViewType gameViewType = args.GameViewType;

                // Any view switch halts the selected unit, whichever view the game switches to.
                if (EntityUtils.IsValid(SelectedEntity))
                {
                    EntityUtils.StopMoving(SelectedEntity);
                }

                if (SelectedCharacterGO != null)
                {
                    // Only enable if in top-down view mode.
                    SelectedCharacterGO.SetActive(gameViewType == GameViewType.TopDownView && SelectedEntity != null);
                }

                break;
            }
            case EventId.GroundTapped:
            {
                Vector3 worldPosition = args.Vector3Value;
                // The marker is moved before the old animation is stopped, so it appears at the
                // new tap point at once.
                SelectedGroundPosGO.transform.position = worldPosition;

                DOTween.Kill(SelectedGroundPosGO.transform);

                // Kill(true) completes the old sequence rather than dropping it, so its final
                // callback hides the marker; SetActive(true) therefore has to come after this
                // block.
                if (selectedGroundPosSequence != null)
                {
                    selectedGroundPosSequence.Kill(true);
				    selectedGroundPosSequence = null;
                }

                SelectedGroundPosGO.SetActive(true);

                SelectedGroundPosGO.transform.localScale = 0.5f * Vector3.one;

			    // Timeline: grow from 0.5 to 1 over 0.6 s, hold for 0.1 s, shrink to 0.01 over 0.4
			    // s, then hide after 1.1 s in total.
			    selectedGroundPosSequence = DOTween.Sequence();

                selectedGroundPosSequence.Append(SelectedGroundPosGO.transform.DOScale(1f, 0.6f).SetEase(Ease.OutCirc));
                selectedGroundPosSequence.AppendInterval(0.1f);
			    selectedGroundPosSequence.Append(SelectedGroundPosGO.transform.DOScale(new Vector3(0.01f, 0.01f, 0.01f), 0.4f).SetEase(Ease.InBack));
                selectedGroundPosSequence.AppendCallback(HideSelectedGroundPosGO);

                selectedGroundPosSequence.Play();

                // Tapping open ground also ends any building site selection.
                DeselectBuildingEntity();

                break;
            }
            case EventId.GameStarted:
            {
                IsSecondarySelectionOn = false;
                break;
            }
            case EventId.StanceChangeRequested:
            {
                // The stance applies only to the group, and only when the event carries a
                // StanceChangeEvent; with no group the request is ignored here.
                if(SecondarySelectedEntities.Count > 0 && args is StanceChangeEvent stanceChangedEvent)
                {
                   SetStanceForSecondarySelections(stanceChangedEvent.StanceType);
                }
                break;
            }
            case EventId.UIBuildingCreatePopupCloseClicked:
            case EventId.UIStatuePopupCloseClicked:
            {
                DeselectBuildingEntity();
                break;
            }
            case EventId.VillagerAssignedNewResourceSiteManually:
            {
                // Despite the local's name, this is the main player's character, which is
                // reselected after a manual villager assignment, or the selection is cleared if
                // that character is not valid.
                Entity villagerEntity = Context.Me.PlayerContextManager.GetMainPlayer().PlayerManager.Player;
                if (EntityUtils.IsValid(villagerEntity))
                {
                    SelectEntity(villagerEntity);
                    IsEntitySelected = true;
                }
                else
                {
                    DeselectEntity();
                }
                break;
            }
        }
    }

    /// <summary>
    /// The marker is set back to full scale before its tweens are killed, so the shrink always runs
    /// from 1 to 0.01 over 0.4 s and then hides the marker. The selection fields are cleared at
    /// once, without waiting for the animation, and SelectedEntitySet is sent with no entity to
    /// signal that nothing is selected. It runs even when nothing was selected.
    /// </summary>
    void DeselectEntity()
    {
        SelectedCharacterGO.transform.localScale = Vector3.one;
        DOTween.Kill(SelectedCharacterGO.transform);
        
        SelectedCharacterGO.transform.DOScale(new Vector3(0.01f, 0.01f, 0.01f), 0.4f)
                                     .SetEase(Ease.InBack)
                                     .OnComplete(() => 
                                     {
                                         SelectedCharacterGO.SetActive(false);
                                     });
                
        SelectedEntity = null;
        SelectedEntityCamPosGO = null;
        IsEntitySelected = false;
        Context.Me.EventManager.SendEvent(EventId.SelectedEntitySet, (Entity)null);
    }

    /// <summary>
    /// Clears any group first, so one unit and a group are never selected together.
    /// EntityAboutToBeDeselected goes out only when a different unit was selected before;
    /// reselecting the same unit skips it and keeps the cached CamPos object. For example,
    /// selecting unit A while A is already selected still resends SelectedEntitySet, replays the
    /// marker pop and stops A moving.
    /// </summary>
    private void SelectEntity(Entity entity)
    {
        DeselectSecondaryEntities();
        bool isSelectedEntityChanged = (SelectedEntity != null && SelectedEntity != entity);

        if (isSelectedEntityChanged) {
            Context.Me.EventManager.SendEvent(EventId.EntityAboutToBeDeselected, SelectedEntity);
        }

        if (SelectedEntity != entity)
        {
            SelectedEntity = entity;
            SelectedEntityCamPosGO = Utils.FindGameObject(SelectedEntity.GO, CAM_POS_GO);
        }
        if (EntityUtils.IsValid(SelectedEntity))
        {
            Context.Me.EventManager.SendEvent(EventId.SelectedEntitySet, SelectedEntity);
        }

        Vector3 markerPos = entity.Position;
        markerPos.y = 0f;
        SelectedCharacterGO.transform.position = markerPos;

        DOTween.Kill(SelectedCharacterGO.transform);

        // The marker is only shown in top-down view, but its position and grow tween are still set
        // so that GameViewToggled can reveal it later.
        if (Context.Me.GameplayManager.IsTopDownView())
        {
            SelectedCharacterGO.SetActive(true);
        }

        SelectedCharacterGO.transform.localScale = 0.5f * Vector3.one;

        SelectedCharacterGO.transform.DOScale(1f, 1f)
                                     .SetEase(Ease.OutCirc);

        EntityUtils.StopMoving(SelectedEntity);

        IsEntitySelected = true;
    }

    /// <summary>
    /// Same flow as SelectEntity for building sites, except the previous building is replaced
    /// without any group clear. The sound request and SelectedBuildingEntitySet are sent only when
    /// the new entity is valid, and the marker grows from 0.8 to 1 over 1 s.
    /// </summary>
    private void SelectBuildingEntity(Entity buildingEntity)
    {
        bool isSelectedBuildingEntityChanged = (SelectedBuildingEntity != null && SelectedBuildingEntity != buildingEntity);

        if (isSelectedBuildingEntityChanged)
        {
            Context.Me.EventManager.SendEvent(EventId.BuildingEntityAboutToBeDeselected, SelectedBuildingEntity);
        }

        SelectedBuildingEntity = buildingEntity;
        if (EntityUtils.IsValid(SelectedBuildingEntity))
        {
            Context.Me.EventManager.SendEvent(EventId.SelectedBuildingEntitySet, SelectedBuildingEntity);
            Context.Me.EventManager.SendEvent(EventId.PlaySFX, SelectedBuildingEntity, "EmptySite");
        }

        Vector3 markerPos = buildingEntity.Position;
        markerPos.y = 0f;
        SelectedSiteGO.transform.position = markerPos;

        DOTween.Kill(SelectedSiteGO.transform);

        SelectedSiteGO.SetActive(true);

        SelectedSiteGO.transform.localScale = 0.8f * Vector3.one;

        SelectedSiteGO.transform.DOScale(1f, 1f)
                                     .SetEase(Ease.OutCirc);
    }

    /// <summary>
    /// Skipped entirely when the site marker was not found. Otherwise it always sends
    /// SelectedBuildingEntitySet with no entity, even if no building was selected, and hides the
    /// marker when its 0.4 s shrink completes.
    /// </summary>
    private void DeselectBuildingEntity()
    {
        if (SelectedSiteGO != null) {
            SelectedSiteGO.transform.localScale = Vector3.one;
            DOTween.Kill(SelectedSiteGO.transform);

            SelectedSiteGO.transform.DOScale(new Vector3(0.01f, 0.01f, 0.01f), 0.4f)
                                        .SetEase(Ease.InBack)
                                        .OnComplete(HideSiteSelectorHelper);
            SelectedBuildingEntity = null;

            Context.Me.EventManager.SendEvent(EventId.SelectedBuildingEntitySet, (Entity)null);
        }
    }

    private void HideSiteSelectorHelper()
    {
        SelectedSiteGO.SetActive(false);
    }

    /// <summary>
    /// Runs late in the frame so the markers follow positions already updated this frame. Markers
    /// are kept at y 0 and take the unit's rotation.
    /// </summary>
    public override void DoLateUpdate(float dt)
    {
        if (SelectedEntity != null && SelectedCharacterGO != null)
        {
            Vector3 markerPos = SelectedEntity.Position;
            markerPos.y = 0f;
            SelectedCharacterGO.transform.position = markerPos;
            SelectedCharacterGO.transform.rotation = SelectedEntity.Rotation;
        }

        int secondarySelectedEntitiesCount = SecondarySelectedEntities.Count;

		// Capped by the pool size so indexing secondarySelectorGOList cannot go past its end;
		// AddSecondaryEntity normally keeps the pool at least as large as the list.
		secondarySelectedEntitiesCount = Mathf.Min(secondarySelectedEntitiesCount, secondarySelectorGOList.Count);

        for (int i = 0; i < secondarySelectedEntitiesCount; ++i)
        {
            GameObject secondSelectorGO = secondarySelectorGOList[i];
            Entity entity = SecondarySelectedEntities[i];
            // Null or inactive members keep their place in the list, but their paired marker is
            // hidden.
            if (entity != null && entity.IsActive)
            {
                if (!secondSelectorGO.activeSelf)
                {
                    secondSelectorGO.SetActive(true);
                }

                Vector3 position = entity.Position;
                position.y = 0f;
                secondSelectorGO.transform.position = position;
                secondSelectorGO.transform.rotation = entity.Rotation;
            }
            else
            {
                if (secondSelectorGO.activeSelf)
                {
                    secondSelectorGO.SetActive(false);
                }
            }
        }

        // Pool entries beyond the current group are hidden. For example, with 5 clones and 3
        // members, clones 3 and 4 are switched off.
        if (secondarySelectedEntitiesCount < secondarySelectorGOList.Count)
        {
            for (int i = secondarySelectedEntitiesCount; i < secondarySelectorGOList.Count; ++i)
            {
                GameObject secondarySelectorGO = secondarySelectorGOList[i];
                if (secondarySelectorGO != null && secondarySelectorGO.activeSelf)
                {
                    secondarySelectorGO.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// A unit qualifies only if it is valid, selectable, a character, not a villager and currently
    /// on screen.
    /// </summary>
    public bool IsEntityMassSelectable(Entity entity, bool excludePlayer = false)
    {
        bool result = false;

        if (EntityUtils.IsValid(entity)
            && EntityUtils.IsSelectable(entity)
            && EntityUtils.IsCharacter(entity)
            && !EntityUtils.IsVillager(entity))
        {
            // When excludePlayer is true the player check is skipped, so a player entity passes.
            // When it is false, a player entity is rejected.
            if (excludePlayer || (!excludePlayer && !EntityUtils.IsPlayer(entity)))
            {
                if (EntityUtils.IsEntityOnScreen(entity))
                {
                    result = true;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Replaces every selection: the single unit and the old group are cleared, and then the local
    /// team's mass-selectable units inside the viewport rectangle between the two corners are
    /// added.
    /// </summary>
    public void SelectSecondaryEntitiesWithRect(Vector3 startViewportPos, Vector3 endViewportPos)
    {
        DeselectEntity();
        DeselectSecondaryEntities();

        List<Entity> entityList = Context.Me.TeamManager.GetTeam(Context.Me.PlayerContextManager.LocalPlayerTeamId).EntityList;

        for (int i = 0; i < entityList.Count; ++i)
        {
            Entity entity = entityList[i];
            if (IsEntityMassSelectable(entity, true) && EntityUtils.IsEntityOnScreenRect(entity, startViewportPos, endViewportPos))
            {
                AddSecondaryEntity(entity);
            }
        }

        // An empty box leaves the group off and sends no SelectedSecondaryEntitiesSet event; the
        // reset from DeselectSecondaryEntities has already gone out.
        IsSecondarySelectionOn = SecondarySelectedEntities.Count > 0;

        if (SecondarySelectedEntities.Count > 0)
        {
            Context.Me.EventManager.SendEvent(EventId.SelectedSecondaryEntitiesSet);
        }
    }

    /// <summary>
    /// With a null typeId every mass-selectable unit of the local team is added; otherwise only
    /// units whose TypeId matches exactly. The single unit is cleared, but earlier group members
    /// stay, and the hash set keeps them from being added twice.
    /// </summary>
    public void SelectSecondaryEntities(string typeId = null)
    {
        DeselectEntity();

        List<Entity> entityList = Context.Me.TeamManager.GetTeam(Context.Me.PlayerContextManager.LocalPlayerTeamId).EntityList;

        for (int i = 0; i < entityList.Count; ++i)
        {
            Entity entity = entityList[i];
            if (IsEntityMassSelectable(entity, true))
            {
                if (typeId == null || (typeId != null && entity.TypeId == typeId))
                {
                    AddSecondaryEntity(entity);
                }
            }
        }

        IsSecondarySelectionOn = SecondarySelectedEntities.Count > 0;

        if (SecondarySelectedEntities.Count > 0)
        {
            Context.Me.EventManager.SendEvent(EventId.SelectedSecondaryEntitiesSet);
        }
    }

    /// <summary>
    /// A duplicate is ignored. A new member is flagged as selected, and the marker pool gains one
    /// clone whenever the group outgrows it. For example, a third member with two clones in the
    /// pool instantiates a third clone.
    /// </summary>
    public void AddSecondaryEntity(Entity entity)
    {
        if(!SecondarySelectedEntitiesHashSet.Contains(entity))
        {
            SecondarySelectedEntities.Add(entity);
            SecondarySelectedEntitiesHashSet.Add(entity);
            entity.IsSelected = true;

            if (SecondarySelectedEntities.Count > secondarySelectorGOList.Count)
            {
                secondarySelectorGOList.Add(GetSecondarySelectorGO());
            }
        }
    }

    /// <summary>
    /// Each valid member drops its manual target and gets its own randomized destination near the
    /// target point, so the group spreads out instead of stacking. Inside the loop the count is at
    /// least one, so the spread passed is always 4.
    /// </summary>
    public void MoveSecondarySelections(Vector3 target)
    {
        int len = SecondarySelectedEntities.Count;
        int secondarySelectionsCount = len;
        for (int i = 0; i < len; ++i)
        {
            Entity entity = SecondarySelectedEntities[i];
            if (EntityUtils.IsValid(entity))
            {
                EntityUtils.TrySetManualTargetIfValid(entity, null);
                EntityUtils.SetManualDestination(entity, Utils.RandomizePosition(target, secondarySelectionsCount <= 0 ? 1f : 4f));
            }
        }
    }

    /// <summary>
    /// A member is sent toward the target's current position only if it is non-null, active and
    /// TrySetManualTargetIfValid accepts the target for it.
    /// </summary>
    public void AssignTargetToSecondarySelections(Entity target)
    {
        for (int i = 0; i < SecondarySelectedEntities.Count; i++)
        {
            Entity entity = SecondarySelectedEntities[i];
            if (entity != null && entity.IsActive && EntityUtils.TrySetManualTargetIfValid(entity, target))
            {
                EntityUtils.SetDestination(entity, target.Position);
            }
        }
    }

    /// <summary>
    /// Get is called without a check, so every group member is expected to carry a StanceComponent.
    /// </summary>
    public void SetStanceForSecondarySelections(StanceType stanceType)
    {
        int len = SecondarySelectedEntities.Count;
        for (int i = 0; i < len; ++i)
        {
            Entity entity = SecondarySelectedEntities[i];
            StanceComponent stanceComponent = entity.Get<StanceComponent>(ComponentType.StanceComponent);
            stanceComponent.SetStance(stanceType);
        }
    }

    /// <summary>
    /// Clears each entity's IsSelected flag before emptying both collections. Marker clones are
    /// only deactivated and stay pooled for reuse. SelectedSecondaryEntitiesReset is sent every
    /// time, even when the group was already empty.
    /// </summary>
    public void DeselectSecondaryEntities()
    {
        for (int i = 0; i < SecondarySelectedEntities.Count; i++)
        {
            Entity entity = SecondarySelectedEntities[i];
            entity.IsSelected = false;
        }

        if (SecondarySelectedEntities.Count > 0)
        {
            SecondarySelectedEntities.Clear();
        }

        if(SecondarySelectedEntitiesHashSet.Count > 0)
        {
            SecondarySelectedEntitiesHashSet.Clear();
        }

        for (int i = 0; i < secondarySelectorGOList.Count; i++)
        {
            GameObject secondarySelectorGO = secondarySelectorGOList[i];
            if(secondarySelectorGO != null && secondarySelectorGO.activeSelf)
            {
                secondarySelectorGO.SetActive(false);
            }
        }

        IsSecondarySelectionOn = false;
        Context.Me.EventManager.SendEvent(EventId.SelectedSecondaryEntitiesReset);
    }
    /// <summary>
    /// Cloning the prefab, which Initialize left inactive, gives a clone that starts hidden until
    /// DoLateUpdate activates it next to a live member.
    /// </summary>
    private GameObject GetSecondarySelectorGO()
    {
		return MonoBehaviour.Instantiate(SecondarySelectorPrefabGO);
    }

    /// <summary>
    /// Clears the selection flags on group members before the base teardown runs.
    /// </summary>
    public override void Destroy()
    {
        DeselectSecondaryEntities();
        base.Destroy();
    }
}

/*
 * Shows the research state of the statue the player selected and lets them pick and start a
 * research. Selecting a statue stores its entity and opens the popup. Refresh then shows one of
 * two views: the five research choices, with any research already claimed by a statue made
 * non-interactable, or the chosen research's level, description, progress bar and start button.
 * Picking and starting both go through the entity's ResearchComponent and then refresh. The bar is
 * polled from DoUpdate about every two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

//------------------------------------------------
public class PopupStatueController : PopupControllerBase
{
    /// <summary>
    /// The statue currently shown: set on BuildingEntitySelected, cleared on hide or death, and
    /// checked with EntityUtils.IsValid before each use.
    /// </summary>
    private Entity lastSelectedStatueEntity;
    /// <summary>
    /// Countdown in seconds until the next progress poll.
    /// </summary>
    private float updateTimer;

    //---------------------------------
    // Interface
    //---------------------------------
    public override void Initialize()
    {
        lastSelectedStatueEntity = null;
        updateTimer = 0;
        AddButtonHandler("Exit", ClosePopup);
        AddButtonHandler("ResearchButton", OnResearchClicked);

        RegisterTextBox("Description");
        RegisterTextBox("TitleText");
        RegisterGameObject("ResearchProgress");
        RegisterImage("ResearchProgressBar");

        RegisterGameObject("ResearchSelection");
        RegisterGameObject("ResearchSetGroup");

        // Each research id is paired with the child object holding its button; Refresh uses the
        // same pairs.
        ConfigureResearchUI("res_attackPower", "IncreaseAttack");
        ConfigureResearchUI("res_unitSpeed", "IncreaseSpeed");
        ConfigureResearchUI("res_unitHealth", "IncreaseHealth");
        ConfigureResearchUI("res_buildingHP", "BuildingHP");
        ConfigureResearchUI("res_maxResourceCap", "ResourceCap");

        Refresh();
    }

    /// <summary>
    /// Fills a research button's title, cost, duration and description, with the VO's Value
    /// substituted into the localized format, and wires its click to select that research. When no
    /// ResearchVO exists for the id, the button is left unchanged and gets no handler.
    /// </summary>
    private void ConfigureResearchUI(string researchId, string buttonGOName)
    {
        GameObject researchButton = Utils.FindGameObject(ScreenGO, buttonGOName);
        ResearchVO researchVO = ResearchVO.GetVO<ResearchVO>(researchId);
        if (researchVO != null)
        {
            Utils.FindGameObject(researchButton, "Text").GetComponent<Text>().text = LocalizationManager.Instance.GetString(researchVO.Title);
            string description = string.Format(LocalizationManager.Instance.GetString(researchVO.Description), researchVO.Value);
            Utils.FindGameObject(researchButton, "Description").GetComponent<Text>().text = description;

            UIUtils.ShowCosts(Utils.FindGameObject(researchButton, "CostGroup"), researchVO.CostId);
            Utils.FindGameObject(researchButton, "TimeText").GetComponent<Text>().text = string.Format("{0} s", researchVO.Duration);
            // The lambda captures researchId, so each button selects its own research.
            AddButtonHandler(buttonGOName, () => { OnResearchSelected(researchId); });
        }
    }

    private void RefreshSelectionUI(string researchId, string buttonGOName)
    {
        if (ResearchVO.GetVO<ResearchVO>(researchId) != null)
        {
            // A research already claimed by a statue cannot be picked again here.
            bool hasResearchBeenClaimed = Context.Me.ResearchManager.HasResearchAlreadyClaimedByAStatue(researchId);
            SetButtonInteractable(buttonGOName, !hasResearchBeenClaimed);
        }
    }

    private void OnResearchSelected(string researchId)
    {
        // Does nothing if the statue is no longer valid or lacks a ResearchComponent.
        if (EntityUtils.IsValid(lastSelectedStatueEntity) && lastSelectedStatueEntity.Has<ResearchComponent>(ComponentType.ResearchComponent))
        {
            lastSelectedStatueEntity.Get<ResearchComponent>(ComponentType.ResearchComponent).SetResearchId(researchId);
            Refresh();
        }
    }

    private void OnResearchClicked()
    {
        if (EntityUtils.IsValid(lastSelectedStatueEntity) && lastSelectedStatueEntity.Has<ResearchComponent>(ComponentType.ResearchComponent))
        {
            lastSelectedStatueEntity.Get<ResearchComponent>(ComponentType.ResearchComponent).StartResearch();
            Refresh();
        }
    }
    //-----------------------
    // Observer
    //-----------------------
    public override void RegisterEvents()
    {
        ObserveEvent(EventId.BuildingEntitySelected);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.ResearchCompleted);
    }
    public override void OnEvent(EventId eventId, GameEvent args)
    {

        switch (eventId)
        {
            case EventId.ResearchCompleted:
                // Only completions for the statue on display redraw the popup.
                if (args.Entity != null && args.Entity == lastSelectedStatueEntity)
                {
                    Refresh();
                }
                break;

            case EventId.BuildingEntitySelected:
                if (args.Entity.Has<BuildingComponent>(ComponentType.BuildingComponent) &&
                    args.Entity.Get<BuildingComponent>(ComponentType.BuildingComponent).BuildingType == BuildingType.Statue)
                {
                    lastSelectedStatueEntity = args.Entity;
                    Show(true);
                }
                break;

            case EventId.EntityDied:
                // If the statue on display dies, the popup closes.
                if (args.Entity != null && args.Entity == lastSelectedStatueEntity)
                {
                    lastSelectedStatueEntity = null;
                    ClosePopup();
                }
                break;

        }
    }

    public override void DoUpdate(float dt)
    {
        base.DoUpdate(dt);

        // updateTimer starts at 0, so the first frame drops it below zero and polls at once. After
        // that it is reset to 2 and polls again once 2 seconds of dt have been subtracted.
        if (updateTimer >= 0)
        {
            updateTimer -= dt;
            if (updateTimer < 0)
            {
                updateTimer = 2;
                UpdateProgress(dt);
            }
        }
    }

    private void UpdateProgress(float dt)
    {
        if (EntityUtils.IsValid(lastSelectedStatueEntity) && lastSelectedStatueEntity.Has<ResearchComponent>(ComponentType.ResearchComponent))
        {
            ResearchComponent researchComponent = lastSelectedStatueEntity.Get<ResearchComponent>(ComponentType.ResearchComponent);
            if (researchComponent.IsResearchInProgress)
            {
                float percentComplete = researchComponent.PercentComplete;
                // Negative percentages are clamped to 0 before filling the bar.
                SetImageFillAmount("ResearchProgressBar", percentComplete <= 0 ? 0 : percentComplete);
            }
        }
    }
    //-------------------------------------------
    // Popup Manager
    //-------------------------------------------
    private void ClosePopup()
    {
        // Only a visible popup is hidden and reports UIStatuePopupCloseClicked, so a statue dying
        // while the popup is hidden sends no close event.
        if (IsVisible)
        {
            Show(false);
            Context.Me.EventManager.SendEvent(EventId.UIStatuePopupCloseClicked);
        }
    }

    public override void Show(bool show)
    {
        base.Show(show);
        // Listeners are told of both opening and closing, with the show flag as payload.
        Context.Me.EventManager.SendEvent(EventId.UIStatuePopupShown, show);

        if (show == false)
        {
            // Hiding forgets the statue, so later events and polls ignore it until another statue
            // is selected.
            lastSelectedStatueEntity = null;
        }
        else
        {
            Refresh();
        }
    }

    private void Refresh()
    {
        if (EntityUtils.IsValid(lastSelectedStatueEntity) && lastSelectedStatueEntity.Has<ResearchComponent>(ComponentType.ResearchComponent))
        {
            ResearchComponent researchComponent = lastSelectedStatueEntity.Get<ResearchComponent>(ComponentType.ResearchComponent);

            // Exactly one group is shown: the choice list until a research id is set, then the
            // research details.
            ShowGameObject("ResearchSelection", !researchComponent.HasResearchIdSet);
            ShowGameObject("ResearchSetGroup", researchComponent.HasResearchIdSet);

            if (!researchComponent.HasResearchIdSet)
            {
                RefreshSelectionUI("res_attackPower", "IncreaseAttack");
                RefreshSelectionUI("res_unitSpeed", "IncreaseSpeed");
                RefreshSelectionUI("res_unitHealth", "IncreaseHealth");
                RefreshSelectionUI("res_buildingHP", "BuildingHP");
                RefreshSelectionUI("res_maxResourceCap", "ResourceCap");
                SetText("TitleText", "choose research");
            }
            else
            {
                if (researchComponent.IsResearchComplete)
                {
                    SetText("Description", string.Format("<color=\"#dddddd\">research level {1} completed:</color> {0}",
                        string.Format(researchComponent.Description, researchComponent.TotalBuffValue), researchComponent.ResearchLevel));
                }
                else
                {
                    // Previews the level being worked on. With ResearchLevel 0 it shows
                    // TotalBuffValue at level 1; with ResearchLevel 2 it shows TotalBuffValue plus
                    // BuffValue at level 3.
                    SetText("Description", string.Format("<color=\"#dddddd\">research level {1}:</color> {0}",
                        string.Format(researchComponent.Description, researchComponent.TotalBuffValue + (researchComponent.ResearchLevel == 0 ? 0 : researchComponent.BuffValue)), Mathf.Max(1, researchComponent.ResearchLevel + 1)));
                }
                // text
                SetText("TitleText", string.Format("{0}: level {1}", researchComponent.Title, researchComponent.ResearchLevel));

                // progress bar
                ShowGameObject("ResearchProgress", researchComponent.IsResearchInProgress && !researchComponent.IsResearchComplete);

                // Button
                bool isVisibleResearch = !researchComponent.HasReachedMaxLevel() && !researchComponent.IsResearchInProgress;
                // The start button appears only while the research is below its max level and not
                // running, and its cost is filled in only then.
                ShowButton("ResearchButton", isVisibleResearch);

                if (isVisibleResearch)
                {
                    UIUtils.ShowCosts(GetButtonGO("ResearchButton"), researchComponent.ResearchCostId);
                }

            }
        }

    }
}

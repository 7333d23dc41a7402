/*
 * Runs a timed, event-driven tutorial as a chain of states: Warrior, Building, Villager,
 * MoveWarrior, ToggleView, ToggleViewBack, Ended and LastState. SwitchState sets the state and a
 * delay. When that delay runs out, DoUpdate calls the current step's Show method with true to post
 * its text. Player actions arriving through OnEvent call the same method with false, which hides
 * the text and switches to the next state. The last state turns the tips off through
 * ToggleTutorialTipsOnOff, and that setting is stored as a preference, while Save and Load handle
 * the state.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class TutorialManager : ManagerBase, ISaveable
{
    private TutorialState state;
    /// <summary>
    /// Seconds counted in the current state; every switch resets it, and it stops growing once it
    /// reaches tutorialTime, so each step fires once.
    /// </summary>
    private float tutorialTimer;
    public bool IsTutorialTipsOn { get; private set; }

    public override void Initialize()
    {
        tutorialTimer = 0;
        isHidingSiteSelector = false;

        this.SwitchState(TutorialState.Warrior);

        GameObject selectors = SceneObjectContainer.Instance.Selectors;
        this.SelectedSiteGO = Utils.FindGameObject(selectors, "TutorialSiteSelector");
        
        // The site marker starts hidden; if it was not found, later show and hide calls do
        // nothing.
        if (this.SelectedSiteGO != null)
        {
            this.SelectedSiteGO.SetActive(false);
        }
        // The default must be set before LoadPrefs, which overrides it only when a saved value
        // exists.
        this.IsTutorialTipsOn = true;
        this.LoadPrefs();
    }

    private string ReplaceTap(string original)
    {
        // Fills {0} with Tap on mobile platforms and Click elsewhere, so "{0} the Warrior button."
        // becomes "Click the Warrior button." on desktop.
        return string.Format(original, Utils.IsMobilePlatform() ? TAP : CLICK);
    }

    private void SwitchState(TutorialState nextState)
    {
        this.state = nextState;
        // Restarting the timer makes the new state's delay count from now.
        tutorialTimer = 0;
        switch (state)
        {
            case TutorialState.Building:
                tutorialTime = 2f;
                break;
            case TutorialState.Villager:
                tutorialTime = 2f;
                break;
            case TutorialState.MoveWarrior:
                tutorialTime = 2f;
                break;
            case TutorialState.ToggleView:
                {
                    // When these DebugEngine flags disable the view toggle, the view steps are
                    // skipped by moving straight to Ended. The assignment after the recursive call
                    // still runs, so Ended then waits 2 seconds instead of its own 1.
                    if ((!DebugEngine.Instance.showToggleViewButtonOnNonMobilePlatform && Utils.IsNonMobilePlatform()) || 
                        !DebugEngine.Instance.show3rdPersonControls || !DebugEngine.Instance.show3rdPersonControlsTutorial)
                    {
                        SwitchState(TutorialState.Ended);
                    }
                    tutorialTime = 2f;
                }
                
                break;
            case TutorialState.ToggleViewBack:
                {
                    if ((!DebugEngine.Instance.showToggleViewButtonOnNonMobilePlatform && Utils.IsNonMobilePlatform()) ||
                        !DebugEngine.Instance.show3rdPersonControls || !DebugEngine.Instance.show3rdPersonControlsTutorial)
                    {
                        SwitchState(TutorialState.Ended);
                    }
                    // The same skip applies here, leaving Ended with a 4 second delay.
                    tutorialTime = 4f;
                }
                break;
            case TutorialState.Warrior:
                tutorialTime = 3f;
                break;
            case TutorialState.Ended:
                tutorialTime = 1f;
                break;
            case TutorialState.LastState:
                // The closing message stays up for 12 seconds before DoUpdate hides it.
                tutorialTime = 12f;
                break;
        }
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.BuildingEntitySelected);
        ObserveEvent(EventId.GroundTapped);
        ObserveEvent(EventId.GameViewToggled);
        ObserveEvent(EventId.EntityInitialized);
        ObserveEvent(EventId.BuildingCreated);
        ObserveEvent(EventId.ToggleTutorialTipsOnOff);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            // Each break inside the nested ifs leaves the whole switch, so one event completes at
            // most one step.
            case EventId.EntityInitialized:
                {
                    Entity entity = args.Entity;
                    if (EntityUtils.IsWarrior(entity) || EntityUtils.IsPlayer(entity))
                    {
                        if (state == TutorialState.Warrior)
                        {
                            this.ShowWarriorTutorial(false);
                            break;
                        }
                    }
                    if (EntityUtils.IsVillager(entity))
                    {
                        if (state == TutorialState.Villager)
                        {
                            this.ShowVillagerTutorial(false);
                            break;
                        }
                    }
                    if (EntityUtils.IsBuilding(entity) && state == TutorialState.Building)
                    {
                        // The building step ends only once more than two counted buildings exist;
                        // for example, the third such building completes it.
                        if (this.GetNumBuildingsMade() > 2)
                        {
                            this.ShowBuildingSiteTutorial(false);
                            break;
                        }

                    }
                }
                break;
            case EventId.GroundTapped:
                // In the MoveWarrior state, any ground tap completes the step.
                if (state == TutorialState.MoveWarrior)
                {
                    this.ShowMoveWarriorTutorial(false);
                }
                break;
            // Each view toggle completes whichever view step is current, so toggling twice walks
            // through both.
            case EventId.GameViewToggled:
                if (state == TutorialState.ToggleView)
                {
                    this.ShowToggleViewTutorial(false);
                }
                else if (state == TutorialState.ToggleViewBack)
                {
                    this.ShowToggleViewBackTutorial(false);
                }
                break;
            case EventId.BuildingEntitySelected:
                Entity buildingEntity = args.Entity;
                // Selecting an empty site of the local team only hides the pulsing marker; the
                // state stays Building.
                if (EntityUtils.IsBuilding(buildingEntity) && EntityUtils.IsBuildingType(buildingEntity, BuildingType.EmptySite, Context.Me.PlayerContextManager.LocalPlayerTeamId))
                {
                    if (state == TutorialState.Building)
                    {
                        this.ShowSiteSelector(false);
                    }
                }
                break;
            case EventId.ToggleTutorialTipsOnOff:
                // Flips the flag and stores it at once, so the choice survives a restart; DoUpdate
                // does nothing while the flag is off.
                this.IsTutorialTipsOn = !this.IsTutorialTipsOn;
                this.SavePrefs();
                break;
        }
    }

    /// <summary>
    /// Counts the local team's buildings other than empty sites and the town center; a town center,
    /// two empty sites and three other buildings give 3.
    /// </summary>
    private int GetNumBuildingsMade()
    {
        List<Entity> entities = Context.Me.TeamManager.GetTeam(Context.Me.PlayerContextManager.LocalPlayerTeamId).EntityList;
        int numBuildings = 0;
        foreach (Entity entity in entities)
        {
            if (EntityUtils.IsBuilding(entity) &&
                !EntityUtils.IsBuildingType(entity, BuildingType.EmptySite, Context.Me.PlayerContextManager.LocalPlayerTeamId) &&
                !EntityUtils.IsBuildingType(entity, BuildingType.TownCenter, Context.Me.PlayerContextManager.LocalPlayerTeamId))
            {
                numBuildings++;
            }
        }
        return numBuildings;
    }

    /// <summary>
    /// Delay in seconds for the current state; every SwitchState call overwrites this starting
    /// value.
    /// </summary>
    private float tutorialTime = 5f;

    public void ShowBuildingSiteTutorial(bool show)
    {
        if (show)
        {
            // With more than two buildings the state moves to Villager and the building step is
            // skipped without text or marker.
            if (this.GetNumBuildingsMade() > 2)
            {
                this.SwitchState(TutorialState.Villager);
                return;
            }

            Entity entity = null;
            // Places the marker on a random empty site of the main player; if none is found, the
            // marker keeps its last position.
            if (this.SelectedSiteGO != null && Context.Me.PlayerContextManager.GetMainPlayer().BuildingManager.TryGetRandomEmptySiteEntity(out entity))
            {
                this.SelectedSiteGO.transform.position = entity.Position;
            }
            Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show, LocalizationManager.Instance.GetString("tutorial_building"));
        }
        else
        {
            Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show);
            this.SwitchState(TutorialState.Villager);
        }
        this.ShowSiteSelector(show);
    }

    public void ShowWarriorTutorial(bool show)
    {
        if (show)
        {
            // If the local team already has a warrior, the step is skipped without text, and
            // Building starts with its own delay.
            List<Entity> entities = Context.Me.TeamManager.GetTeam(Context.Me.PlayerContextManager.LocalPlayerTeamId).EntityList;
            for (int i = 0; i < entities.Count; i++)
            {
                if (EntityUtils.IsWarrior(entities[i]))
                {
                    this.SwitchState(TutorialState.Building);
                    return;
                }
            }
            Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, true, ReplaceTap("{0} the Warrior button."));
        }
        else
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show);
            this.SwitchState(TutorialState.Building);
		}
    }

    public void ShowVillagerTutorial(bool show)
    {
        // Sent with the show flag both when showing and when hiding, for other listeners.
        Context.Me.EventManager.SendEvent(EventId.TutorialVillagerStepShown, show);
        if (show)
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show, LocalizationManager.Instance.GetString("tutorial_villager"));
			
        }
        else
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show);
			this.SwitchState(TutorialState.MoveWarrior);
		}
    }

    public void ShowMoveWarriorTutorial(bool show)
    {
        if (show)
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show, LocalizationManager.Instance.GetString("tutorial_move"));
        }
        else
        {
            Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show);
            this.SwitchState(TutorialState.ToggleView);
        }
    }

    public void ShowToggleViewTutorial(bool show)
    {
        // Both view steps send this event with the show flag.
        Context.Me.EventManager.SendEvent(EventId.TutorialToggleViewShown, show);
        if (show)
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show, ReplaceTap("{0} the camera icon on top right of the screen to toggle view."));
			
        }
        else
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show);
			this.SwitchState(TutorialState.ToggleViewBack);
		}
    }

    public void ShowToggleViewBackTutorial(bool show)
    {
        Context.Me.EventManager.SendEvent(EventId.TutorialToggleViewShown, show);
        if (show)
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show, ReplaceTap("Use the virtual joystick to move.\nDrag the right side of the screen to look around.\n{0} the camera icon again to go back to top down view."));
		}
        else
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show);
			this.SwitchState(TutorialState.Ended);
        }
    }

    public void ShowTutorialEndedMessage(bool show)
    {
        if (show)
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show, LocalizationManager.Instance.GetString("tutorial_last"));
			// Switching to LastState restarts the timer, so the message is hidden 12 seconds after
			// it appears.
			this.SwitchState(TutorialState.LastState);
		}
        else
        {
			Context.Me.EventManager.SendEvent(EventId.ShowTutorialText, show);
			// This manager receives the toggle event in OnEvent, which turns the tips off and
			// saves that choice.
			Context.Me.EventManager.SendEvent(EventId.ToggleTutorialTipsOnOff);
		}

    }

    public override void DoUpdate(float dt)
    {
        if (!this.IsTutorialTipsOn)
            return;

        // Outside classic gameplay the timer does not advance.
        if (!Context.Me.GameplayManager.GameModeObject.IsGameModeClassicGameplay())
            return;

        // Only the frame that crosses the delay fires. With a 2 second delay and 0.5 second
        // frames, the fourth frame reaches 2.0 and shows the step, and later frames skip this
        // block.
        if (tutorialTimer < tutorialTime)
        {
            this.tutorialTimer += dt;
            if (tutorialTimer >= tutorialTime)
            {
                switch (this.state)
                {
                    case TutorialState.Warrior:
                        {
                            this.ShowWarriorTutorial(true);
                        }
                        break;
                    case TutorialState.Building:
                        this.ShowBuildingSiteTutorial(true);
                        break;
                    case TutorialState.Villager:
                        this.ShowVillagerTutorial(true);
                        break;
                    case TutorialState.MoveWarrior:
                        this.ShowMoveWarriorTutorial(true);
                        break;
                    case TutorialState.ToggleView:
                        this.ShowToggleViewTutorial(true);
                        break;
                    case TutorialState.ToggleViewBack:
                        this.ShowToggleViewBackTutorial(true);
                        break;
                    case TutorialState.Ended:
                        this.ShowTutorialEndedMessage(true);
                        break;
                    case TutorialState.LastState:
                        this.ShowTutorialEndedMessage(false);
                        break;
                }
            }
        }
    }

    private void ShowSiteSelector(bool show)
    {
        if (this.SelectedSiteGO == null)
            return;

        if (show)
        {
            // Killing running tweens first stops a loop or shrink from fighting the new animation.
            this.SelectedSiteGO.transform.DOKill();
            this.SelectedSiteGO.SetActive(true);
            this.SelectedSiteGO.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            // Loops forever between 0.8 and 1 with an elastic ease, each half taking 2 seconds,
            // until a later DOKill stops it.
            this.SelectedSiteGO.transform.DOScale(1f, 2f).SetEase(Ease.OutElastic).SetLoops(-1, LoopType.Yoyo);
        }
        else
        {
            // The flag blocks a second shrink; only Initialize sets it back to false, so the
            // shrink runs at most once per initialization.
            if (this.SelectedSiteGO.activeSelf && !this.isHidingSiteSelector)
            {
                this.isHidingSiteSelector = true;
                this.SelectedSiteGO.transform.DOKill();
                this.SelectedSiteGO.transform.localScale = Vector3.one;
                // Shrinks the marker to 0.01 over 0.4 seconds, then deactivates it.
                this.SelectedSiteGO.transform.DOScale(new Vector3(0.01f, 0.01f, 0.01f), 0.4f).SetEase(Ease.InOutCubic).OnComplete(delegate
                {
                    this.SelectedSiteGO.SetActive(false);
                });
            }
        }
    }

    public void LoadPrefs()
    {
        string prefTag = Utils.GetPrefTag("pref_tutorial_tips_on");
        // Without a stored key the current value is kept, which after Initialize is true.
        if (ES2.Exists(prefTag))
        {
            this.IsTutorialTipsOn = ES2.Load<bool>(prefTag);
        }
    }

    public void SavePrefs()
    {
        ES2.Save(this.IsTutorialTipsOn, Utils.GetPrefTag("pref_tutorial_tips_on"));
    }

    public void Load(ES2Reader reader)
    {
        // Assigns the saved state without going through SwitchState, so the timer and delay are
        // left as they were.
        int tutorialState = reader.Read<int>();
        this.state = (TutorialState)tutorialState;
    }

    public void Save(ES2Writer writer)
    {
        //save state
        writer.Write((int)this.state);
    }

    // Tutorial State
    private enum TutorialState : int
    {
        /// <summary>
        /// Save writes these numbers, so changing them changes which step an existing save resumes;
        /// Warrior is played first even though Building is 0.
        /// </summary>
        Building = 0,
        Villager = 1,
        Warrior = 2,
        MoveWarrior = 3,
        ToggleView = 4,
        ToggleViewBack = 5,
        Ended = 6,
        LastState = 7,
    }

    private GameObject SelectedSiteGO { get; set; }
    private bool isHidingSiteSelector;
    const string TAP = "Tap";
    const string CLICK = "Click";
}

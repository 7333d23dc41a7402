using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
using UnityEngine.Events;
using UnityEngine.Analytics;
using DG.Tweening;
#if UNITY_5_3_OR_NEWER
using UnityEngine.SceneManagement;
#endif

public class ScreenGameHUDController : ScreenControllerBase
{
#region Private Members
	float toggleButtonAlpha; 
#endregion

#region Public Members
	public GameObject thumbstickInner;
	public GameObject thumbstickOuter;
	public GameObject thumbstickContainer;
	Toggle toggleStanceAggressive;
	Toggle toggleStanceStandGround;
	Toggle toggleStanceFollow;
#endregion

#region ScreenControllerBase overrides

    const float INNER_CIRLCE_DIST = 0.15f;
	const float UNSELECTED_ALPHA = 0.5f;
	const float ALPHA_DURATION = 0.2f;

	RectTransform innerRect;
	RectTransform outerRect;
	float dayProgressUpdateTimer;
	GameObject selectedUnitOptions;
	RectTransform selectedUnitOptionsRect;

	public override void Initialize() {
		disabledCharacterButtons = new bool[3];
		lastTriggerZoneTriggered = null;
		lastDisabledCharacterButtonClicked = -1;
		lastHireableEntity = null;
		selectedUnitOptions = null;
		dayProgressUpdateTimer = 0;

		AddButtonHandler("Reset", OnResetClicked);
		AddButtonHandler("PauseButton", OnPauseClicked);
		AddButtonHandler("InfoButton", OnInfoClicked);
		AddButtonHandler("TriggerZoneButton", OnTriggerZoneButtonClicked);
		buttonDictionary["TriggerZoneButton"].gameObject.SetActive(false);
		AddButtonHandler("HireTargetButton", OnHireButtonClicked);
		buttonDictionary["HireTargetButton"].gameObject.SetActive(false);

		AddButtonHandler("PlayerViewToggle", OnViewToggleClicked);
		toggleButtonAlpha = GetButtonGO("PlayerViewToggle").GetComponent<Image>().color.a;

		GameObject layout = RegisterGameObject("SelectedUnitStanceLayout");
		GameObject toggleAggressive = Utils.FindGameObject(layout, "ToggleAggressive");
		GameObject toggleStandGround = Utils.FindGameObject(layout, "ToggleStandGround");
		GameObject toggleFollow = Utils.FindGameObject(layout, "ToggleFollow");

		toggleStanceAggressive = toggleAggressive.GetComponent<Toggle>();
		toggleStanceStandGround = toggleStandGround.GetComponent<Toggle>();
		toggleStanceFollow = toggleFollow.GetComponent<Toggle>();

		toggleStanceAggressive.onValueChanged.RemoveAllListeners();
		toggleStanceStandGround.onValueChanged.RemoveAllListeners();
		toggleStanceFollow.onValueChanged.RemoveAllListeners();

		toggleStanceAggressive.onValueChanged.AddListener(OnStanceAggressiveChanged);
		toggleStanceStandGround.onValueChanged.AddListener(OnStanceStandGroundChanged);
		toggleStanceFollow.onValueChanged.AddListener(OnStanceFollowChanged);


		AddButtonHandler("AttackButton", OnAttackButtonClicked);
		AddButtonHandler("SpecialAttackButton", OnSpecialAttackButtonClicked);

		RegisterTextBox("GameTimeSecs");
		selectedUnitOptions = RegisterGameObject("SelectedUnitOptions");
		selectedUnitOptionsRect = selectedUnitOptions.GetComponent<RectTransform>();
		selectedUnitOptions.SetActive(false);
		AddButtonHandler("SelectSimilar", OnSelectSimilarButtonClicked);
		AddButtonHandler("CloseSelectedUnitContainer", OnCloseSelectedUnitOptionsClicked);

		RegisterGameObject("ScoreContainer");
		RegisterTextBox("ScoreText");
		RegisterGameObject("GoalContainer");
		RegisterTextBox("GoalText");
		RegisterTextBox("GoalTitle");
		
		RegisterGameObject("ShipProgressBarButton");
		AddButtonHandler("ShipProgressBarButton", OnShipProgressButtonClicked);
		RegisterImage("ShipProgressBar");
		RegisterTextBox("ShipProgressText");

		RegisterGameObject("PopulationContainer");
		RegisterTextBox("PopulationValue");
		RegisterTextBox("DaysLeft");
		RegisterTextBox("NotificationText");
		RegisterTextBox("TutorialText");
        
        RegisterGameObject("ReviveCharacterSlideInPopup");
        ShowReviveCharacterSlideInPopup(false);
                
        RegisterGameObject("ReviveGamePopup");
		ShowGameObject("ReviveGamePopup", false);

		AddButtonHandler("ReviveGameButton", OnReviveYesButtonClicked);
		AddButtonHandler("CancelReviveButton", OnReviveNoButtonClicked);

		thumbstickContainer = Utils.FindGameObject(ScreenGO, "ThumbstickContainer");
		thumbstickOuter = Utils.FindGameObject(thumbstickContainer, "Outer");
		thumbstickInner = Utils.FindGameObject(thumbstickContainer, "Inner");
		innerRect = thumbstickInner.GetComponent<RectTransform>();
		outerRect = thumbstickOuter.GetComponent<RectTransform>();

		UIUtils.ShowCosts(GetButtonGO("SpecialAttackButton"), "costWarriorSpecialAttack");

		selectionRectangle = RegisterGameObject("SelectionRectangle").GetComponent<RectTransform>();


		RefreshDebugStates();

		Show(true);
	}

	private void OnCloseSelectedUnitOptionsClicked() {
		ShowSelectedUnitOptions(false);
	}

	private void OnSelectSimilarButtonClicked() {
		Context.Me.EventManager.SendEvent(EventId.UIHUDSelectSimilarUnitsButtonClicked);
		ShowSelectedUnitOptions(false);
	}

    void ShowReviveCharacterSlideInPopup(bool show)
    {
        gameObjectDictionary["ReviveCharacterSlideInPopup"].SetActive(show);
    }

    void OnReviveYesButtonClicked() {
        Analytics.CustomEvent("ReviveGame-Ad-Watched-" + Context.Me.GameplayManager.GetGameModeString());
        DebugEngine.Instance.ShowRewardedAd(AdCallback);        
    }

    void OnReviveNoButtonClicked()
    {
        HandleReviveCancelled();
        if ( TongjinSdk.AdManager.Instance.isAdReady(2) ) {
            TongjinSdk.AdManager.Instance.showAd(2);
        }
	}

	private void HandleReviveCancelled() {
		HideRevivePopup();
		Context.Me.GameplayManager.EndGame(false);
	}

	private void HideRevivePopup() {
		ShowGameObject("ReviveGamePopup", false);
		Context.Me.EventManager.SendEvent(EventId.UIReviveGameUIClosed);
	}

    void AdCallback(UnityAdResult result)
    {
        if (result == UnityAdResult.Finished)
        {
            Analytics.CustomEvent("ReviveGame-Ad-Finished-" + Context.Me.GameplayManager.GetGameModeString());
            Context.Me.GameplayManager.GameModeObject.ReviveGame();
            Context.Me.EventManager.SendEvent(EventId.ReviveGameRequested);
            HideRevivePopup();
        }
        else
        {
            HandleReviveCancelled();
        }
    }

    void SetShipBuildProgress(int progressPercent) {
		SetText("ShipProgressText", string.Format("ship: {0}%", progressPercent));
		SetImageFillAmount("ShipProgressBar", progressPercent <= 0 ? 0 : (progressPercent / 100f));
	}

	void SetScore(int score) {
		SetText("ScoreText", score.ToString());
	}

	void SetGoalText(string text) {
		SetText("GoalText", text);
	}

	void SetDaysSurvived(int days) {
		int daysLeft = DebugEngine.Instance.GetDaysLeftToWin();
		string str = string.Empty;
		string daysText = LocalizationManager.Instance.GetString("hud_days");

		if (Context.Me.GameplayManager.GameModeObject.HasFiniteDaysLeft()) {
			str = string.Format("{2}: {0}/{1}", days, daysLeft, daysText);
		} else {
			str = string.Format("{1}: {0}", days, daysText);
		}
		SetText("ShipProgressText", str);
	}

	void SetDayProgressPercent() {
		float totalSeconds = Context.Me.DayNightManager.GetTotalSecondsInCurrentPeriod();
		float elapsedSeconds = Context.Me.DayNightManager.GetElapsedSecondsInCurrentPeriod();
		float progress = elapsedSeconds / (totalSeconds > 0 ? totalSeconds : 1);

		progress *= 2;
		progress = Mathf.Clamp01(progress);

		SetImageFillAmount("ShipProgressBar", progress);
	}

	void ShowSelectedEntityButtons() {
		bool optionEnabled = (Utils.IsMobilePlatform() || (!Utils.IsMobilePlatform() && DebugEngine.Instance.showToggleViewButtonOnNonMobilePlatform));
		Entity entity = Context.Me.SelectionManager.SelectedEntity;
		bool isEntityValid = EntityUtils.IsValid(entity);
		bool isStanceEntity = isEntityValid && !EntityUtils.IsPlayer(entity) && !EntityUtils.IsVillager(entity);
		ShowButton("PlayerViewToggle", isEntityValid && DebugEngine.Instance.show3rdPersonControls && !Context.Me.GameplayManager.GameModeObject.IsMultiplayerMode());
		ShowButton("SpecialAttackButton", DebugEngine.Instance.showHealButton && isEntityValid);
		ShowGameObject("SelectedUnitStanceLayout", DebugEngine.Instance.showStanceOptions && (isStanceEntity || Context.Me.SelectionManager.IsSecondarySelectionOn));
		SetStanceToggle(isStanceEntity);
		ShowSelectedUnitOptions(true);
	}

	private void ShowSelectedUnitOptions(bool show) {
		Entity selectedEntity = Context.Me.SelectionManager.SelectedEntity;
		bool isEntityMassSelectable = Context.Me.SelectionManager.IsEntityMassSelectable(selectedEntity, excludePlayer: false);

		bool showCondition = false;
		selectedUnitOptions.SetActive(showCondition);
		if (showCondition) {
			Vector3 screenPos = Camera.main.WorldToScreenPoint(selectedEntity.Position);
			selectedUnitOptionsRect.position = screenPos;
		}
	}

	void SetStanceToggle(bool isSelectedEntityValid) {
		Entity entity = !isSelectedEntityValid ? null : Context.Me.SelectionManager.SelectedEntity;
		if (!isSelectedEntityValid && Context.Me.SelectionManager.IsSecondarySelectionOn) {
			List<Entity> secondarylist = Context.Me.SelectionManager.SecondarySelectedEntities;
			if (secondarylist != null && secondarylist.Count > 0) {
				entity = secondarylist[0];
			}
		}
		
		if (EntityUtils.IsValid(entity)) {
			StanceType stance = entity.Get<StanceComponent>(ComponentType.StanceComponent).StanceType;
			toggleStanceAggressive.isOn = stance == StanceType.DefaultWander;
			toggleStanceStandGround.isOn = stance == StanceType.StandGround;
			toggleStanceFollow.isOn = stance == StanceType.FollowTeamLeader;
			}
	}

	public override void DoUpdate(float dt) {
		base.DoUpdate(dt);

		if (dayProgressUpdateTimer >= 0f) {
			dayProgressUpdateTimer -= dt;
			if (dayProgressUpdateTimer < 0)
			{
				dayProgressUpdateTimer = 1f;
				SetDayProgressPercent();
			}
		}

		Entity entity = Context.Me.SelectionManager.SelectedEntity;
		if (entity != null && selectedUnitOptions != null && selectedUnitOptions.activeSelf) {
			selectedUnitOptionsRect.position = Camera.main.WorldToScreenPoint(entity.Position);
		}
	}

	public override void RegisterEvents() {
		ObserveEvent(EventId.MovementThumbstickPressed);
		ObserveEvent(EventId.MovementThumbstickDragged);
		ObserveEvent(EventId.MovementThumbstickReleased);
		ObserveEvent(EventId.GameViewToggled);
 	    ObserveEvent(EventId.RemoteSettingsUpdated);
		ObserveEvent(EventId.ButtonUnityInputFire1Pressed);
		ObserveEvent(EventId.ButtonUnityInputFire2Pressed);

		// for time
		ObserveEvent(EventId.GameTimeChanged);
		ObserveEvent(EventId.DaysSurvivedChanged);
		
		// for score
		ObserveEvent(EventId.EnemyTeamScoreChanged);
	    ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.QuickSurvivalScoreUpdated);
        ObserveEvent(EventId.QuickSurvivalWaveStarted);
		ObserveEvent(EventId.GoalStatusUpdated);
		ObserveEvent(EventId.DayStarted);
		ObserveEvent(EventId.NightStarted);
		ObserveEvent(EventId.BuildingBuffGranted);
		ObserveEvent(EventId.ResearchCompleted);

        ObserveEvent(EventId.SelectedEntitySet);
		ObserveEvent(EventId.SelectedSecondaryEntitiesSet);
		ObserveEvent(EventId.SelectedSecondaryEntitiesReset);
        ObserveEvent(EventId.EntityStanceSet);

        ObserveEvent(EventId.PopulationValueChanged);
		ObserveEvent(EventId.PopulationLimitReached);
		ObserveEvent(EventId.ShowTutorialText);
		ObserveEvent(EventId.ShowNotificationText);
		ObserveEvent(EventId.NeedMoreResources);
		ObserveEvent(EventId.NextWaveSecondsChanged);
		ObserveEvent(EventId.PlayerCharacterDied);
		ObserveEvent(EventId.PlayerCharacterRevived);
		ObserveEvent(EventId.BountyHunterHired);
		ObserveEvent(EventId.EntityCaptured);
		ObserveEvent(EventId.EntityHired);
		ObserveEvent(EventId.CrystalMineCaptured);
		ObserveEvent(EventId.FinalShipBuildPercent);
		ObserveEvent(EventId.DebugAutoSpawnMinionsSet);
		ObserveEvent(EventId.HireableTargetChanged);
        ObserveEvent(EventId.EntityDied); 
        ObserveEvent(EventId.EntityDamaged);
        ObserveEvent(EventId.TutorialToggleViewShown);
        ObserveEvent(EventId.RevivableGameEnded);
    }

	void OnInfoClicked() {
		Context.Me.EventManager.SendEvent(EventId.UIInfoClicked);
	}

	void OnHireButtonClicked() {
		if (lastHireableEntity != null && EntityUtils.IsValid(lastHireableEntity)) {
			try {
				Context.Me.EventManager.SendEvent(EventId.EntityHireRequested, lastHireableEntity);
				if (lastHireableEntity != null && EntityUtils.IsValid(lastHireableEntity) && lastHireableEntity.Has<CapturableComponent>(ComponentType.CapturableComponent)) {
					CapturableComponent capturable = lastHireableEntity.Get<CapturableComponent>(ComponentType.CapturableComponent);
					if (capturable != null) {
						ShowButton("HireTargetButton", !capturable.IsCaptured);
					}
				}
			} catch (System.Exception e) {
				Debug.LogErrorFormat("[OnHireButtonClicked] Exception: {0}", e.Message);
				ShowButton("HireTargetButton", false);
			}	
		} else {
			lastHireableEntity = null;
			ShowButton("HireTargetButton", false);
		}
	}

	void OnShipProgressButtonClicked() {
		if (Context.Me.GameplayManager.GameModeObject.ShouldDisplayShip()) {
			Context.Me.EventManager.SendEvent(EventId.UIFinalShipProgressClicked);
		}
	}

	#region Drag Select
		RectTransform selectionRectangle;

		public void HandleDrag(Vector3 tapPressedPos, Vector3 tapDragStartedPos) {
			if (!selectionRectangle.gameObject.activeSelf) {
				selectionRectangle.gameObject.SetActive(true);
			}

			selectionRectangle.position = tapPressedPos;
			float scale = Screen.width / 1024f;

			float width = (tapDragStartedPos.x - tapPressedPos.x) / scale;
			float height = (tapDragStartedPos.y - tapPressedPos.y) / scale;

			selectionRectangle.sizeDelta = new Vector2(width, -height);
		}

		public void HandleRelease(Vector3 tapPressedPos, Vector3 tapReleasedPos) {
			if (selectionRectangle.gameObject.activeSelf) {
				selectionRectangle.gameObject.SetActive(false);
			}

			Vector3 screenPt1 = Camera.main.ScreenToViewportPoint(tapPressedPos);
			Vector3 screenPt2 = Camera.main.ScreenToViewportPoint(tapReleasedPos);

			Context.Me.SelectionManager.SelectSecondaryEntitiesWithRect(screenPt1, screenPt2);
		}
	#endregion

	void TriggerZoneTriggered(string triggerZoneId, bool entered) {
		lastTriggerZoneTriggered = triggerZoneId;
		
		if (triggerZoneId == "bountyHunter") {
			int cost = 50;
			SetButtonText(buttonDictionary["TriggerZoneButton"], "Hire Bounty Hunter (" + cost + ")");
			buttonDictionary["TriggerZoneButton"].gameObject.SetActive(entered);
		} else if (triggerZoneId == "monster") {
			int cost = 80;
			SetButtonText(buttonDictionary["TriggerZoneButton"], "Capture Monster (" + cost + ")");
			buttonDictionary["TriggerZoneButton"].gameObject.SetActive(entered);
		}
	}

	bool[] disabledCharacterButtons;
	int lastDisabledCharacterButtonClicked = -1;
	void DisableCharacter(int num) {
		disabledCharacterButtons[num] = true;
		Image img = imageDictionary["ImageCharacter" + (num+1)];
		img.CrossFadeAlpha(UNSELECTED_ALPHA / 5f, ALPHA_DURATION, true);
	}

	void ReviveCharacter(int num) {
		disabledCharacterButtons[num] = false;
		Image img = imageDictionary["ImageCharacter" + (num+1)];
		img.CrossFadeAlpha(UNSELECTED_ALPHA, ALPHA_DURATION, true);
	}

	string lastTriggerZoneTriggered;
	Entity lastHireableEntity;
	Sequence divMainBuildSequence;

	void OnResetClicked() {
		Context.Me.EventManager.SendEvent(EventId.UIResetClicked);
	}

	void OnPauseClicked() {
        if ( TongjinSdk.AdManager.Instance.isAdReady(2) ) {
            TongjinSdk.AdManager.Instance.showAd(2);
        }
		Context.Me.EventManager.SendEvent(EventId.UIPauseClicked);
	}

	void OnTriggerZoneButtonClicked() {
		Context.Me.EventManager.SendEvent(EventId.TriggerZoneActionPerformed, lastTriggerZoneTriggered);
		buttonDictionary["TriggerZoneButton"].gameObject.SetActive(false);
		lastTriggerZoneTriggered = null;
	}
	#endregion

	void OnStanceAggressiveChanged(bool isSelected) {
		if (isSelected) {
			SendStanceChangedEvent(StanceType.DefaultWander);
		}
	}

	void OnStanceStandGroundChanged(bool isSelected) {
		if (isSelected) {
			SendStanceChangedEvent(StanceType.StandGround);
		}
	}

	void OnStanceFollowChanged(bool isSelected) {
		if (isSelected) {
			SendStanceChangedEvent(StanceType.FollowTeamLeader);
		}
	}

	void SendStanceChangedEvent(StanceType stanceType) {
		Entity selectedEntity = Context.Me.SelectionManager.SelectedEntity;
		if (EntityUtils.IsValid(selectedEntity) || Context.Me.SelectionManager.IsSecondarySelectionOn) {
			StanceChangeEvent evt = Context.Me.CookieManager.StanceChangeEvent;
			evt.SetParams(stanceType, selectedEntity);
			Context.Me.EventManager.SendEvent(EventId.StanceChangeRequested, evt);
		}
	}

    void RefreshDebugStates()
    {
    }

	#region GameEvent Subscribers

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        switch (eventid)
        {
            case EventId.TutorialToggleViewShown:
				bool showToggleHint = args.BoolValue;
				GameObject viewToggleButton = GetButtonGO("PlayerViewToggle");
				if (viewToggleButton.activeSelf) {
					if (showToggleHint) {
						viewToggleButton.GetComponent<Image>().DOFade(0.1f, 0.5f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine);
					} else {
						Image viewToggleImage = viewToggleButton.GetComponent<Image>();
						viewToggleImage.DOKill();
						Color viewToggleColor = viewToggleImage.color;
						viewToggleColor.a = toggleButtonAlpha;
						viewToggleImage.color = viewToggleColor;
					}
				}
				break;
			case EventId.MovementThumbstickPressed:
				outerRect.position = args.Vector3Value;
				break;
			case EventId.MovementThumbstickDragged:
				innerRect.position = args.Vector3Value;
				Vector3 thumbOffset = innerRect.position - outerRect.position;
				float maxThumbDist = INNER_CIRLCE_DIST * Screen.height;
				if (thumbOffset.magnitude > maxThumbDist) {
					innerRect.position = outerRect.position + thumbOffset.normalized * maxThumbDist;
				}
				break;
			case EventId.MovementThumbstickReleased:
				innerRect.localPosition = Vector3.zero;
				break;
			case EventId.ButtonUnityInputFire1Pressed:
				if (Context.Me.GameplayManager.IsThirdPersonView()) {
					OnAttackButtonClicked();
				}
				break;
			case EventId.ButtonUnityInputFire2Pressed:
				OnSpecialAttackButtonClicked();
				break;
			case EventId.RemoteSettingsUpdated:
				ShowSelectedEntityButtons();
				break;
			case EventId.GameViewToggled:
				buttonDictionary["AttackButton"].gameObject.SetActive(Context.Me.GameplayManager.IsThirdPersonView() && Utils.IsMobilePlatform());
				float specialAttackX = Context.Me.GameplayManager.IsThirdPersonView() ? -201f : -58f;
				buttonDictionary["SpecialAttackButton"].GetComponent<RectTransform>().anchoredPosition = new Vector2(specialAttackX, 47.6f);
				bool hideThumbstick = false;
				Utils.IsEditorOrNonMobilePlatform();
				thumbstickContainer.SetActive(Context.Me.GameplayManager.IsThirdPersonView() && !hideThumbstick);
				if (thumbstickContainer.activeSelf) {
					outerRect.anchoredPosition = new Vector2(230f, 215f);
					innerRect.anchoredPosition = Vector2.zero;
				}
				break;
            case EventId.RevivableGameEnded:
                ShowGameObject("ReviveGamePopup", true);
                break;
			case EventId.QuickSurvivalScoreUpdated:
				SetScore(args.IntValue);
				break;
			case EventId.GoalStatusUpdated:
				SetGoalText(args.StringValue);
				break;
            case EventId.DaysSurvivedChanged:
                SetDaysSurvived(args.IntValue);
                break;
            case EventId.GameStarted:
				SetDaysSurvived(Context.Me.GameplayManager.Days);
				ShowSelectedEntityButtons();
				SetImageColor("ShipProgressBar", Context.Me.DayNightManager.IsDay ? DebugEngine.Instance.dayProgressBarColor : DebugEngine.Instance.nightProgressBarColor);
				ShowGameObject("PopulationContainer", Context.Me.GameplayManager.GameModeObject.HasLimitedPopulationSpace());
				ShowGameObject("ShipProgressBarButton", Context.Me.GameplayManager.GameModeObject.ShouldShowDays());
				ShowGameObject("ScoreContainer", Context.Me.GameplayManager.GameModeObject.ShouldShowScore());
				ShowGameObject("GoalContainer", Context.Me.GameplayManager.GameModeObject.ShouldShowGoal());
				SetText("GoalTitle", Context.Me.GameplayManager.GameModeObject.GetGoalText());
				ShowButton("InfoButton", Context.Me.GameplayManager.GameModeObject.IsGameModeClassicGameplay());
                break;
			case EventId.DayStarted:
				SetImageColor("ShipProgressBar", DebugEngine.Instance.dayProgressBarColor);
				break;
			case EventId.NightStarted:
				SetImageColor("ShipProgressBar", DebugEngine.Instance.nightProgressBarColor);
				if (Context.Me.GameplayManager.GameModeObject.ShouldSpawnEnemiesAtNight()) {
					ShowNotificationText(string.Format("{2}: {0}, {3}: {1}", Context.Me.GameplayManager.Days, Context.Me.EnemyWaveManager.WaveNumEnemies, LocalizationManager.Instance.GetString("hud_wave"), LocalizationManager.Instance.GetString("hud_enemies")), Color.red);
				}
				break;
			case EventId.QuickSurvivalWaveStarted:
				ShowNotificationText(string.Format("{2}: {0}, {3}: {1}", args.IntValue, (int) args.FloatValue, LocalizationManager.Instance.GetString("hud_wave"), LocalizationManager.Instance.GetString("hud_enemies")), Color.red);
				break;
			case EventId.BuildingBuffGranted:
				ShowNotificationText(args.StringValue);
				break;
			case EventId.ResearchCompleted:
				if (args.Entity != null && args.Entity.Has<ResearchComponent>(ComponentType.ResearchComponent)) {
					ResearchComponent researchComponent = args.Entity.Get<ResearchComponent>(ComponentType.ResearchComponent);
					string description = string.Format(researchComponent.Description, researchComponent.TotalBuffValue);
					ShowNotificationText("research completed: " + description);
				}
				break;
			case EventId.EntityStanceSet:
				Entity entity = Context.Me.SelectionManager.SelectedEntity;
				bool isEntityValid = EntityUtils.IsValid(entity);
					if (args.Entity != null && args.Entity == entity && isEntityValid) {
					ShowSelectedEntityButtons();
				}
				break;
            case EventId.SelectedEntitySet:
			case EventId.SelectedSecondaryEntitiesSet:
			case EventId.SelectedSecondaryEntitiesReset:
				ShowSelectedEntityButtons();
                break;
            case EventId.PopulationValueChanged:
				if (Context.Me.PlayerContextManager.GetMainPlayer() != null) {
                	SetText("PopulationValue", string.Format("{0}/{1}", args.IntValue, Context.Me.PlayerContextManager.GetMainPlayer().PopulationManager.PopulationMax));
				}
				break;
			case EventId.PopulationLimitReached:
				ShowNotificationText(LocalizationManager.Instance.GetString("hud_notif_buildMoreHouses"));
				break;
			case EventId.ShowNotificationText:
				ShowNotificationText(args.StringValue, args.BoolValue ? Color.red : Color.white);
				break;
			case EventId.NeedMoreResources:
				int value = args.IntValue;
				string need = LocalizationManager.Instance.GetString("hud_notif_need");
				ShowNotificationText(string.Format("{2} {0} {1}!", value, args.ResourceTypeStr, need), Color.red);
				break;

				case EventId.ShowTutorialText:
				if (args.BoolValue) {
					ShowTutorialText(args.StringValue);
				} else {
					HideTutorialText();
				}
				break;

				case EventId.PlayerCharacterDied:
				int characterNum1 = args.IntValue;
				DisableCharacter(characterNum1);
				break;

				case EventId.PlayerCharacterRevived:
				int characterNum2 = args.IntValue;
				ReviveCharacter(characterNum2);
				break;

			case EventId.EntityDied:
				Entity deadEntity = args.Entity;
				HideHireButtonIfCachedEntity(deadEntity);
				break;

			case EventId.EntityDamaged:
				if (EntityUtils.IsBuildingType(args.Entity, BuildingType.TownCenter, Context.Me.PlayerContextManager.LocalPlayerTeamId)) {
					ShowNotificationText(string.Format("{0}!", LocalizationManager.Instance.GetString("hud_notif_villageFireAttack")), Color.red);
				}
				break;

				case EventId.HireableTargetChanged:
				Entity entity2 = args.Entity;
				if ((entity2 != null && EntityUtils.IsValid(entity2) && EntityUtils.IsCharacter(entity2) && EntityUtils.IsHireable(entity2))) {
					EntityVO vo = entity2.Get<EntityComponent>(ComponentType.EntityComponent).VO;
					SetButtonText("HireTargetButton", string.Format("{0} {1}", LocalizationManager.Instance.GetString("hud_button_capture"), vo.Name.ToLower()));
					UIUtils.ShowCosts(GetButtonGO("HireTargetButton"), vo.HireCostId);
					lastHireableEntity = entity2;
					ShowButton("HireTargetButton", true);
				} else {
					lastHireableEntity = null;
					ShowButton("HireTargetButton", false);
				}
				break;

				case EventId.BountyHunterHired:
				ShowNotificationText("Hired Bounty Hunter!");
					break;

				case EventId.EntityCaptured:
				Entity capturedEntity = args.Entity;
				if (EntityUtils.IsValid(capturedEntity)) {
					EntityVO entityVO = capturedEntity.Get<EntityComponent>(ComponentType.EntityComponent).VO;
					string text = string.Empty;
					Color textColor = Color.white;
					if (capturedEntity.TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId || capturedEntity.TeamId == TeamID.FriendlyNeutral) {
						text = string.Format("{0} {1}!", LocalizationManager.Instance.GetString("hud_button_captured"), entityVO.Name);
					} else {
						text = string.Format("{1} {0}!", entityVO.Name, LocalizationManager.Instance.GetString("hud_enemiesCaptured"));
						textColor = Color.red;
					}
					ShowNotificationText(text, textColor);

					HideHireButtonIfCachedEntity(capturedEntity);
				}
				break;

				case EventId.EntityHired:
				Entity entity3 = args.Entity;
				if (EntityUtils.IsValid(entity3) && EntityUtils.IsCharacter(entity3)) {
					EntityVO hiredVO = entity3.Get<EntityComponent>(ComponentType.EntityComponent).VO;
					string hiredText = string.Format("{0} {1}!", LocalizationManager.Instance.GetString("hud_button_captured"), hiredVO.Name);
					ShowNotificationText(hiredText);

					HideHireButtonIfCachedEntity(entity3);
                }
                break;

			case EventId.CrystalMineCaptured:
					ShowNotificationText(args.BoolValue ? "Crystal Mine Captured!" : "Lost Crystal Mine!");
					break;

			case EventId.FinalShipBuildPercent:
				if (Context.Me.GameplayManager.GameModeObject.ShouldDisplayShip()) {
					SetShipBuildProgress(args.IntValue);
				}
				break;

				case EventId.DebugAutoSpawnMinionsSet:
                RefreshDebugStates();
                break;
        }
    }

	private void HideHireButtonIfCachedEntity(Entity entity) {
		if (entity == lastHireableEntity) {
			ShowButton("HireTargetButton", false);
			lastHireableEntity = null;
		}
	}

	private void ShowTutorialText(string text) {
		if (!string.IsNullOrEmpty(text)) {
			Text textbox = SetText("TutorialText", text);
			ResetTrigger("Hide", textbox);
			TriggerAnimation("Show", textbox);
			Context.Me.EventManager.SendEvent(EventId.PlaySFX, null, "UITutorialText");
		}
	}

	private void HideTutorialText() {
		Text textbox = textBoxDictionary["TutorialText"];
		TriggerAnimation("Hide", textbox);
	}

	private void ShowNotificationText(string text) {
		ShowNotificationText(text, Color.white);
	}

	private void ShowNotificationText(string text, Color color) {
		if (!string.IsNullOrEmpty(text)) {
			Text textbox = SetText("NotificationText", text);
			textbox.color = color;
			TriggerAnimation("TriggerAction", textbox);
			Context.Me.EventManager.SendEvent(EventId.PlaySFX, null, "UIMessagePopup");
		}
	}

    void OnAttackButtonClicked()
    {
		Context.Me.EventManager.SendEvent(EventId.UIAttackButtonClicked);
	}

	void OnSpecialAttackButtonClicked() {
		Context.Me.EventManager.SendEvent(EventId.UISpecialAttackButtonClicked);
	}

    void OnViewToggleClicked()
    {
		Context.Me.EventManager.SendEvent(EventId.UIViewToggleButtonClicked);
	}
	#endregion
}

/*
 * Builds the game's whole UI tree and then switches its screens in response to game events. When
 * the manager is added to its container, it looks up the screen roots by name and creates every
 * screen and popup controller through CreateScreen. It also keeps the main-menu and HUD roots so
 * only one of them is active at a time. After initialization all popups are hidden. From then on,
 * OnEvent plays the start-menu fade, swaps to the HUD when the game starts, and hides or shows the
 * main build popup as other popups open and close. OnAddedToContainer must run before any event
 * arrives, because the event handling calls popupMainBuildController directly.
 */
using UnityEngine;
using DG.Tweening;

public class UIManager : ManagerBase
{
    /// <summary>
    /// Screen roots and containers found by name in OnAddedToContainer; they stay null until then.
    /// </summary>
    private GameObject screenMainPopupsRoot;
    
    private GameObject screenMainMenu;
    
    private GameObject screenGameHUD;
    
    private GameObject subScreenResourceHUD;
    
    private GameObject imageBg;
    
    private GameObject populationContainer;
    private GameObject foodContainer;
    private GameObject woodContainer;
    private GameObject stoneContainer;

    /// <summary>
    /// Kept so drag and release input can be passed on to the HUD.
    /// </summary>
    ScreenGameHUDController screenGameHUDController;

    /// <summary>
    /// The one popup whose visibility this manager drives from events; startMenuScreen supplies the
    /// CanvasGroup that the intro fades.
    /// </summary>
    PopupMainBuildController popupMainBuildController;
    ScreenControllerBase startMenuScreen;

    public override void RegisterEvents()
    {
        base.RegisterEvents();

        // The pause events have no case in OnEvent, so only base.OnEvent handles them.
        ObserveEvent(EventId.UIPauseClicked);
        ObserveEvent(EventId.UIPausePopupCloseClicked);
        ObserveEvent(EventId.AllManagersInitialized);
        ObserveEvent(EventId.GameViewToggled);
        ObserveEvent(EventId.UIPopupShownOrHidden);
        ObserveEvent(EventId.GameStarted);
    }

    public void HideAllPopups(ScreenControllerBase exception = null)
    {
        // Every component added through CreateScreen is walked and treated as a
        // ScreenControllerBase; the exception, when given, is left as it is rather than shown.
        for (int i = 0; i < ComponentList.Count; i++)
        {
            var controller = ComponentList[i] as ScreenControllerBase;
            if (controller.IsPopup && controller != exception)
            {
                controller.Show(false);
            }
        }
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.UIPopupShownOrHidden:
                // Cookie carries the popup that changed, so the main build popup ignores events it
                // raised itself and reacts only to other popups.
                if (args.Cookie != popupMainBuildController)
                {
                    // Another popup opening (BoolValue true) hides the main build popup; one
                    // closing (false) shows it again, but only while the game has not ended.
                    bool poupMainBuildShouldBeShown = !args.BoolValue && ShouldShowMainBuildPopup();
                    popupMainBuildController.Show(poupMainBuildShouldBeShown);
                }
                break;
            case EventId.GameViewToggled:
                popupMainBuildController.Show(ShouldShowMainBuildPopup());
                break;
            case EventId.GameStarted:
                ShowGameHUD();
                popupMainBuildController.Show(true);
                break;
            case EventId.AllManagersInitialized:
                // With the debug skip flag set, no intro runs, so the main menu is not activated
                // here.
                if (!DebugEngine.Instance.skipStartMenu)
                {
                    ShowIntro();
                }
                break;
        }
        // Runs after the switch for every event, including the pause events handled only there.
        base.OnEvent(eventId, args);
    }

    bool ShouldShowMainBuildPopup()
    {
        return !(Context.Me.GameplayManager.HasGameEnded());
    }

    private void ShowUIScreen(GameObject screenGO)
    {
        // Both roots are switched off first, so whichever one is passed in ends up as the only
        // active screen.
        screenMainMenu.SetActive(false);
        screenGameHUD.SetActive(false);

        screenGO.SetActive(true);
    }

    private void ShowIntro()
    {
        Context.Me.EventManager.SendEvent(EventId.UIIntroStarted);

        var seq = DOTween.Sequence();

        // The menu root is activated before the fade starts, and alpha is set to 0 so the fade has
        // something to reveal; without the intro, alpha is 1 and the menu appears at once.
        screenMainMenu.SetActive(true);
        screenGameHUD.SetActive(false);
        startMenuScreen.ScreenGO.GetComponent<CanvasGroup>().alpha = DebugEngine.Instance.ShouldPlayAppIntro ? 0.0f : 1.0f;

        float ft = 1f;

        // With the intro on, the timing is 0.4 s + 1 s of waiting, then a 1 s fade, so the menu
        // reaches full alpha after 2.4 s; without the intro the sequence only holds a 0.4 s wait.
        seq.AppendInterval(0.4f);

        if (DebugEngine.Instance.ShouldPlayAppIntro)
        {
            seq.AppendInterval(1f);
            seq.Append(startMenuScreen.ScreenGO.GetComponent<CanvasGroup>().DOFade(1, ft).SetEase(Ease.InOutSine));
        }

        seq.Play();
    }

    private void ShowGameHUD()
    {
        screenGameHUD.SetActive(true);
        screenMainMenu.SetActive(false);
    }

    public override void OnAddedToContainer(GameObject parentGO)
    {
        // With no GO already set, the scene's UI root is used and activated before the lookups
        // below.
        if (GO == null)
        {
            GameObject rootGo = SceneObjectContainer.Instance.UIRoot;
            rootGo.SetActive(true);

            SetGO(rootGo);
        }

        screenMainMenu = Utils.FindGameObject(GO, "MainMenu");
        screenMainPopupsRoot = Utils.FindGameObject(GO, "PopupsRoot");
        screenGameHUD = Utils.FindGameObject(GO, "GameHUD");
        // The resource HUD is looked up first, because the food, wood and stone containers are
        // searched inside it.
        subScreenResourceHUD = Utils.FindGameObject(screenGameHUD, "ResourceHUD");
        
        imageBg = Utils.FindGameObject(screenMainMenu, "BgImage");
        populationContainer = Utils.FindGameObject(screenGameHUD, "PopulationContainer");
        foodContainer = Utils.FindGameObject(subScreenResourceHUD, "FoodContainer");
        woodContainer = Utils.FindGameObject(subScreenResourceHUD, "WoodContainer");
        stoneContainer = Utils.FindGameObject(subScreenResourceHUD, "GoldContainer");

        // The last argument shows the screen at once; this holds for the start menu, health bars,
        // fly text and the main build popup.
        startMenuScreen = CreateScreen<ScreenStartMenuController>(ComponentType.ScreenStartMenuController, "StartMenu", false, screenMainMenu, true);
        screenGameHUDController = CreateScreen<ScreenGameHUDController>(ComponentType.ScreenGameHUDController, "BaseHUD", false, screenGameHUD);

        CreateScreen<ScreenResourceHUDController>(ComponentType.ScreenResourceHUDController, "ResourceHUD", false, screenGameHUD);
        CreateScreen<ScreenHealthBarController>(ComponentType.ScreenHealthBarController, "BaseHUD", false, screenGameHUD, true);
        CreateScreen<ScreenFlyTextController>(ComponentType.ScreenFlyTextController, "BaseHUD", false, screenGameHUD, true);

        // HUD popups hang under the HUD root and menu popups under the menu root, so each group
        // disappears with its root; the character popup sits under PopupsRoot, which this class
        // never deactivates.
        CreateScreen<PopupGameOverController>(ComponentType.PopupGameOverController, "GameOverPopup", true, screenGameHUD);
        CreateScreen<PopupGamePauseController>(ComponentType.PopupGamePauseController, "GamePausePopup", true, screenGameHUD);
        CreateScreen<PopupInfoController>(ComponentType.PopupInfoController, "InfoPopup", true, screenGameHUD);
        CreateScreen<PopupStatueController>(ComponentType.PopupStatueController, "StatuePopup", true, screenGameHUD);
        CreateScreen<PopupBuildController>(ComponentType.PopupBuildController, "BuildPopup", true, screenGameHUD);
        CreateScreen<PopupShipBuildController>(ComponentType.PopupShipBuildController, "ShipBuildPopup", true, screenGameHUD);
        CreateScreen<PopupItemsController>(ComponentType.PopupItemsController, "ItemsPopup", true, screenGameHUD);
        CreateScreen<PopupUpgradeBuildingController>(ComponentType.PopupUpgradeBuildingController, "UpgradePopup", true, screenGameHUD);
        popupMainBuildController = CreateScreen<PopupMainBuildController>(ComponentType.PopupMainBuildController, "MainBuildPopup", true, screenGameHUD, true);

        CreateScreen<PopupNewGameController>(ComponentType.PopupNewGameController, "NewGamePopup", true, screenMainMenu);
        CreateScreen<PopupOptionsController>(ComponentType.PopupOptionsController, "OptionsPopup", true, screenMainMenu);
        CreateScreen<PopupLanguageController>(ComponentType.PopupLanguageController, "LanguagePopup", true, screenMainMenu);
        CreateScreen<PopupStoreController>(ComponentType.PopupStoreController, "StorePopup", true, screenMainMenu);
        CreateScreen<PopupTipsStrategiesController>(ComponentType.PopupTipsStrategiesController, "TipsPopup", true, screenMainMenu);
        CreateScreen<PopupChooseCharacterController>(ComponentType.PopupChooseCharacterController, "ChooseCharacterPopup", true, screenMainPopupsRoot);
        CreateScreen<PopupDeveloperSupportController>(ComponentType.PopupDeveloperSupportController, "SupportDevelopersPopup", true, screenMainMenu);
        CreateScreen<PopupSingleMultiplayerChoiceController>(ComponentType.PopupSingleMultiplayerChoiceController, "SingleMultiplayerChoicePopup", true, screenMainMenu);
        CreateScreen<PopupMultiplayerConnectionController>(ComponentType.PopupMultiplayerConnectionController, "MultiplayerConnectionPopup", true, screenMainMenu);
    }

    protected override void OnInitialized()
    {
        // This also hides popups created with show set to true, such as the main build popup,
        // which GameStarted shows again.
        HideAllPopups();
    }

    T CreateScreen<T>(ComponentType type, string screenName, bool isPopup, GameObject screenParentGo, bool show = false) where T : ScreenControllerBase
    {
        // Add<T> creates the controller, and SetupScreen then binds it to the named screen under
        // screenParentGo within GO.
        T controller = Add<T>(type);
        controller.SetupScreen(screenParentGo, GO, screenName, isPopup, show);
        return controller;
    }

    public void HandleDrag(Vector3 tapPressedPos, Vector3 tapDragStartedPos)
    {
        // Depends on OnAddedToContainer having set screenGameHUDController.
        screenGameHUDController.HandleDrag(tapPressedPos, tapDragStartedPos);
    }

    public void HandleRelease(Vector3 tapPressedPos, Vector3 tapDragStartedPos)
    {
        screenGameHUDController.HandleRelease(tapPressedPos, tapDragStartedPos);
    }
}

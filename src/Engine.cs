/*
 * Unity entry behaviour that owns the game's Context. Awake sets the static Instance, caps the
 * frame rate at 30, creates the metadata and localization managers and sets up the SDK service if
 * none exists. Start creates the Context component and logs into Game Center. After that, frame
 * updates, fixed updates and application focus, pause and quit callbacks are forwarded to the
 * Context.
 */
using DG.Tweening;
using TongjinSdk;
using UnityEngine;


public class Engine : MonoBehaviour
{
    public static Engine Instance { get; private set; }
    public iOSManagers ManageriOS { get; private set; }
    public LocalizationManager LocalizationManager { get; private set; }
    Context context;
    MetadataManager metadataManager;

    public void Awake()
    {
        Instance = this;
        Application.targetFrameRate = 30;
        Debug.unityLogger.logEnabled = true;

        metadataManager = new MetadataManager();
        LocalizationManager = new LocalizationManager();
        
        // Only creates and initializes the SDK service when no instance exists, so a second Engine
        // reuses the first one.
        if(TongjinSdk.SdkService.Instance == null) {
            TongjinSdk.SdkService.Create();
            TongjinSdk.SdkService.Instance.init("YOUR_APP_ID", "YOUR_APP_KEY");
        }
    }

    public void Start()
    {
        DG.Tweening.DOTween.Init(true);
        ManageriOS = new iOSManagers();
        // Update and the other frame methods call context directly, so they rely on Start having
        // run first.
        context = gameObject.AddComponent<Context>();
        context.Create(this);
        ManageriOS.LoginToGameCenter();

        var viking = GameObject.Find("MainMenuLevel/VikingVillageTitle/VikingVillageMerged");

        if (viking != null) {
            viking.SetActive(false);
        }
    }

    public void Update()
    {
        float dt = UnityEngine.Time.deltaTime;
        // Normal update first, then the always-on update, with the same delta time.
        context.DoUpdate(dt);
        context.DoAlwaysOnUpdate(dt);

        if (Input.GetKeyDown(KeyCode.Escape)) // back key on android
        {
            // The Escape key, which is the Android back button, exits the game only before setup
            // is done or in the main menu; elsewhere this handler ignores it.
            if(Context.Me == null || Context.Me.GameplayManager == null || Context.Me.GameplayManager.IsGameInMainMenu()) {
                // in main menu or initialization not finished
                TongjinSdk.SdkManager.Instance.exitGame();
            }
        }
    }

    public void LateUpdate()
    {
        float dt = UnityEngine.Time.deltaTime;
        context.DoLateUpdate(dt);
    }

    public void FixedUpdate()
    {
        // Fixed updates get Unity's fixed step rather than the frame delta.
        float dt = Time.fixedDeltaTime;
        context.DoFixedUpdate(dt);
    }

    public void OnApplicationFocus(bool hasFocus)
    {
        // These callbacks may arrive before Start has created the context, hence the null checks.
        if (context != null)
        {
            context.OnGameFocusChanged(hasFocus);
        }
    }

    public void OnApplicationPause(bool isPaused)
    {
        if (context != null)
        {
            context.OnGamePause(isPaused);
        }
    }

    public void OnApplicationQuit()
    {
        if (context != null)
        {
            context.OnGameQuit();
        }
    }
}

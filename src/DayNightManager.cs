/*
 * Drives a looping day/night cycle for a Unity scene. currentTimeOfDay runs from 0 to 1, with the
 * first half as day and the second half as night. Each DoUpdate rotates and dims the sun, blends
 * ambient, fog, light and sky colors toward the current phase's DayNightHelper palette, and
 * cross-fades the sky cylinder texture. Reset must run before DoUpdate, because it caches the sun
 * and the sky material that later calls use. Time and period lengths are saved with the game, and
 * the shadow toggle is saved as a preference.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class DayNightManager : ManagerBase, ISaveable, IPrefsSaveable
{
    private const float END_OF_DAWN = 0.05f; // value is interpolated between night[0.95f] -> day[0.05f]
    /// <summary>
    /// Phase layout on the 0..1 clock: dawn wraps from 0.95 to 0.05, day runs to 0.45, dusk to
    /// 0.55, and night to 0.95.
    /// </summary>
    private const float END_OF_DAY = 0.45f;
    private const float END_OF_DUSK = 0.55f;
    private const float END_OF_NIGHT = 0.95f;
    private const float END_OF_WHOLE_DAY = 0.5f; // day (0.5f) and night (0.5f), adds up to 1

    /// <summary>
    /// Seconds of real time that one half of the clock (0.5) takes. RefreshDayNightSeconds
    /// overwrites these values.
    /// </summary>
    public float secondsInADay = 30;
    public float secondsInANight = 30;

    private GameObject sun;
    public Light sunLight;

    // saveable
    public float currentTimeOfDay = 0f;

    private float sunInitialIntensity;
    private float currentSunIntensity;

    /// <summary>
    /// Phase code of the palette last started: 0 dawn, 1 day, 2 dusk, 3 night. Reset sets it to 0,
    /// so the first blend after a reset starts at day (0.05).
    /// </summary>
    private int lastSetTimeOfDay = 0;
    /// <summary>
    /// Blending stops once this reaches COLOR_LERP_TIME. Reset starts it there, so nothing blends
    /// until a phase change sets it to 0.
    /// </summary>
    public float colorLerpTimer;
    public float COLOR_LERP_TIME = 10;
    private Color targetAmbientColor;
    private Color currentAmbientColor;

    private Color targetFogColor;
    private Color currentFogColor;

    private Color targetLightColor;
    private Color currentLightColor;

    private Color targetSkyTopColor;
    private Color targetSkyMidColor;
    private Color targetSkyBottomColor;

    private Color currentSkyTopColor;
    private Color currentSkyMidColor;
    private Color currentSkyBottomColor;

    // cross fader
    private float skyBlendSpeed = .1f;
    private Texture newTexture;
    private bool skyCrossFadeTrigger = false;
    private float skyCrossFader;
    private Material skyCylinderMaterial;

    public bool IsShadowsOn { get; private set; }

    public bool IsDay
    {
        get
        {
            // Inclusive, so exactly 0.5 still counts as day.
            return currentTimeOfDay <= END_OF_WHOLE_DAY;
        }
    }

    public override void Initialize()
    {
        // Destroy also calls Reset.
        Reset();
    }

    public override void RegisterEvents()
    {
        base.RegisterEvents();
        ObserveEvent(EventId.GameViewToggled);
        ObserveEvent(EventId.ToggleShadowsOnOff);
        ObserveEvent(EventId.RemoteSettingsUpdated);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            case EventId.GameViewToggled:
                    // Fog is on only in first-person view, whatever Reset chose.
                    RenderSettings.fog = (args.GameViewType == GameViewType.FirstPersonView);
                break;

            case EventId.ToggleShadowsOnOff:
                IsShadowsOn = !IsShadowsOn;
                if (sunLight != null)
                {
                    sunLight.shadows = IsShadowsOn ? LightShadows.Hard : LightShadows.None;
                }
                SavePrefs();
                break;

            case EventId.RemoteSettingsUpdated:
                RefreshDayNightSeconds();
                break; 
        }
    }

    public void Reset()
    {
        // Order matters: the graphics default is applied first, a stored preference overrides it,
        // and having showAdvancedGraphics off forces shadows off regardless of either.
        IsShadowsOn = DebugEngine.Instance.HasAdvancedGraphics();
        LoadPrefs();
        if (!DebugEngine.Instance.showAdvancedGraphics)
        {
            IsShadowsOn = false;
        }

        RenderSettings.ambientMode = AmbientMode.Flat;
        // Fog starts on only with advanced graphics and an active game. GameViewToggled later sets
        // it from the camera view.
        RenderSettings.fog = DebugEngine.Instance.HasAdvancedGraphics() && Context.Me.IsGameActive;
        RenderSettings.fogMode = FogMode.Linear;
        RenderSettings.fogStartDistance = 31.5f;
        RenderSettings.fogEndDistance = 220f;            
        RenderSettings.fogColor = DayNightHelper.Instance.dayFogColor;

        // The sun and its initial intensity are captured only on the first Reset. Later resets
        // therefore keep the full-strength value rather than a dimmed one.
        if (sun == null)
        {
            sun = SceneObjectContainer.Instance.Light;
            sunLight = sun.GetComponent<Light>();

            // record sun intensity for later use
            sunInitialIntensity = sunLight.intensity;
            currentSunIntensity = sunInitialIntensity;

            if (sunLight != null)
            {
                sunLight.shadows = IsShadowsOn ? LightShadows.Hard : LightShadows.None;
            }
        }

        if (skyCylinderMaterial == null)
        {
            skyCylinderMaterial = SceneObjectContainer.Instance.SkyCylinder.GetComponent<Renderer>().sharedMaterial;
        }

        // The sky starts showing the day texture with the dawn texture queued at zero blend.
        skyCylinderMaterial.SetTexture("_MainTex", DayNightHelper.Instance.dayTexture);
        skyCylinderMaterial.SetTexture("_Texture2", DayNightHelper.Instance.dawnTexture);
        skyCylinderMaterial.SetFloat("_Blend", 0);

        RefreshDayNightSeconds();

        currentTimeOfDay = 0;
        lastSetTimeOfDay = 0;
        colorLerpTimer = COLOR_LERP_TIME;
    }

    private void RefreshDayNightSeconds()
    {
        // While GameplayManager.Days is 0 or less, the day gets extraGameSecsInFirstDay added. For
        // example, 30 + 15 gives a 45-second first day.
        secondsInADay = DebugEngine.Instance.gameSecsInDay + (Context.Me.GameplayManager.Days <= 0 ? DebugEngine.Instance.extraGameSecsInFirstDay : 0);
        secondsInANight = DebugEngine.Instance.gameSecsInNight;
    }

    public override void Destroy()
    {
        Reset();
        base.Destroy();
    }

    public override void DoUpdate(float dt)
    {
        // UpdateSun runs even when the cycle is disabled, so colors and sun follow the debug time.
        // It runs before the time changes, so it uses the previous frame's value.
        UpdateSun(dt);
        if (!DebugEngine.Instance.isDayNightEnabled)
        {
            currentTimeOfDay = DebugEngine.Instance.debugDayNightTime;
            // With the cycle disabled, no time advance or texture fade happens, so a cross-fade
            // started by UpdateColors stays at its current blend.
            return;
        }

        UpdateTime(dt);
        UpdateSkyTexture(dt);
    }

    private void UpdateSkyTexture(float dt)
    {
        if (skyCrossFadeTrigger)
        {
            // Example: at dt 0.02 the fader gains 0.002 per frame, so the swap completes after
            // about 500 frames.
            skyCrossFader += dt * skyBlendSpeed;
            skyCylinderMaterial.SetFloat("_Blend", skyCrossFader);
            if (skyCrossFader >= 1f) // finish transition
            {
                skyCrossFadeTrigger = false;
                skyCrossFader = 0;
                // On completion the target becomes the main texture and the blend drops back to 0,
                // so the next fade starts from a fully shown texture.
                skyCylinderMaterial.SetTexture("_MainTex", newTexture);
                skyCylinderMaterial.SetFloat("_Blend", 0);
            }
        }
    }

    private void CrossFadeSkyTexture(Texture curTexture)
    {
        // The fader is not reset here. A call during a running fade swaps the target texture and
        // continues from the current blend value.
        newTexture = curTexture;
        skyCylinderMaterial.SetTexture("_Texture2", curTexture);
        skyCrossFadeTrigger = true;
    }

    public float GetTotalSecondsInCurrentPeriod()
    {
        if (IsDay)
        {
            return secondsInADay;
        }
        else
        {
            return secondsInANight;
        }
    }

    public float GetElapsedSecondsInCurrentPeriod()
    {
        if (IsDay)
        {
            // Scales the period length by how far currentTimeOfDay is past the period's start: 0
            // for day, 0.5 for night.
            return secondsInADay * currentTimeOfDay;
        }
        else
        {
            return secondsInANight * (currentTimeOfDay - END_OF_WHOLE_DAY);
        }
    }

    private void UpdateTime(float dt)
    {
        // IsDay is checked once, so the step that crosses 0.5 is still sized by the day length.
        float duration = IsDay ? secondsInADay : secondsInANight;

        // One period always covers 0.5 of the clock. Example: dt 0.1 with a 30-second day adds 0.1
        // / 30 * 0.5 ≈ 0.00167.
        var times = (dt / duration) * END_OF_WHOLE_DAY;

        currentTimeOfDay += times;

        // Fires only on the step that crosses 0.5, because the value before the step must still be
        // at or below it.
        if (currentTimeOfDay > END_OF_WHOLE_DAY && (currentTimeOfDay - times <= END_OF_WHOLE_DAY))
        {
            Context.Me.EventManager.SendEvent(EventId.NightStarted);
        }

        if (currentTimeOfDay > 1.0f && (currentTimeOfDay - times <= 1.0f))
        {
            Context.Me.EventManager.SendEvent(EventId.DayStarted);
            // Runs after DayStarted is sent, so it sees whatever Days value that event's handlers
            // leave.
            RefreshDayNightSeconds();
        }
        
        if (currentTimeOfDay >= 1)
        {
            currentTimeOfDay = 0;
        }
    }

    private void UpdateSun(float dt)
    {
        float eulerX = 0f;

        if (IsDay) // day time
        {
            // Day sweeps from 45° at t=0 to 90° at 0.25 toward 135°. At exactly 0.5 the result,
            // 135, is pulled back to 45.
            eulerX = (currentTimeOfDay * 180f) + 45f;
            if (eulerX >= 135)
                eulerX -= 90;
        }
        else // night time
        {
            // Night sweeps back: at t=0.51 the result is 43.2 + 90 = 133.2, at 0.75 it is 0 + 90 =
            // 90, and at 0.99 it is -43.2 + 90 = 46.8.
            eulerX = ((1 - currentTimeOfDay) * 180f) - 45f;
            if (eulerX <= 45)
                eulerX += 90;
        }

        sun.transform.eulerAngles = new Vector3(eulerX, -60f, 0);

        UpdateColors(dt);

        float intensityFactor = 1;

        // From 0.5 to 1 inclusive the target is 30% of the initial intensity. Below 0.5 the target
        // stays at full intensity.
        if ((currentTimeOfDay >= 0.5f && currentTimeOfDay <= 1f))
        {
            intensityFactor = 0.3f;
        }
        else if (currentTimeOfDay >= 0.9f)
        {
            intensityFactor = Mathf.Clamp01((currentTimeOfDay - 0.23f) * (1 / 0.02f) );
        }
        else if (currentTimeOfDay >= 0.5f)
        {
            intensityFactor = Mathf.Clamp01(1 - (currentTimeOfDay - 0.73f) * (1 / 0.02f) );
        }
   
        // Closes 5% of the remaining gap each frame, so the speed depends on frame rate. Example:
        // from 1.0 toward 0.3, the first frame gives 0.965.
        currentSunIntensity = Mathf.Lerp(currentSunIntensity, sunInitialIntensity * intensityFactor, END_OF_DAWN);
        sunLight.intensity = currentSunIntensity;        
    }

    private void UpdateColors(float dt)
    {
        // Each branch fires once on entering its range, because lastSetTimeOfDay blocks repeats.
        // It snapshots the current render values as blend start points, sets the targets, restarts
        // the timer and starts a texture cross-fade.
        if (currentTimeOfDay >= 0.55f && currentTimeOfDay < 0.95f && lastSetTimeOfDay != 3)
        {
            lastSetTimeOfDay = 3;

            targetAmbientColor = DayNightHelper.Instance.nightAmbientColor;
            currentAmbientColor = RenderSettings.ambientLight;

            targetFogColor = DayNightHelper.Instance.nightFogColor;
            currentFogColor = RenderSettings.fogColor;

            targetLightColor = DayNightHelper.Instance.nightLightColor;
            currentLightColor = sunLight.color;

            targetSkyTopColor = DayNightHelper.Instance.nightTopColor;
            targetSkyMidColor = DayNightHelper.Instance.nightMidColor;
            targetSkyBottomColor = DayNightHelper.Instance.nightBottomColor;

            GetCurrentSkyColors();

            colorLerpTimer = 0;

            CrossFadeSkyTexture(DayNightHelper.Instance.nightTexture);
        }
        else if ((currentTimeOfDay >= 0.95f || currentTimeOfDay < 0.05f) && lastSetTimeOfDay != 0)
        {
            lastSetTimeOfDay = 0;

            targetAmbientColor = DayNightHelper.Instance.dawnAmbientColor;
            currentAmbientColor = RenderSettings.ambientLight;

            targetFogColor = DayNightHelper.Instance.dawnFogColor;
            currentFogColor = RenderSettings.fogColor;

            targetLightColor = DayNightHelper.Instance.dawnLightColor;
            currentLightColor = sunLight.color;

            targetSkyTopColor = DayNightHelper.Instance.dawnTopColor;
            targetSkyMidColor = DayNightHelper.Instance.dawnMidColor;
            targetSkyBottomColor = DayNightHelper.Instance.dawnBottomColor;

            GetCurrentSkyColors();

            colorLerpTimer = 0;

            CrossFadeSkyTexture(DayNightHelper.Instance.dawnTexture);
        }
        else if (currentTimeOfDay >= END_OF_DAWN && currentTimeOfDay < END_OF_DAY && lastSetTimeOfDay != 1)
        {
            lastSetTimeOfDay = 1;

            targetAmbientColor = DayNightHelper.Instance.dayAmbientColor;
            currentAmbientColor = RenderSettings.ambientLight;

            targetFogColor = DayNightHelper.Instance.dayFogColor;
            currentFogColor = RenderSettings.fogColor;

            targetLightColor = DayNightHelper.Instance.dayLightColor;
            currentLightColor = sunLight.color;

            targetSkyTopColor = DayNightHelper.Instance.dayTopColor;
            targetSkyMidColor = DayNightHelper.Instance.dayMidColor;
            targetSkyBottomColor = DayNightHelper.Instance.dayBottomColor;

            GetCurrentSkyColors();

            colorLerpTimer = 0;
           
            CrossFadeSkyTexture(DayNightHelper.Instance.dayTexture);
        }
        else if (currentTimeOfDay >= END_OF_DAY && currentTimeOfDay < END_OF_DUSK && lastSetTimeOfDay != 2)
        {

            lastSetTimeOfDay = 2;

            targetAmbientColor = DayNightHelper.Instance.duskAmbientColor;
            currentAmbientColor = RenderSettings.ambientLight;

            targetFogColor = DayNightHelper.Instance.duskFogColor;
            currentFogColor = RenderSettings.fogColor;

            targetLightColor = DayNightHelper.Instance.duskLightColor;
            currentLightColor = sunLight.color;

            targetSkyTopColor = DayNightHelper.Instance.duskTopColor;
            targetSkyMidColor = DayNightHelper.Instance.duskMidColor;
            targetSkyBottomColor = DayNightHelper.Instance.duskBottomColor;

            GetCurrentSkyColors();

            colorLerpTimer = 0;

            CrossFadeSkyTexture(DayNightHelper.Instance.duskTexture);
        }

        // Each frame lerps from the already-moved value by the growing fraction timer /
        // COLOR_LERP_TIME, which eases in. Once the fraction reaches 1, Lerp clamps, so the colors
        // land exactly on the targets. Example: with COLOR_LERP_TIME 10 and dt 0.5, the first
        // fraction is 0.05.
        if (colorLerpTimer < COLOR_LERP_TIME)
        {
            colorLerpTimer += dt;

            currentAmbientColor = Color.Lerp(currentAmbientColor, targetAmbientColor, colorLerpTimer / COLOR_LERP_TIME);
            RenderSettings.ambientLight = currentAmbientColor;

            currentFogColor = Color.Lerp(currentFogColor, targetFogColor, colorLerpTimer / COLOR_LERP_TIME);
            RenderSettings.fogColor = currentFogColor;

            currentLightColor = Color.Lerp(currentLightColor, targetLightColor, colorLerpTimer / COLOR_LERP_TIME);
            sunLight.color = currentLightColor;

            currentSkyTopColor = Color.Lerp(currentSkyTopColor, targetSkyTopColor, colorLerpTimer / COLOR_LERP_TIME);
            currentSkyMidColor = Color.Lerp(currentSkyMidColor, targetSkyMidColor, colorLerpTimer / COLOR_LERP_TIME);
            currentSkyBottomColor = Color.Lerp(currentSkyBottomColor, targetSkyBottomColor, colorLerpTimer / COLOR_LERP_TIME);

            DayNightHelper.Instance.SetSkyColors(currentSkyTopColor, currentSkyMidColor, currentSkyBottomColor);
        }
    }

    private void GetCurrentSkyColors()
    {
        // Reads the sky gradient currently applied, so a blend interrupted by a new phase
        // continues from what is on screen.
        DayNightHelper.Instance.GetSkyColors(out currentSkyTopColor, out currentSkyMidColor, out currentSkyBottomColor);
    }

    /// <summary>
    /// Reads in the same order Save writes. lastSetTimeOfDay is not stored, so after loading, the
    /// next UpdateColors starts the loaded phase's blend if its code differs.
    /// </summary>
    public void Load(ES2Reader reader)
    {
        currentTimeOfDay = reader.Read<float>();
        // These loaded lengths last until RefreshDayNightSeconds runs again, on a remote settings
        // update or a new day.
        secondsInADay = reader.Read<float>();
        secondsInANight = reader.Read<float>();
    }

    public void Save(ES2Writer writer)
    {
        writer.Write<float>(currentTimeOfDay);
        writer.Write<float>(secondsInADay);
        writer.Write<float>(secondsInANight);
    }

    #region prefs

    public void LoadPrefs()
    {
        string key = Utils.GetPrefTag("pref_shadows_on");
        // With no stored key, IsShadowsOn keeps the value it already had.
        if (ES2.Exists(key))
        {
            IsShadowsOn = ES2.Load<bool>(key);
        }
    }

    public void SavePrefs()
    {
        ES2.Save(IsShadowsOn, Utils.GetPrefTag("pref_shadows_on"));
    }

    #endregion
}

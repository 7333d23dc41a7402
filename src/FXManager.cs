/*
 * Keeps the music and sound-effect on/off settings, saves them with Easy Save 2, and passes sound
 * requests from game events to SFXEngine. Initialize turns both flags on, then lets any saved
 * values replace them. A toggle event flips one flag, applies it at once and saves both flags. A
 * sound tied to an entity plays on that entity's AudioSource only while the entity is on screen.
 */
using UnityEngine;

public class FXManager : ManagerBase, IPrefsSaveable
{
    public bool IsMusicOn { get; private set; }
    public bool IsSFXOn { get; private set; }

    public override void Initialize()
    {
        // These defaults apply only to settings that were never saved, because LoadPrefs
        // overwrites every key that exists.
        IsMusicOn = true;
        IsSFXOn = true;
        LoadPrefs();
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.AnimationEventSFXReceived);
        ObserveEvent(EventId.AnimationEventVFXReceived);
        ObserveEvent(EventId.PlaySFX);
        ObserveEvent(EventId.ToggleMusicOnOff);
        ObserveEvent(EventId.ToggleSFXOnOff);
        ObserveEvent(EventId.AllManagersInitialized);
    }

    public override void OnEvent(EventId eventid, GameEvent args)
    {
        // The null-conditional gives a null entity when args is null, instead of throwing on this
        // line.
        Entity entity = args?.Entity;

        switch (eventid)
        {
            case EventId.ToggleMusicOnOff:
                IsMusicOn = !IsMusicOn;
                SFXEngine.Instance.PlayMusic(IsMusicOn);
                SavePrefs();
                break;
            case EventId.ToggleSFXOnOff:
                IsSFXOn = !IsSFXOn;
                // The looping controller object is turned on or off to match the new SFX flag.
                ResetEverloopController();
                SavePrefs();
                break;
            case EventId.PlaySFX:
                // A sound with no entity always plays, with a null AudioSource. A sound with an
                // entity plays only when that entity is on screen.
                if (entity == null || EntityUtils.IsEntityOnScreen(entity))
                {
                    SFXEngine.Instance.PlaySFX(entity != null ? entity.AudioSource : null, args.StringValue);
                }
                break;
            case EventId.AnimationEventSFXReceived:
                if (EntityUtils.IsEntityOnScreen(entity))
                {
                    string sfxId = args.StringValue;
                    PlaySFX(sfxId, entity);
                }
                break;
            case EventId.AnimationEventVFXReceived:
                AnimationVFXReceivedEvent animationVFXReceivedEvent = args as AnimationVFXReceivedEvent;
                PlayVFX(animationVFXReceivedEvent.VFXId, animationVFXReceivedEvent.LocatorId, entity);
                break;
            case EventId.AllManagersInitialized:
                // Applies the SFX flag loaded in Initialize to the looping controller once every
                // manager has initialized.
                ResetEverloopController();
                break;
            case EventId.ToggleShadowsOnOff:
                break;
            case EventId.UIIntroStarted:
                break;
        }
    }

    private void ResetEverloopController()
    {
        // Does nothing when the scene has no loop controller.
        if (SceneObjectContainer.Instance.EverLoopController != null)
        {
            SceneObjectContainer.Instance.EverLoopController.SetActive(IsSFXOn);
        }
    }

    private void PlaySFX(string sfxId, Entity entity)
    {
        SFXEngine.Instance.PlaySFX(entity.AudioSource, sfxId);
    }

    private void PlayVFX(string vfxId, string locatorId, Entity entity)
    {
        
    }

    public void LoadPrefs()
    {
        // Each key is read only if it exists, so a value that was never saved keeps its current
        // setting.
        var tag = Utils.GetPrefTag("pref_music_on");
        if (ES2.Exists(tag))
            IsMusicOn = ES2.Load<bool>(tag);

        tag = Utils.GetPrefTag("pref_sfx_on");
        if (ES2.Exists(tag))
            IsSFXOn = ES2.Load<bool>(tag);
    }

    public void SavePrefs()
    {
        // Both flags are written on every toggle, so the two saved keys always match the current
        // state.
        ES2.Save(IsMusicOn, Utils.GetPrefTag("pref_music_on"));
        ES2.Save(IsSFXOn, Utils.GetPrefTag("pref_sfx_on"));
    }
}

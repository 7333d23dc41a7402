/*
 * Runs the language selection popup. Each language button passes the matching Unity SystemLanguage
 * to LocalizationManager.SetLanguage. The Gibberish button calls SetGibberish(true) instead. The
 * popup opens on UIMainMenuLanguageClicked. The Exit button and a GameStarted event both close it
 * through ClosePopup, which reports UIMainMenuPopupClosed before hiding.
 */
using UnityEngine;

/// <summary>
/// PopupLanguageController controls the language selection popup.
/// </summary>
public class PopupLanguageController : PopupControllerBase
{
    public override void Initialize()
    {
        // Runs before the buttons are wired.
        LoadPrefs();

        // Each button name is paired with a handler that sets one language. Clicking a language
        // applies it at once and leaves the popup open, and only Exit closes it.
        AddButtonHandler("English", OnEnglish);
        AddButtonHandler("Gibberish", OnGibberish);
        AddButtonHandler("Russian", OnRussian);
        AddButtonHandler("Portuguese", OnPortuguese);
        AddButtonHandler("Spanish", OnSpanish);
        AddButtonHandler("Turkish", OnTurkish);
        AddButtonHandler("Indonesian", OnIndonesian);
        AddButtonHandler("Polish", OnPolish);
        AddButtonHandler("Thai", OnThai);
        AddButtonHandler("French", OnFrench);
        AddButtonHandler("German", OnGerman);
        AddButtonHandler("Arabic", OnArabic);
        AddButtonHandler("Italian", OnItalian);
        AddButtonHandler("Vietnamese", OnVietnamese);
        AddButtonHandler("ChineseSimplified", OnChineseSimplified);
        AddButtonHandler("ChineseTraditional", OnChineseTraditional);
        AddButtonHandler("Korean", OnKorean);
        AddButtonHandler("Exit", ClosePopup);
    }

    void OnTurkish()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Turkish);
    }

    void OnIndonesian()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Indonesian);
    }

    void OnPolish()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Polish);
    }

    void OnArabic()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Arabic);
    }

    void OnItalian()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Italian);
    }

    void OnVietnamese()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Vietnamese);
    }

    void OnChineseSimplified()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.ChineseSimplified);
    }

    void OnChineseTraditional()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.ChineseTraditional);
    }

    void OnKorean()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Korean);
    }

    void OnGerman()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.German);
    }

    void OnFrench()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.French);
    }


    void OnThai()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Thai);
    }

    void OnSpanish()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Spanish);
    }


    void OnPortuguese()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Portuguese);
    }


    void OnRussian()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.Russian);
    }


    void OnEnglish()
    {
        LocalizationManager.Instance.SetLanguage(SystemLanguage.English);
    }

    void OnGibberish()
    {
        // This goes through SetGibberish rather than SetLanguage, and it always passes true.
        LocalizationManager.Instance.SetGibberish(true);
    }

    public void LoadPrefs()
    {
    }

    public override void RegisterEvents()
    {
        ObserveEvent(EventId.UIMainMenuLanguageClicked);
        ObserveEvent(EventId.GameStarted);
    }

    public override void OnEvent(EventId eventId, GameEvent args)
    {
        switch (eventId)
        {
            // Starting a game closes the popup through ClosePopup, so UIMainMenuPopupClosed is
            // sent even if the popup was not open.
            case EventId.GameStarted:
                ClosePopup();
                break;

            case EventId.UIMainMenuLanguageClicked:
                Show(true);
                break;
        }
    }

    void ClosePopup()
    {
        // The close event is sent before the popup hides, so its observers run while the popup is
        // still visible.
        Context.Me.EventManager.SendEvent(EventId.UIMainMenuPopupClosed);
        Show(false);
    }

    public override void Show(bool show)
    {
        base.Show(show);
    }
}

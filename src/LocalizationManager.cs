/*
 * Gives the text of a string id in the current language, from the Strings sheet: the column named
 * after the language, or the Gibberish column while gibberish is on. A text missing in that language
 * falls back to English, and an unknown id gives the id itself. Changing either sends LanguageChanged.
 */
using System.Reflection;
using UnityEngine;

public class LocalizationManager
{
    public static LocalizationManager Instance { get; private set; }

    private SystemLanguage language = SystemLanguage.English;
    private bool isGibberish;

    public LocalizationManager()
    {
        Instance = this;
    }

    public string GetString(string key)
    {
        StringsVO vo = BaseVO.GetVO<StringsVO>(key);
        if (vo == null)
        {
            return key;
        }

        PropertyInfo column = typeof(StringsVO).GetProperty(isGibberish ? "Gibberish" : language.ToString());
        string text = column != null ? (string)column.GetValue(vo) : null;
        return string.IsNullOrEmpty(text) ? vo.English : text;
    }

    public void SetLanguage(SystemLanguage language)
    {
        this.language = language;
        isGibberish = false;
        SendLanguageChanged();
    }

    public void SetGibberish(bool isGibberish)
    {
        this.isGibberish = isGibberish;
        SendLanguageChanged();
    }

    private void SendLanguageChanged()
    {
        if (Context.Me != null)
        {
            Context.Me.EventManager.SendEvent(EventId.LanguageChanged);
        }
    }
}

/// <summary>
/// Something that keeps player preferences (music, sound, shadows...) apart from the saved game:
/// LoadPrefs reads them back, SavePrefs stores them.
/// </summary>
public interface IPrefsSaveable
{
    void LoadPrefs();
    void SavePrefs();
}

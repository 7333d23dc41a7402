// Stand-in for Unity's UnityEngine.RemoteSettings: there is no settings server, so no update ever arrives and every
// setting is its default.
namespace UnityEngine
{
    public static class RemoteSettings
    {
        public delegate void UpdatedEventHandler();

        public static event UpdatedEventHandler Updated;

        public static int GetInt(string key, int defaultValue)
        {
            return defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return defaultValue;
        }

        public static bool GetBool(string key, bool defaultValue)
        {
            return defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            return defaultValue;
        }
    }
}

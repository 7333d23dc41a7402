// Stand-in for Unity's UnityEngine.RemoteSettings: there is no server; the settings are the values kept here (none
// until a test or the host sets them with the stand-in's SetValue), and Updated fires when ForceUpdate is called.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class RemoteSettings
    {
        public delegate void UpdatedEventHandler();

        public static event UpdatedEventHandler Updated;

        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        // Stand-in addition: stores a remote value (null removes it).
        public static void SetValue(string key, object value)
        {
            if (value == null)
            {
                values.Remove(key);
            }
            else
            {
                values[key] = value;
            }
        }

        public static void ForceUpdate()
        {
            UpdatedEventHandler handler = Updated;
            if (handler != null)
            {
                handler();
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            if (!values.TryGetValue(key, out value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object value;
            if (!values.TryGetValue(key, out value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToSingle(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static bool GetBool(string key, bool defaultValue)
        {
            object value;
            if (!values.TryGetValue(key, out value))
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            if (!values.TryGetValue(key, out value))
            {
                return defaultValue;
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}

// Stand-in for Unity's UnityEngine.Analytics.Analytics: nothing is sent anywhere; CustomEvent keeps every event it is
// given, in order.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        private static readonly List<KeyValuePair<string, Dictionary<string, object>>> sentEvents =
            new List<KeyValuePair<string, Dictionary<string, object>>>();

        public static void CustomEvent(string customEventName)
        {
            CustomEvent(customEventName, null);
        }

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Dictionary<string, object> data = eventData != null ? new Dictionary<string, object>(eventData) : new Dictionary<string, object>();
            sentEvents.Add(new KeyValuePair<string, Dictionary<string, object>>(customEventName, data));
        }
    }
}

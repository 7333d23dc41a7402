// Stand-in for Unity's UnityEngine.Analytics.Analytics: nothing is sent anywhere; CustomEvent keeps every event it is
// given, in order, in SentEvents (a stand-in addition the tests can read).
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok,
        NotInitialized,
        AnalyticsDisabled,
        TooManyItems,
        SizeLimitReached,
        TooManyRequests,
        InvalidData,
        UnsupportedPlatform
    }

    public static class Analytics
    {
        public class Event
        {
            public string Name;
            public Dictionary<string, object> Data;
        }

        private static readonly List<Event> sentEvents = new List<Event>();

        public static IList<Event> SentEvents
        {
            get { return sentEvents; }
        }

        public static AnalyticsResult CustomEvent(string customEventName)
        {
            return CustomEvent(customEventName, null);
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            if (string.IsNullOrEmpty(customEventName))
            {
                return AnalyticsResult.InvalidData;
            }
            Event e = new Event();
            e.Name = customEventName;
            e.Data = eventData != null ? new Dictionary<string, object>(eventData) : new Dictionary<string, object>();
            sentEvents.Add(e);
            return AnalyticsResult.Ok;
        }
    }
}

// Stands in for Unity's analytics service (UnityEngine.Analytics.Experimental): an event sent is a line naming it and its parameters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics.Experimental
{
    public static class AnalyticsEvent
    {
        public static void Custom(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("[analytics] " + customEventName + " " + string.Join(", ", eventData.Select(pair => pair.Key + "=" + pair.Value)));
        }
    }
}

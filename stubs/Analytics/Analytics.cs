// Stands in for Unity Analytics (namespace UnityEngine.Analytics, legacy CustomEvent API): each event is
// printed with its data through UnityEngine.Debug.Log instead of being sent. Only the members the game uses.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok
    }

    public static class Analytics
    {
        /// <summary>Logs "Analytics: name {k=v, ...}".</summary>
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            string data = eventData == null
                ? "{}"
                : "{" + string.Join(", ", eventData.Select(kv => kv.Key + "=" + kv.Value)) + "}";
            Debug.Log("Analytics: " + customEventName + " " + data);
            return AnalyticsResult.Ok;
        }
    }
}

// Stand-in for the engine's analytics service (Unity Analytics): custom events are recorded here
// instead of being sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult
	{
		Ok
	}

	public static class Analytics
	{
		/// <summary>stand-in only: the events sent, in order, with their data.</summary>
		public static readonly List<KeyValuePair<string, IDictionary<string, object>>> StandInEvents = new List<KeyValuePair<string, IDictionary<string, object>>>();

		/// <summary>stand-in only: no events recorded.</summary>
		public static void StandInReset()
		{
			StandInEvents.Clear();
		}

		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			StandInEvents.Add(new KeyValuePair<string, IDictionary<string, object>>(customEventName, eventData));
			return AnalyticsResult.Ok;
		}
	}
}

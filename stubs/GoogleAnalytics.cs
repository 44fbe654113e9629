// Stand-in for the Google Analytics plug-in: keeps and prints its events, sends nothing.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public List<string> events = new ();

	public void LogEvent (string category, string action) {
		events.Add (category + "/" + action);
		Debug.Log (events[^1]);
	}
}

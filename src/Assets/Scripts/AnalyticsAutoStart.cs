using UnityEngine;

[RequireComponent(typeof(GoogleAnalytics))]
public class AnalyticsAutoStart : MonoBehaviour {
	
	/// <summary>
	/// Logs once as the object awakes, before any Start runs.
	/// </summary>
	void Awake(){
		GetComponent<GoogleAnalytics> ().LogEvent ("Awake","Awake");
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

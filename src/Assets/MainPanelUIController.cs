using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main panel UI controller.
/// </summary>
public class MainPanelUIController : MonoBehaviour {

	[SerializeField]
	private GoogleAnalytics analytics;

	[SerializeField]
	private Text loginField;

	[SerializeField]
	private string title = "MainPanel";

	[SerializeField]
	private string action = "Confirmed";

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Confirm botton event
	/// </summary>
	public void onConfirmClick (){
		// The event is logged before validation, so rejected logins are counted as well.
		analytics.LogEvent (title,action );	
		// Logins of two characters or fewer show the error panel; with no login field assigned,
		// panels always switch.
		if (loginField != null && loginField.text.Length <= 2) {
			GetComponentInParent <PanelsController>().showErrorPanel();
		}else	{
			GetComponentInParent <PanelsController>().OffPanel(0);
			GetComponentInParent <PanelsController>().OnPanel(1);
		}
	}

}

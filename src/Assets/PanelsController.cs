using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// On/Off panels controller
/// </summary>
[RequireComponent(typeof(Canvas))]
public class PanelsController : MonoBehaviour {

	private List<GameObject> panels;

	[SerializeField]
	private ErrorControlPanels errorControl;

	void Start () {	
		// Panel indices are child positions in hierarchy order, so reordering children changes
		// which panel 0, 1 and 3 refer to.
		panels = new List<GameObject> (transform.childCount);
		for (int i = 0; i < transform.childCount; i++) {
			panels.Add(transform.GetChild(i).gameObject);
		}
	}

	/// <summary>
	/// Shows the panel on index
	/// </summary>
	/// <param name="index">Index.</param>
	public void OnPanel(int index){
		ChangePanelActive (index, true);
	}	

	/// <summary>
	/// Hide panel on the spetial index
	/// </summary>
	/// <param name="index">Index.</param>
	public void OffPanel(int index){
		ChangePanelActive (index, false);
	}

	/// <summary>
	/// Changes the state of panel
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="state">If set to <c>true</c> state.</param>
	public void ChangePanelActive(int index, bool state){
		// Throws if the index exceeds the child count or Start has not yet filled the list.
		panels [index].SetActive (state);
	}

	/// <summary>
	/// Shows the erorr panel.
	/// </summary>
	public void showErrorPanel(){
		// Panel 3 is activated only while the error control is inactive.
		if (!errorControl.gameObject.activeSelf) {
			OnPanel(3);
		}
		errorControl.showErrorPanel ();
	}

	public void showServerBusyPanel (){
		if (!errorControl.gameObject.activeSelf) {
			OnPanel(3);
		}
		errorControl.showServerBusyPanel ();
	}

	public void hideAllErrorPanels (){
		// Does nothing if the error control is already hidden.
		if (errorControl.gameObject.activeSelf) {
			errorControl.hideAllPanels ();
			errorControl.gameObject.SetActive (false);
		}
	}

}

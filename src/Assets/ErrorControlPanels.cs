/*
 * Shows the error panel or the server-busy panel, or hides both, by switching their active flags;
 * an unassigned panel field makes the call throw.
 */
using UnityEngine;

/// <summary>
/// Error and server busy panels controller
/// </summary>
public class ErrorControlPanels : MonoBehaviour {

	[SerializeField]
	private GameObject errorPanel;

	[SerializeField]
	private GameObject serverBusyPanel;

	public void showErrorPanel (){
		errorPanel.SetActive (true);
	}

	public void showServerBusyPanel (){
		serverBusyPanel.SetActive (true);
	}

	public void hideAllPanels (){
		errorPanel.SetActive (false);
		serverBusyPanel.SetActive (false);
	}
}

/*
 * Grows a loading bar over time. When it fills, the timer restarts, and if a target is set, the
 * server-busy panel opens on the "Canvas" controller and the named method is sent to the target.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading bar controller
/// </summary>
public class BarLoader : MonoBehaviour
{
	[SerializeField]
	private Image bar;
	[SerializeField]
	private Image barLoad;
	[SerializeField]
	private float maxVal = 100;

	[Range(0.01f,5)]
	[SerializeField]
	private float updateFrequancy = 1;

	[SerializeField]
	private GameObject objectForCall;
	
	[SerializeField]
	private string method;

	
	private float timer;
	private float step;
	private float max_size;

	private PanelsController controller;
	
	// Use this for initialization
	void Start ()
	{
		controller = GameObject.Find ("Canvas").GetComponent<PanelsController>();
		max_size = barLoad.rectTransform.rect.width;
		// maxVal is therefore the fill time in seconds. For example, a 200-wide bar with maxVal
		// 100 gives a step of 2 and fills after 100 seconds.
		step = max_size / maxVal;

		Debug.Log ("Size x = " + barLoad.rectTransform.rect.width);
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer += Time.deltaTime;

		float size = timer * step;

		if (size >= max_size) {
			timer = 0;
			if (objectForCall != null){
				controller.showServerBusyPanel();
				objectForCall.SendMessage(method);
			}
		}

		// The x value runs from -max_size up toward 0, which widens the bar as the timer grows.
		barLoad.rectTransform.sizeDelta = new Vector2 (-max_size + timer * step, 0);
	}
}

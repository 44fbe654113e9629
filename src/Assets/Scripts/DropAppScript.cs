using UnityEngine;

public class DropAppScript : MonoBehaviour {
	
	[SerializeField]
	private float delay;
	
	private float timer;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Quits after delay seconds; a delay of zero quits on the first frame.
		if (timer < delay) {
			timer += Time.deltaTime;
		}else{
			Application.Quit();
		}
	}
}

/*
 * A click plays the Animation. When AnimationEnd is called, it passes the confirm on to the
 * parent's MainPanelUIController.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]
[RequireComponent(typeof(UnityEngine.UI.Image))]
public class MainPanelProxy : MonoBehaviour {
	
	Animation anim;

	void Awake(){
		anim = GetComponent<Animation> ();
	}

	public void OnClick(){
		anim.Play ();
	}
	
	public void AnimationEnd(){
		transform.parent.GetComponent <MainPanelUIController>().onConfirmClick();
	}
}

/*
 * Each frame, copies the alpha of this object's own Image onto every listed Image and Text, so
 * fading this Image fades the whole group.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[RequireComponent(typeof(Image))]
public class AlphaOneLevel : MonoBehaviour {

	[SerializeField]
	List<Image> images;
	[SerializeField]
	List<Text> texts;

	void Start () {
	
	}
	

	void Update () {
		float alpha = GetComponent<Image>().color.a;
		if (images != null) {
			foreach (Image image in images) {
				Color c = image.color;
				// Only alpha changes; each element keeps its own red, green and blue.
				image.color = new Color (c.r, c.g, c.b, alpha);
			}
		}

		if (texts != null) {
			foreach (Text text in texts) {
				Color c = text.color;
				text.color = new Color (c.r, c.g, c.b, alpha);
			}
		}
	}
}

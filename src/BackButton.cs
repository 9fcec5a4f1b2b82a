/*
 * Greys this object on press; releasing it afterwards sets show and stores showads = 1.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {
private bool pressed;
public bool show;

	void Start () {
	
	}

	void OnMouseDown () {
		pressed = true;
		
		gameObject.GetComponent<Renderer> ().material.color = Color.grey;
		show = false;
	}

	void OnMouseUp () {
		if (pressed) {
			show = true;
			PlayerPrefs.SetInt ("showads", 1);
			pressed = false;
				}
	}
}

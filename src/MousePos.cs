/*
 * Sets mouseX while the mouse is held on this object; Escape resets starteed to 0 and quits.
 */
using UnityEngine;

public class MousePos : MonoBehaviour {
public bool mouseX;
	void Start () {
	
	}

	void Update () {
	if (Input.GetKeyDown (KeyCode.Escape)) {
			PlayerPrefs.SetInt("starteed", 0);
				Application.Quit ();
		}
	}


	void OnMouseDown () {
		mouseX = true;
	}


	void OnMouseUp () {
		mouseX = false;
	}
}

using UnityEngine;

/*
 Tracks whether the button is currently being pressed.
 */

public class TouchControl : MonoBehaviour {

	/// <summary>
	/// True from a press on this object's collider until the release.
	/// </summary>
	public bool show;

	void OnMouseUp(){
		show = false;
	}

	void OnMouseDown(){
		show = true;
	}
}

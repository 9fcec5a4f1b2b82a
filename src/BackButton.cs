using UnityEngine;

public class BackButton : MonoBehaviour {
private bool x;
public bool show;
int count = 0;

	void Start () {
	
	}

	void OnMouseDown () {
		x = true;
		
		gameObject.GetComponent<Renderer> ().material.color = Color.grey;
		show = false;
	}

	/// <summary>
	/// show turns true only on a release that follows a press here; the press itself clears it.
	/// </summary>
	void OnMouseUp () {
		if (x) {
			show = true;
			count = 1;
			PlayerPrefs.SetInt ("showads", count);
			x = false;
				}
	}
}

using UnityEngine;

/*
 Play button that opens its level, the menu scene by default, once it has been pressed and released.
 */

public class PlayButtonArrows : MonoBehaviour {

	/// <summary>
	/// Must be assigned; its show flag is polled every fixed step.
	/// </summary>
	public TouchControl controll;
	/// <summary>
	/// Zero until the first press and never reset, so only a release after a press loads the level.
	/// </summary>
	private int count;
	/// <summary>
	/// The scene that the button opens.
	/// </summary>
	public string level = "Menu";

	// Use this for initialization
	void Start () {
	
	}
	
	// Called at a fixed time step
	void FixedUpdate () {
		// If the touch control are down then...
		if (controll.show) {
			// Change the color.
			gameObject.GetComponent<Renderer>().material.color = Color.grey;
			// Set count to one ( make sure nothing happen until the player decides ).
			count = 1;
		}
		// If the control aren't down an the count is one ( player have been able to switch color )
		if (!controll.show && count == 1) {
			// Set the color to normal
			gameObject.GetComponent<Renderer>().material.color = Color.white;
			// Change scene
			Application.LoadLevel (level);
		}
	}
}

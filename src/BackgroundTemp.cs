/*
 * Greys this object's material once time runs out or the back button shows.
 */
using UnityEngine;

public class BackgroundTemp : MonoBehaviour {
public TimeLeft time;
public BackButton bacl;
	void Start () {
	
	}

	void Update () {

		if (time.timeLeft <= 0 || bacl.show) {
			gameObject.GetComponent<Renderer>().material.color = Color.gray;
				}
	}
}

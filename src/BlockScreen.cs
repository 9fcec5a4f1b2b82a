/*
 * Moves this object to z = -1.8 once time runs out or the back button shows.
 */
using UnityEngine;

public class BlockScreen : MonoBehaviour {
	public TimeLeft time;
	public BackButton showw;
	void Start () {
	
	}

	void Update () {

		if (time.timeLeft <= 0 || showw.show) {
			transform.position = new Vector3(transform.position.x,transform.position.y,-1.8f);
		}
	}
}

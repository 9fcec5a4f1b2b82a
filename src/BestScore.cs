/*
 * Each frame raises the stored bestScore to the current count if beaten, and shows it once time
 * runs out or the back button shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class BestScore : MonoBehaviour {
public Text text;
public InfiniteScore bestCount;
private int bestscore;
public BackButton bacl;
public TimeLeft time;

void Awake () {
	text.enabled = false;
	bestscore = PlayerPrefs.GetInt ("bestScore");
}

void Update () {
		
		// Read before saving, so a newly beaten best appears one frame later.
		bestscore = PlayerPrefs.GetInt ("bestScore");
		if (bestCount.count > bestscore) {			
			PlayerPrefs.SetInt("bestScore", bestCount.count);
			PlayerPrefs.Save();
				}
		if (bacl.show || time.timeLeft <= 0) {
			text.enabled = true;
			text.text = bestscore.ToString ();
				}
	}
}

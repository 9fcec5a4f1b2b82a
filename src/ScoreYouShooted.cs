using UnityEngine;
using UnityEngine.UI;

public class ScoreYouShooted : MonoBehaviour {
public Text text;
	private int points5;
	private int points10;
	private int points15;
	private int points20;
	private float time;


	void Start () {
	
	}

	void Update () {

		// Reread every frame; the stored flag is cleared below once the popup has shown. Only the
		// first flag drives the popup.
		points5 = PlayerPrefs.GetInt ("5shootedFurther");
		points10 = PlayerPrefs.GetInt ("10shootedFurther");
		points15 = PlayerPrefs.GetInt ("15shootedFurther");
		points20 = PlayerPrefs.GetInt ("20shootedFurther");

		if (points5 == 1) {
						time += Time.deltaTime;
						// Shows "+4" for one second of accumulated frame time, then hides it and
						// restarts the timer.
						if (time < 1) {
								gameObject.GetComponent<Text> ().enabled = true;
								text.text = "+4";
						} else if (time >= 1) {
								time = 0;
								PlayerPrefs.SetInt ("5shootedFurther", 0);
								gameObject.GetComponent<Text> ().enabled = false;
						}
				}


	}
}

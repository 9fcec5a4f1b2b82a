/*
 * Shows the sum of four PlayerPrefs counters, zeroed on Awake, plays a sound when it rises and
 * raises bestFurtherScore when beaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreShootingFurther : MonoBehaviour {
public Text text;
public int count = 0;
private int excount;
private AudioSource audioSource;

	void Awake () {
		audioSource = GetComponent<AudioSource> ();
		PlayerPrefs.SetInt("5pointsFurther", 0);
		PlayerPrefs.SetInt("10pointsFurther", 0);
		PlayerPrefs.SetInt("15pointsFurther", 0);
		PlayerPrefs.SetInt("20pointsFurther", 0);
	}

	void Update () {
		count = PlayerPrefs.GetInt ("5pointsFurther") + PlayerPrefs.GetInt ("10pointsFurther") +
				PlayerPrefs.GetInt ("15pointsFurther") + PlayerPrefs.GetInt ("20pointsFurther");

		// excount only tracks the highest sum, so dropping from 12 and returning to 12 plays
		// nothing.
		if (count > excount) {
						excount = count;
						audioSource.Play ();
				}
		text.text = count.ToString ();

		if (count > PlayerPrefs.GetInt ("bestFurtherScore")) {

			PlayerPrefs.SetInt("bestFurtherScore", count);
			PlayerPrefs.Save();
		}
	}
}

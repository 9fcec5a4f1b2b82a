/*
 * Shows the text for two seconds each time showtimes reaches the next expected value, 1, then 2,
 * and so on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Bonus : MonoBehaviour {
public InfiniteScore scores;
public Text text;
public TimeLeft timeToShow;
public int from = 100;
public int to = 200;
private int letShow = 1;

	void Start () {
		text.enabled = false;
	}

	void FixedUpdate () {

		if (timeToShow.showtimes == letShow) {
			text.enabled = true;

			// Shifts the range up 100 per showing: 100–200 becomes 200–300.
			from = from + 100 ;
			to = to + 100;
			StartCoroutine(Wait ());
			letShow ++;

		}

	}

IEnumerator Wait() {		
		yield return new WaitForSeconds(2);
				text.enabled = false;
}

}

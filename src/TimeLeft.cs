using UnityEngine;

/// <summary>
/// The timed mode's clock: counts down from 60 seconds, never below 0. Each time the score reaches
/// the next hundred (100, 200, ...), showtimes counts one more bonus and the clock gains 10 seconds.
/// </summary>
public class TimeLeft : MonoBehaviour {
public float timeLeft = 60f;
public int showtimes = 0;
public InfiniteScore scores;
private int nextBonus = 100;

	void Update () {
		timeLeft -= Time.deltaTime;
		if (timeLeft < 0) {
			timeLeft = 0;
		}

		if (scores.count >= nextBonus) {
			nextBonus += 100;
			showtimes++;
			timeLeft += 10f;
		}
	}
}

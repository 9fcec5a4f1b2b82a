using UnityEngine;

/// <summary>
/// The stages of the three-arrow mode. Passing a stage's goal, 30 x (move + 1) as Advice shows,
/// moves to the next table (up to 13) with three arrows again; aiming stays off until MainCamera
/// comes home from that table. Spent arrows with no goal passed three seconds later lose the round.
/// </summary>
public class ControllTables : MonoBehaviour {
public int move = 0;
public GameObject[] gmobject;
public MousePos mouseState;
public bool lose;
public ScoreShootingFurther score;
public ArrowFurther arrow;
private float spentTime;

	void Update () {
		if (score.count > 30 * (move + 1) && move < 13) {
			move++;
			// With no arrow left at the bow, limits makes ArrowFurther spawn one.
			if (arrow.temporary < 1) {
				arrow.limits = true;
			}
			arrow.temporary = 3;
			mouseState.gameObject.SetActive (false);
		}

		if (arrow.temporary < 1) {
			spentTime += Time.deltaTime;
			if (spentTime > 3) {
				lose = true;
			}
		} else {
			spentTime = 0;
		}
	}
}

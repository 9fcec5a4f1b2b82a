/*
 * Turns this object toward the held mouse and maps how far the pointer moves toward it into a
 * force level of 0 to 6. The first held frame records the starting distance and five thresholds
 * below it. lastForce keeps the level after release, while shootingForce resets to 0.
 */
using UnityEngine;

public class ShootFurtherWeapom : MonoBehaviour {
private Vector3 mousePos;
private Vector3 objectPos;
private float angle;
public MousePos mouseState;
public float firstTouch;
public int shootingForce = 0;
public float realTimeTouch;
public int lastForce = 0;
private float threshold0;
private float threshold1;
private float threshold2;
private float threshold3;
private float threshold4;
private int count = 0;
public int arrows = 0;

	void Start () {
	
	}

	void Update () {
		if (mouseState.mouseX) {


						mousePos = Input.mousePosition;
				mousePos.z = 5.23f;

				objectPos = Camera.main.WorldToScreenPoint (transform.position);

		
				mousePos.x = mousePos.x - objectPos.x;
				mousePos.y = mousePos.y - objectPos.y;

		
				angle = Mathf.Atan2 (mousePos.y, mousePos.x) * Mathf.Rad2Deg;
				transform.rotation = Quaternion.Euler (new Vector3 (0, 0, angle));


		}
		if (count == 0 && mouseState.mouseX) {
			count++;
			// The Vector2 conversion drops z, so this is a screen-plane pixel distance.
			firstTouch = Vector2.Distance (objectPos, Input.mousePosition);
			// Gaps widen by 7 each step: from 300 the thresholds are 293, 279, 258, 230, 195, so a
			// distance of 250 gives level 4.
			threshold0 = firstTouch - 7f;
			threshold1 = threshold0 -14;
			threshold2 = threshold1 -21;
			threshold3 = threshold2 -28;
			threshold4 = threshold3 -35;
		}

		if (mouseState.mouseX) {
						realTimeTouch = Vector2.Distance (objectPos, Input.mousePosition);
						if (realTimeTouch > firstTouch) {
								shootingForce = 0;
						}
						if (realTimeTouch < firstTouch) {
								shootingForce = 1;
						}
						if (realTimeTouch < threshold0) {
								shootingForce = 2;
						}
						if (realTimeTouch < threshold1) {
								shootingForce = 3;
						}
						if (realTimeTouch < threshold2) {
								shootingForce = 4;
						}
						if (realTimeTouch < threshold3) {
								shootingForce = 5;
						}
						if (realTimeTouch < threshold4) {
								shootingForce = 6;
						}
			lastForce = shootingForce;
				}

				// Runs on the release frame before the reset below, so it fires once per release
				// with a non-zero level and stores the count before this shot.
				if (shootingForce > 0 && shootingForce < 7 && !mouseState.mouseX) {
						PlayerPrefs.SetInt("arrows", arrows);
						arrows++;
				}

		if (!mouseState.mouseX) {
			count = 0;
			shootingForce = 0;
		}
	}
}

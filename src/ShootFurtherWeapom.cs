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
private float temp0;
private float temp1;
private float temp2;
private float temp3;
private float temp4;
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
		// count latches the first frame of a press, so the thresholds stay fixed for the whole
		// drag.
		if (count == 0 && mouseState.mouseX) {
			count++;
			firstTouch = Vector2.Distance (objectPos, Input.mousePosition);
			// Thresholds step down by 7, 14, 21, 28 and 35. A firstTouch of 100 gives 93, 79, 58,
			// 30 and -5, so level 6 cannot be reached from there.
			temp0 = firstTouch - 7f;
			temp1 = temp0 -14;
			temp2 = temp1 -21;
			temp3 = temp2 -28;
			temp4 = temp3 -35;
		}

		if (mouseState.mouseX) {
						realTimeTouch = Vector2.Distance (objectPos, Input.mousePosition);
						// Later checks override earlier ones, so the level rises as the cursor
						// nears the weapon.
						if (realTimeTouch > firstTouch) {
								shootingForce = 0;
						}
						if (realTimeTouch < firstTouch) {
								shootingForce = 1;
						}
						if (realTimeTouch < temp0) {
								shootingForce = 2;
						}
						if (realTimeTouch < temp1) {
								shootingForce = 3;
						}
						if (realTimeTouch < temp2) {
								shootingForce = 4;
						}
						if (realTimeTouch < temp3) {
								shootingForce = 5;
						}
						if (realTimeTouch < temp4) {
								shootingForce = 6;
						}
			lastForce = shootingForce;
				}

				// Runs on the release frame only, because the block below zeroes shootingForce in
				// that same frame.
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

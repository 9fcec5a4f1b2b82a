/*
 * Turns how far the pointer is dragged toward this object into a force level from 0 to 6 while the
 * InfiniteMouseStatePos object is held. The first held frame records the starting distance and
 * derives five shrinking thresholds. Each held frame then rotates this object toward the pointer
 * and picks the level from the current distance. lastForce keeps the final level for the arrow
 * launcher. shootingForce and the first-touch latch reset on release.
 */
using UnityEngine;

public class InfiniteShootWeapon : MonoBehaviour
{
    Vector3 mousePos;
    Vector3 objectPos;
    float angle;

    public InfiniteMouseStatePos mouseState;
    public float firstTouch;
    public int shootingForce;
    public float  realTimeTouch;
    public int lastForce;
    float threshold0;
    float threshold1;
    float threshold2;
    float threshold3;
    float threshold4;
    int count;
    public int arrows;
    // Use this for initialization

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (mouseState.mouseX)
        {

            mousePos = Input.mousePosition;
            mousePos.z = 5.23f;

            objectPos = Camera.main.WorldToScreenPoint(transform.position);
            mousePos.x = mousePos.x - objectPos.x;
            mousePos.y = mousePos.y - objectPos.y;
            angle = Mathf.Atan2(mousePos.y, mousePos.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));


        }

        // This runs once per press, because count latches at 1 until release. For example, a
        // firstTouch of 200 gives thresholds 193, 179, 158, 130 and 95, each gap 7 wider than the
        // last.
        if (count == 0 && mouseState.mouseX)
        {
            count++;
            firstTouch = Vector2.Distance(objectPos, Input.mousePosition);
            threshold0 = firstTouch - 7;
            threshold1 = threshold0 - 14;
            threshold2 = threshold1 - 21;
            threshold3 = threshold2 - 28;
            threshold4 = threshold3 - 35;
        }
        if (mouseState.mouseX)
        {
            realTimeTouch = Vector2.Distance(objectPos, Input.mousePosition);
            // The checks run in order and later ones overwrite earlier ones. With the thresholds
            // above, a distance of 150 passes 193, 179 and 158 but not 130, giving level 4. A
            // distance exactly equal to firstTouch keeps the previous level.
            if (realTimeTouch > firstTouch)
            {
                shootingForce = 0;
            }
            if (realTimeTouch < firstTouch)
            {
                shootingForce = 1;
            }

            if (realTimeTouch < threshold0)
            {
                shootingForce = 2;
            }
            if (realTimeTouch < threshold1)
            {
                shootingForce = 3;
            }
            if (realTimeTouch < threshold2)
            {
                shootingForce = 4;
            }
            if (realTimeTouch < threshold3)
            {
                shootingForce = 5;
            }
            if (realTimeTouch < threshold4)
            {
                shootingForce = 6;


            }

            // lastForce is only updated while the pointer is held, so it keeps the level from the
            // final held frame after release.
            lastForce = shootingForce;

        }
        // This runs only on the release frame, because the block below zeroes shootingForce in the
        // same frame. It stores arrows before incrementing it.
        if (shootingForce > 0 && shootingForce < 7 && !mouseState.mouseX)
        {
            PlayerPrefs.SetInt("arrows", arrows);
            arrows++;
        }

        if (!mouseState.mouseX)
        {
            count = 0;
            shootingForce = 0;
        }
    }
}

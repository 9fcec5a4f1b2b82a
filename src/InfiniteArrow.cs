/*
 * Aims and fires arrows with no shot count. While the pointer is held on the InfiniteMouseStatePos
 * object, each physics step rotates the current arrow toward the pointer and stores a unit launch
 * direction. On release, a pending force level from InfiniteShootWeapon's lastForce pushes the
 * arrow. lastForce is then cleared and limits is set, so the next step spawns a fresh kinematic
 * arrow at a fixed point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InfiniteArrow : MonoBehaviour
{
    GameObject arrow;
    public int launchState;
    public InfiniteMouseStatePos mouseState; //Pull the arrow back or not
    public InfiniteShootWeapon shooting; // Force state
    Rigidbody2D arrows1;
    Vector3 mousePos;
    Vector3 objectPos;
    float angle;
    Vector3 sp;
    Vector3 dir;
    bool start;

    public float maxY;
    public float RealTimeY;
    public bool end;
    public Infinite5points points;
    public int rotationState;
    bool limits = true;
    public bool launch = true;
    private Rigidbody2D arrows;
    public int state;
    private AudioSource audioSource;
    // Use this for initialization
    void Start()
    {
        audioSource = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void FixedUpdate()
    {

        // Aiming runs only while the pointer is held, and each step overwrites angle and dir.
        if (mouseState.mouseX && !start)
        {
            mousePos = Input.mousePosition;
            mousePos.z = 5.23f;

            // The pointer offset is taken in screen pixels from this object's screen position.
            // Atan2 gives its angle in degrees; for example, an offset of (0, 50) gives 90°.
            objectPos = Camera.main.WorldToScreenPoint(transform.position);
            mousePos.x = mousePos.x - objectPos.x;
            mousePos.y = mousePos.y - objectPos.y;
            angle = Mathf.Atan2(mousePos.y, mousePos.x) * Mathf.Rad2Deg;
            arrow.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));

            // Normalising drops the drag length, so the force level alone decides launch strength.
            dir = new Vector3(mousePos.x, mousePos.y, 0).normalized;
            state = 0;

        }

        // limits is a one-shot spawn request. It is cleared at once so only one arrow appears per
        // request, and it is set again after every launch.
        if (limits)
        {
            limits = false;
            waits();
            // The arrow starts kinematic, so it waits at the spawn point until a launch makes it
            // dynamic.
            arrow = Instantiate(Resources.Load("Prefab/Arrow1"), new Vector3(-23.92635f, -10.95459f, 0.1f), Quaternion.Euler(0, 0, angle)) as GameObject;
            arrow.GetComponent<Rigidbody2D>().isKinematic = true;
        }

        // Fires on release only when lastForce is between 1 and 6; 0 means no shot is pending. A
        // true end blocks all launches.
        if (!mouseState.mouseX && !end)
        {
            // Levels 1 to 6 give forces 600, 800, 1000, 1200, 1400 and 2000. Every branch makes
            // the body dynamic, sets half gravity, stores the level in rotationState, requests a
            // new arrow and plays the sound.
            if (shooting.lastForce == 1)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 600);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 1;
                // Clearing lastForce stops the same release from firing again on the next step.
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();
            }
            else if (shooting.lastForce == 2)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 800);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 2;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();

            }
            else if (shooting.lastForce == 3)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 1000);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 3;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();

            }
            else if (shooting.lastForce == 4)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 1200);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 4;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();

            }
            else if (shooting.lastForce == 5)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 1400);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 5;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();

            }

            else if (shooting.lastForce == 6)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 2000);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 6;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();

            }
        }
    }
    IEnumerator waits()
    {
        yield return new WaitForSeconds(5);
    }
}

/*
 * Aims, spawns and fires a limited supply of arrows. While the pointer is held on the MousePos
 * object, each physics step turns the current arrow toward the pointer and stores a unit launch
 * direction. On release, the force level left in ShootFurtherWeapom's lastForce sets how hard the
 * arrow is pushed. Firing clears lastForce, so one release fires once, and it lowers temporary. It
 * also sets limits, so the next step spawns a fresh kinematic arrow while shots remain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ArrowFurther : MonoBehaviour
{
    GameObject arrow;
    public int launchState;
    public MousePos mouseState; //Pull the arrow back or not
    public ShootFurtherWeapom shooting; // Force state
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
    public bool limits = true;
    public bool launch = true;
    private Rigidbody2D arrows;
    public int state;
    private AudioSource audioSource;
    /// <summary>
    /// Shots remaining: 3 at start and one less per launch. ArrowLeft shows this value on screen.
    /// </summary>
    public int temporary;
    // Use this for initialization
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        PlayerPrefs.SetInt("ArrowsLeft", 0);
        temporary = 3;
    }

    // Update is called once per frame
    void FixedUpdate()
    {

        // Aiming runs only while the pointer is held down, and each step overwrites angle and dir
        // with the current pointer position.
        if (mouseState.mouseX && !start)
        {
            mousePos = Input.mousePosition;
            mousePos.z = 5.23f;

            // The offset is measured in screen pixels from this object's screen position. Atan2
            // turns it into degrees; for example, an offset of (-100, 100) gives 135°.
            objectPos = Camera.main.WorldToScreenPoint(transform.position);
            mousePos.x = mousePos.x - objectPos.x;
            mousePos.y = mousePos.y - objectPos.y;
            angle = Mathf.Atan2(mousePos.y, mousePos.x) * Mathf.Rad2Deg;
            arrow.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));

            // Normalising keeps only the direction, so drag distance does not change launch speed;
            // only the force level does.
            dir = new Vector3(mousePos.x, mousePos.y, 0).normalized;
            state = 0;

        }
        // Once no shots are left, the pointer-input object is switched off.
        if (temporary < 1)
        {
            mouseState.gameObject.SetActive(false);
        }
        // limits works as a one-shot spawn request. It is cleared at once so only one arrow is
        // created per request, and it is set again after each launch.
        if (limits)
        {
            limits = false;
            if (temporary > 0)
            {
                // The new arrow is kinematic, so physics leaves it at the fixed spawn point until
                // it is fired.
                arrow = Instantiate(Resources.Load("Prefab/ArrowFurther"), new Vector3(-10.8f, -1.97f, 0.1f), Quaternion.Euler(0, 0, angle)) as GameObject;
                arrow.GetComponent<Rigidbody2D>().isKinematic = true;
            }
        }
        // A launch happens on release when lastForce holds a level from 1 to 6; 0 means nothing is
        // pending. While end is true, nothing is launched.
        if (!mouseState.mouseX && !end)
        {
            // Levels 1 to 6 map to forces 600, 700, 800, 1000, 1600 and 1800 along dir. Every
            // branch makes the body dynamic, gives it half gravity, stores the level in
            // rotationState, requests the next arrow, plays the shot sound and uses up one shot.
            if (shooting.lastForce == 1)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 600);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 1;
                // Clearing lastForce keeps the next physics step from firing this arrow again.
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();
                temporary--;
            }
            else if (shooting.lastForce == 2)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 700);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 2;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();
                temporary--;

            }
            else if (shooting.lastForce == 3)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 800);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 3;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();

                temporary--;
            }
            else if (shooting.lastForce == 4)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 1000);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 4;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();
                temporary--;
            }
            else if (shooting.lastForce == 5)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 1600);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 5;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();
                temporary--;


            }

            else if (shooting.lastForce == 6)
            {
                arrow.GetComponent<Rigidbody2D>().isKinematic = false;
                arrow.GetComponent<Rigidbody2D>().AddForce(dir * 1800);
                arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                rotationState = 6;
                shooting.lastForce = 0;
                limits = true;
                audioSource.Play();
                temporary--;
            }
        }
    }
    /// <summary>
    /// Waits five seconds and then ends with no further effect.
    /// </summary>
    IEnumerator waits()
    {
        yield return new WaitForSeconds(5);
    }
}

/*
 * Greys itself when pressed, and reloads the InfiniteShooting scene when a release follows a
 * press.
 */
using UnityEngine;

public class InfiniteTryAgain : MonoBehaviour
{
    bool pressed;


    void OnMouseDown()
    {
        pressed = true;

        gameObject.GetComponent<Renderer>().material.color = Color.grey;

    }

    void OnMouseUp()
    {
        if (pressed)
            Application.LoadLevel("InfiniteShooting");
        pressed = false;


    }
}

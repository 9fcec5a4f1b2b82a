/*
 * Greys itself when pressed. When a release follows a press, it sets show to true and stores 1
 * under the showads preference.
 */
using UnityEngine;

public class InfiniteBackButton : MonoBehaviour
{
    bool pressed;
    public bool show;
    // Use this for initialization
    void Start()
    {

    }

    void OnMouseDown()
    {
        pressed = true;


        gameObject.GetComponent<Renderer>().material.color = Color.grey;
        show = false;

    }
    void OnMouseUp()
    {
        if (pressed)
        {

            show = true;
            PlayerPrefs.SetInt("showads", 1);
           
            pressed = false;
        }


    }
}

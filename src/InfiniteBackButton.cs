using UnityEngine;

/// <summary>
/// On press, greys the button and hides the menu. On release after that press, shows the menu and
/// sets "showads" to 1.
/// </summary>
public class InfiniteBackButton : MonoBehaviour
{
    bool x;
    public bool show;
    int count;
    // Use this for initialization
    void Start()
    {

    }

    void OnMouseDown()
    {
        x = true;


        gameObject.GetComponent<Renderer>().material.color = Color.grey;
        show = false;

    }
    void OnMouseUp()
    {
        if (x)
        {

            show = true;

            count = 1;
            PlayerPrefs.SetInt("showads", count);
           
            x = false;
        }


    }
}

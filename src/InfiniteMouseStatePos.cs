using UnityEngine;

public class InfiniteMouseStatePos : MonoBehaviour
{
    /// <summary>
    /// True while a drag on this object is held; the shooter and the arrow both read it.
    /// </summary>
    public bool mouseX;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PlayerPrefs.SetInt("starteed", 0);
            Application.Quit();
        }
    }
    void OnMouseDown()
    {

        mouseX = true;
       

    }

    void OnMouseUp()
    {
        mouseX = false;

    }

}

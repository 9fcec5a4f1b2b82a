using UnityEngine;

public class InfiniteTryAgain : MonoBehaviour
{
    bool x;


    void OnMouseDown()
    {
        x = true;

        gameObject.GetComponent<Renderer>().material.color = Color.grey;

    }

    /// <summary>
    /// Reloads the endless scene only when the press began on this button.
    /// </summary>
    void OnMouseUp()
    {
        if (x)
            Application.LoadLevel("InfiniteShooting");
        x = false;


    }
}

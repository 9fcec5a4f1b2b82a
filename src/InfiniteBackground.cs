using UnityEngine;

public class InfiniteBackground : MonoBehaviour
{

    public InfiniteBackButton menu;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        // Greys the background once the back menu shows; this class never turns it white again.
        if (menu.show)
        {
            gameObject.GetComponent<Renderer>().material.color = Color.gray;
        }

    }
}

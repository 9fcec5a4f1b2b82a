/*
 * Each physics step, follows the back button's show flag. While show is set, the menu moves to a
 * fixed spot and every child is activated and placed; otherwise every child is deactivated.
 */
using UnityEngine;

public class InfiniteTableMenu : MonoBehaviour
{
    public InfiniteBackButton menuu;
    int count;
    public bool show = true;

    // Use this for initialization
    void Start()
    {


        count = 0;

    }

    // Update is called once per frame
    void FixedUpdate()
    {

        if (menuu.show)
        {
            transform.position = new Vector3(0.14f, 0.4469005f, -6);
        }

        foreach (Transform child in transform)
        {
            if (!menuu.show)
            {
                child.gameObject.SetActive(false);

            }
            

            if (menuu.show)
            {
                child.gameObject.SetActive(true);

                // Every child gets the same position, so they all sit at one point. This is
                // repeated every step while show stays true.
                child.transform.position = new Vector3(-3.87f, -2.4469006f, -3);
               
            }
            
        }



    }
}

/*
 * Shows this renderer only while shootingForce is at least 4, starting hidden, as the fourth step
 * of the charge bar.
 */
using UnityEngine;

public class InfiniteForce3 : MonoBehaviour
{

    public InfiniteShootWeapon forceState;
    Renderer rend;
    // Use this for initialization
    void Start()
    {
        rend = GetComponent<Renderer>();
        rend.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The two tests cover every value. For example, at level 3 this bar is hidden, while at 4
        // or more it is shown.
        if (forceState.shootingForce == 4 || forceState.shootingForce > 4)
        {
            rend.enabled = true;
        }
        else if (forceState.shootingForce < 4)
        {
            rend.enabled = false;
        }
    }
}

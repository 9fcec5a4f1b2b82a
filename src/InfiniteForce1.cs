/*
 * Shows this renderer only while shootingForce is at least 2, starting hidden, as the second step
 * of the charge bar.
 */
using UnityEngine;

public class InfiniteForce1 : MonoBehaviour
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
        // The two tests cover every value. For example, at level 1 this bar is hidden, while at 2
        // or more it is shown.
        if (forceState.shootingForce == 2 || forceState.shootingForce > 2)
        {
            rend.enabled = true;
        }
        else if (forceState.shootingForce < 2)
        {
            rend.enabled = false;
        }
    }
}

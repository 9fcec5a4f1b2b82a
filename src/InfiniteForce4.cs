/*
 * Shows this renderer only while shootingForce is at least 5, starting hidden, as the fifth step
 * of the charge bar.
 */
using UnityEngine;

public class InfiniteForce4 : MonoBehaviour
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
        // The two tests cover every value. For example, at level 4 this bar is hidden, while at 5
        // or 6 it is shown.
        if (forceState.shootingForce == 5 || forceState.shootingForce > 5)
        {
            rend.enabled = true;
        }
        else if (forceState.shootingForce < 5)
        {
            rend.enabled = false;
        }
    }
}

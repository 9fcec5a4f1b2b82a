/*
 * Shows this renderer only while shootingForce is at least 1, starting hidden; with InfiniteForce1
 * to InfiniteForce5 it makes a filling charge bar.
 */
using UnityEngine;

public class InfiniteForce0 : MonoBehaviour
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
        // The two tests cover every value. For example, at level 3 this bar and the ones for
        // levels 2 and 3 are visible.
        if (forceState.shootingForce == 1 || forceState.shootingForce > 1)
        {
            rend.enabled = true;
        }
        else if (forceState.shootingForce < 1)
        {
            rend.enabled = false;
        }
    }
}

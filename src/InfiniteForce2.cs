/*
 * Shows this renderer only while shootingForce is at least 3, starting hidden, as the third step
 * of the charge bar.
 */
using UnityEngine;

public class InfiniteForce2 : MonoBehaviour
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
        // The two tests cover every value. For example, at level 2 this bar is hidden, while at 3
        // or more it is shown.
        if (forceState.shootingForce == 3 || forceState.shootingForce > 3)
        {
            rend.enabled = true;
        }
        else if (forceState.shootingForce < 3)
        {
            rend.enabled = false;
        }
    }
}

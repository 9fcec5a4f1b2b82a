/*
 * Shows this renderer only while shootingForce is at least 6, starting hidden, as the last step of
 * the charge bar.
 */
using UnityEngine;

public class InfiniteForce5 : MonoBehaviour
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
        // The two tests cover every value, so only the top level, 6, makes this bar visible.
        if (forceState.shootingForce == 6 || forceState.shootingForce > 6)
        {
            rend.enabled = true;
        }
        else if (forceState.shootingForce < 6)
        {
            rend.enabled = false;
        }
    }
}

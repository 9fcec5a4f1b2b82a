/*
 * Shows this renderer only while the shooting force is at least 1; at force 3, Force0 to Force2
 * show.
 */
using UnityEngine;

public class Force0 : MonoBehaviour {	
	public InfiniteShootWeapon forceState;
	Renderer rend;

	void Start () {
		rend = GetComponent<Renderer> ();
		rend.enabled = false;	
	}
	
	void Update () {
		if (forceState.shootingForce == 1 || forceState.shootingForce > 1) {
						rend.enabled = true;
				} else if (forceState.shootingForce < 1) {
						rend.enabled = false;
						
				}
	}
}

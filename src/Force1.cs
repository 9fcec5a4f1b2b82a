/*
 * Shows this renderer only while the shooting force is at least 2; at force 3, Force1 shows,
 * Force3 does not.
 */
using UnityEngine;

public class Force1 : MonoBehaviour {
	public InfiniteShootWeapon forceState;
	Renderer rend;
	
	void Start () {
		rend = GetComponent<Renderer> ();
		rend.enabled = false;	
	}
	
	void Update () {
		if (forceState.shootingForce == 2 || forceState.shootingForce > 2) {
			rend.enabled = true;
		} else if (forceState.shootingForce < 2) {
			rend.enabled = false;
			
		}
	}
}

/*
 * Shows this renderer only while the shooting force is at least 3; force 2 or below keeps it
 * hidden.
 */
using UnityEngine;

public class Force2 : MonoBehaviour {
	public InfiniteShootWeapon forceState;
	Renderer rend;
	
	void Start () {
		rend = GetComponent<Renderer> ();
		rend.enabled = false;	
	}
	
	void Update () {
		if (forceState.shootingForce == 3 || forceState.shootingForce > 3) {
			rend.enabled = true;
		} else if (forceState.shootingForce < 3) {
			rend.enabled = false;
			
		}
	}
}

/*
 * Shows this renderer only while the shooting force is at least 5; force 4 or lower hides it
 * again.
 */
using UnityEngine;

public class Force4 : MonoBehaviour {
	public InfiniteShootWeapon forceState;
	Renderer rend;
	
	void Start () {
		rend = GetComponent<Renderer> ();
		rend.enabled = false;	
	}
	
	void Update () {
		if (forceState.shootingForce == 5 || forceState.shootingForce > 5) {
			rend.enabled = true;
		} else if (forceState.shootingForce < 5) {
			rend.enabled = false;
			
		}
	}
}

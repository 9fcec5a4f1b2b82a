/*
 * Shows this renderer only while the shooting force is at least 6, the highest level these scripts
 * check.
 */
using UnityEngine;

public class Force5 : MonoBehaviour {
	public InfiniteShootWeapon forceState;
	Renderer rend;
	
	void Start () {
		rend = GetComponent<Renderer> ();
		rend.enabled = false;	
	}
	
	void Update () {
		if (forceState.shootingForce == 6 || forceState.shootingForce > 6) {
			rend.enabled = true;
		} else if (forceState.shootingForce < 6) {
			rend.enabled = false;
			
		}
	}
}

/*
 * Shows this renderer only while the shooting force is at least 4; it starts hidden from Start.
 */
using UnityEngine;

public class Force3 : MonoBehaviour {
	public InfiniteShootWeapon forceState;
	Renderer rend;
	
	void Start () {
		rend = GetComponent<Renderer> ();
		rend.enabled = false;	
	}
	
	void Update () {
		if (forceState.shootingForce == 4 || forceState.shootingForce > 4) {
			rend.enabled = true;
		} else if (forceState.shootingForce < 4) {
			rend.enabled = false;
			
		}
	}
}

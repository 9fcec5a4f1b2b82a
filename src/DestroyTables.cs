using UnityEngine;

public class DestroyTables : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D(Collider2D target) {
		if (target.gameObject) {
			// Removes only the entering collider component; its GameObject stays in the scene.
			Destroy(target);
		}
	}
}

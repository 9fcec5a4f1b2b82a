/*
 * Counts each trigger entry and parents entering Arrow-tagged objects here, so they move with it.
 */
using UnityEngine;

public class Tables : MonoBehaviour {
        public int shooted;

		void Start () {
			shooted = 0;
		}

		void OnTriggerEnter2D (Collider2D target) {
	
				if(target.tag == "Arrow")
				{
					target.gameObject.transform.parent = this.gameObject.transform;
				}
				shooted++;
				

	
		}
}

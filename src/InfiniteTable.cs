/*
 * Counts every trigger entry in shooted, and makes any entering object tagged Arrow a child of
 * this object so it moves with it.
 */
using UnityEngine;

public class InfiniteTable : MonoBehaviour {

    public int shooted;
	// Use this for initialization
	void Start () {
        shooted = 0;
	}

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Arrow")
        {
           target.gameObject.transform.parent = gameObject.transform;

        }
        shooted++;
    }
}

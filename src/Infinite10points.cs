/*
 * Adds 10 points to the total stored under 10pointsInfinite on each collision, and makes the
 * colliding body kinematic so it stays put.
 */
using UnityEngine;

public class Infinite10points : MonoBehaviour
{

    public bool test;
    public int count;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnCollisionEnter2D(Collision2D coll)
    {
        // count is reloaded from storage only while started is 1. Otherwise the field's own value
        // is the base.
        if (coll.gameObject && PlayerPrefs.GetInt("started") == 1)
        {
            count = PlayerPrefs.GetInt("10pointsInfinite");

        }
        count = 10 + count;
        PlayerPrefs.SetInt("10pointsInfinite", count);

        coll.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        test = true;
    }
}

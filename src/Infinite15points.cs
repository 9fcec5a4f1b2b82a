/*
 * Adds 15 points to the total stored under 15pointsInfinite on each collision, and makes the
 * colliding body kinematic so it stays put.
 */
using UnityEngine;

public class Infinite15points : MonoBehaviour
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

        // When started is 1, the stored total is the base, so a stored 30 becomes 45. Otherwise
        // the field's own value is used.
        if (coll.gameObject && PlayerPrefs.GetInt("started") == 1)
        {
            count = PlayerPrefs.GetInt("15pointsInfinite");

        }
        count = 15 + count;
        PlayerPrefs.SetInt("15pointsInfinite", count);

        coll.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        test = true;
    }
}

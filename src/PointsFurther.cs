using UnityEngine;

public class PointsFurther : MonoBehaviour
{

    public int points;

    /// <summary>
    /// On each hit, points (5, 10, 15 or 20) is added to the saved "<points>pointsFurther" total,
    /// and "<points>shootedFurther" is set to 1 for the popup.
    /// </summary>
    void OnCollisionEnter2D(Collision2D coll)
    {
        PlayerPrefs.SetInt(points + "pointsFurther", PlayerPrefs.GetInt(points + "pointsFurther") + points);
        PlayerPrefs.SetInt(points + "shootedFurther", 1);

        // The colliding object must carry a Rigidbody2D; making it kinematic leaves it stuck in
        // the target.
        coll.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
    }
}

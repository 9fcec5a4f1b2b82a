/*
 * Each frame, adds up the four stored per-zone point totals into count, and plays a sound whenever
 * the sum climbs past the highest value seen so far. Awake zeroes all four totals, so each load
 * starts from 0.
 */
using UnityEngine;

public class InfiniteScore : MonoBehaviour
{

    public int count;
    int excount;
    AudioSource audioSource;
    // Use this for initialization
    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        PlayerPrefs.SetInt("5pointsInfinite", 0);
        PlayerPrefs.SetInt("10pointsInfinite", 0);
        PlayerPrefs.SetInt("15pointsInfinite", 0);
        PlayerPrefs.SetInt("20pointsInfinite", 0);

    }

    // Update is called once per frame
    void Update()
    {

        count = PlayerPrefs.GetInt("5pointsInfinite") + PlayerPrefs.GetInt("10pointsInfinite") + PlayerPrefs.GetInt("15pointsInfinite") + PlayerPrefs.GetInt("20pointsInfinite");
        // excount only ever rises, so a sum that falls and climbs back stays silent until it
        // passes the old high.
        if (count > excount)
        {
            excount = count;
            audioSource.Play();
        }



    }
}

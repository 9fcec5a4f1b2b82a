using UnityEngine;

public class Tutorial : MonoBehaviour
{
    float time;
    // Use this for initialization
    void Start()
    {
        time = 0;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        // Hides the hint two seconds after the scene starts; this class never shows it again.
        if (time > 2)
        {
            gameObject.GetComponent<Renderer>().enabled = false;
        }
    }
}

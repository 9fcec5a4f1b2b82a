using UnityEngine;

public class BackgroundColors : MonoBehaviour
{
    public TableMenuFurther backcol;
    // Use this for initialization
    void Awake ()
    {
        // Flags the limited mode as started when the scene loads.
        PlayerPrefs.SetInt("FurtherStarted", 1);

    }
	
	// Update is called once per frame
	void Update ()
    {
        // Grey while the menu shows or the round is lost, white otherwise.
        if (backcol.show || backcol.controll.lose)
        {
            gameObject.GetComponent<Renderer>().material.color = Color.grey;
        }
        else
            gameObject.GetComponent<Renderer>().material.color = Color.white;

    }
}
